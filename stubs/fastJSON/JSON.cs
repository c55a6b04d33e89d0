// Stand-in for the fastJSON library (not served by any registry): the two calls the code makes,
// handed on to Newtonsoft.Json. Byte arrays travel as Base64 strings, as Newtonsoft writes them.
using Newtonsoft.Json;

namespace fastJSON
{
    public sealed class JSON
    {
        public static readonly JSON Instance = new JSON();

        private JSON()
        {
        }

        public T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public string ToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
