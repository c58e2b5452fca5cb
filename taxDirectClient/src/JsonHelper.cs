using Newtonsoft.Json.Linq;

namespace tax.DirectClient;

public class JsonHelper
{
    /// <summary>
    /// A scalar root is stored under the empty-string key.
    /// </summary>
    public static Dictionary<string, object> DeserializeAndFlatten(string json)
    {
        var flatDict = new Dictionary<string, object>();

        // Deserialize the JSON into a JToken
        var token = JToken.ReadFrom(new Newtonsoft.Json.JsonTextReader(new StringReader(json)));

        // Flatten the JToken
        FillDictionaryFromJToken(flatDict, token, "");

        return flatDict;
    }

    private static void FillDictionaryFromJToken(Dictionary<string, object> dict, JToken token, string prefix)
    {
        switch (token.Type)
        {
            case JTokenType.Object:
                // For each property in the object, call this method recursively
                foreach (var prop in token.Children<JProperty>())
                {
                    FillDictionaryFromJToken(dict, prop.Value, Join(prefix, prop.Name));
                }
                break;

            case JTokenType.Array:
                // For each item in the array, call this method recursively
                int index = 0;
                foreach (var item in token.Children())
                {
                    FillDictionaryFromJToken(dict, item, Join(prefix, index.ToString()));
                    index++;
                }
                break;

            default:
                // For other data types, simply add the value to the dictionary
                dict.Add(prefix, ((JValue)token).Value);
                break;
        }
    }

    private static string Join(string prefix, string name)
    {
        // Top-level names get no leading dot.
        return string.IsNullOrEmpty(prefix) ? name : prefix + "." + name;
    }
}
