/*
 * Gives every request model the same JSON round trip. ToJson drops null properties, so optional
 * fields that were never set are left out of the output. FromJson overwrites the matching
 * properties of the existing instance in place rather than creating a new object.
 */
using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models
{
    public abstract class LenovoSdkJsonParams
    {
        public virtual string ToJson()
        {
            var settings = new JsonSerializerSettings {
                NullValueHandling = NullValueHandling.Ignore
            };
            return JsonConvert.SerializeObject(this, settings);
        }

        public virtual void FromJson(string json)
        {
            JsonConvert.PopulateObject(json, this);
        }
    }
}
