// Stands in for Unity's JsonUtility, handing on to System.Text.Json: public fields by name, and
// missing keys keep their defaults.
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// Empty text gives null; malformed text throws.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
                return default(T);
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}
