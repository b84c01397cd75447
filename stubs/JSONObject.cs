// Stand-in for the JSONObject asset (Defective Studios), used by MyFB to read the friends list; the parsing is
// done by System.Text.Json. Only the members MyFB uses: parse, GetField, Count, the indexers, str, ToString.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
    readonly JsonElement element;
    public string str;

    public JSONObject(string json)
    {
        using (JsonDocument doc = JsonDocument.Parse(string.IsNullOrEmpty(json) ? "null" : json))
            element = doc.RootElement.Clone();
        SetStr();
    }

    JSONObject(JsonElement e)
    {
        element = e;
        SetStr();
    }

    void SetStr()
    {
        if (element.ValueKind == JsonValueKind.String) str = element.GetString();
    }

    public int Count
    {
        get
        {
            if (element.ValueKind == JsonValueKind.Array) return element.GetArrayLength();
            if (element.ValueKind == JsonValueKind.Object)
            {
                int n = 0;
                foreach (JsonProperty p in element.EnumerateObject()) n++;
                return n;
            }
            return 0;
        }
    }

    // null when there is no such field, as in the asset.
    public JSONObject GetField(string name)
    {
        JsonElement value;
        if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out value)) return new JSONObject(value);
        return null;
    }

    public JSONObject this[string name]
    {
        get { return GetField(name); }
    }

    public JSONObject this[int index]
    {
        get
        {
            if (element.ValueKind == JsonValueKind.Array && index >= 0 && index < element.GetArrayLength()) return new JSONObject(element[index]);
            return null;
        }
    }

    public override string ToString()
    {
        return element.GetRawText();
    }
}
