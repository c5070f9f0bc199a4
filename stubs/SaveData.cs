// A small replacement for the SaveData save script: named values in a JSON file.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public class SaveData
{
    string path;
    Dictionary<string, JsonElement> values;

    public static SaveData Load(string path) => new SaveData { path = path, values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) };

    public T GetValue<T>(string key) => values[key].Deserialize<T>();

    public object this[string key] { set => values[key] = JsonSerializer.SerializeToElement(value); }

    public void Save() => File.WriteAllText(path, JsonSerializer.Serialize(values));
}
