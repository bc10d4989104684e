// Stands in for Unity's WWW: a real HTTP GET through HttpClient, whose default proxy (http_proxy)
// is how a run points the config URL at this machine.
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        readonly Task request;
        /// <summary>
        /// Null on success, else the message of the failure or of a non-success status.
        /// </summary>
        public string error;
        public string text;

        public WWW(string url)
        {
            this.request = Task.Run(() => this.Get(url));
        }

        public bool isDone
        {
            get { return this.request.IsCompleted; }
        }

        async Task Get(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(url))
                {
                    if (!response.IsSuccessStatusCode)
                        this.error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    else
                        this.text = await response.Content.ReadAsStringAsync();
                }
            }
            catch (System.Exception ex)
            {
                this.error = ex.Message;
            }
        }
    }
}
