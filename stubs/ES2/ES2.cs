// Replacement for the ES2 save package: not the real one. "file?tag=name" keeps the entry "name"
// as JSON in that file under Application.persistentDataPath.
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

public static class ES2
{
    static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

    static (string file, string tag) Parse(string identifier)
    {
        var parts = identifier.Split("?tag=");
        return (Path.Combine(Application.persistentDataPath, parts[0]), parts.Length > 1 ? parts[1] : null);
    }

    static JsonObject Read(string file) => File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)).AsObject() : new JsonObject();

    static void Write(string file, JsonObject entries)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, entries.ToJsonString());
    }

    public static void Save<T>(T data, string identifier)
    {
        var (file, tag) = Parse(identifier);
        var entries = Read(file);
        entries[tag] = JsonSerializer.SerializeToNode(data, Options);
        Write(file, entries);
    }

    public static bool Exists(string identifier)
    {
        var (file, tag) = Parse(identifier);
        return File.Exists(file) && (tag == null || Read(file).ContainsKey(tag));
    }

    /// <summary>With a tag, drops that entry only; else the whole file.</summary>
    public static void Delete(string identifier)
    {
        var (file, tag) = Parse(identifier);
        if (tag == null)
            File.Delete(file);
        else if (File.Exists(file))
        {
            var entries = Read(file);
            entries.Remove(tag);
            Write(file, entries);
        }
    }
}
