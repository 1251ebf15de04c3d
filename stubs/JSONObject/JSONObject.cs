// Stand-in for the JSONObject library: parses JSON text into nodes read by key, as numbers (f), strings (str) or lists.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
    public float f;
    public string str;
    // An object's values, in the order of its keys; an array's items.
    public List<JSONObject> list = new List<JSONObject>();
    public List<string> keys = new List<string>();

    public JSONObject(string str, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
    {
        using (JsonDocument doc = JsonDocument.Parse(str)) Read(doc.RootElement);
    }

    JSONObject(JsonElement e) { Read(e); }

    void Read(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                foreach (JsonProperty p in e.EnumerateObject()) { keys.Add(p.Name); list.Add(new JSONObject(p.Value)); }
                break;
            case JsonValueKind.Array:
                foreach (JsonElement v in e.EnumerateArray()) list.Add(new JSONObject(v));
                break;
            case JsonValueKind.Number: f = e.GetSingle(); break;
            case JsonValueKind.String: str = e.GetString(); break;
        }
    }

    // Null when the key is absent.
    public JSONObject this[string key] { get { int i = keys.IndexOf(key); return i < 0 ? null : list[i]; } }

    public bool HasField(string key) => keys.Contains(key);
}
