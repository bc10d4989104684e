// Stands in for Unity's WWW: a real HTTP GET through HttpClient, whose default proxy (http_proxy)
// is how a run points the config URL at this machine. As Unity's does with its request, it holds
// its client, and the client's connection, until Dispose.
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : System.IDisposable
    {
        readonly HttpClient client = new HttpClient();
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

        public void Dispose()
        {
            this.client.Dispose();
        }

        async Task Get(string url)
        {
            try
            {
                using (HttpResponseMessage response = await this.client.GetAsync(url))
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
