// Stands in for Easy Save 2 (ES2, ES2Writer): a small working replacement written from the game's calls.
// A path is "file" (the whole file) or "file?tag=name" (one value in it); each file under ES2.Folder
// holds its tags as a JSON object of tag -> JSON-encoded value.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public static class ES2
{
    /// <summary>Folder holding the save files; tests may point it at a temporary folder.</summary>
    public static string Folder { get; set; } = Path.Combine(AppContext.BaseDirectory, "saves");

    // Named literals so a NaN or infinite float still saves.
    internal static readonly JsonSerializerOptions Json =
        new JsonSerializerOptions { NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals };

    public static void Save<T>(T value, string path)
    {
        var (file, tag) = Split(path, true);
        var tags = Read(file);
        tags[tag] = JsonSerializer.Serialize(value, Json);
        Write(file, tags);
    }

    /// <summary>Throws when the file or the tag is missing, like the original.</summary>
    public static T Load<T>(string path)
    {
        var (file, tag) = Split(path, true);
        if (!Cached(file).TryGetValue(tag, out string json))
            throw new KeyNotFoundException("ES2: no tag '" + tag + "' in " + file);
        return JsonSerializer.Deserialize<T>(json, Json);
    }

    public static bool Exists(string path)
    {
        var (file, tag) = Split(path, false);
        return tag == null ? File.Exists(FullPath(file)) : Cached(file).ContainsKey(tag);
    }

    public static void Delete(string path)
    {
        var (file, tag) = Split(path, false);
        if (tag == null) { File.Delete(FullPath(file)); return; }
        var tags = Read(file);
        if (tags.Remove(tag)) Write(file, tags);
    }

    internal static (string file, string tag) Split(string path, bool tagNeeded)
    {
        int q = path.IndexOf("?tag=", StringComparison.Ordinal);
        if (q < 0 && tagNeeded) throw new ArgumentException("ES2: path needs ?tag=: " + path);
        return q < 0 ? (path, null) : (path.Substring(0, q), path.Substring(q + 5));
    }

    static string FullPath(string file) => Path.Combine(Folder, file);

    // The last read or written content of each file, kept while the file is unchanged on disk, so
    // loading a saved game's thousands of tags parses the file once.
    static readonly Dictionary<string, (DateTime stamp, Dictionary<string, string> tags)> cache = new Dictionary<string, (DateTime, Dictionary<string, string>)>();

    static Dictionary<string, string> Cached(string file)
    {
        string full = FullPath(file);
        if (!File.Exists(full)) return new Dictionary<string, string>();
        DateTime stamp = File.GetLastWriteTimeUtc(full);
        if (cache.TryGetValue(full, out var entry) && entry.stamp == stamp) return entry.tags;
        var tags = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(full));
        cache[full] = (stamp, tags);
        return tags;
    }

    internal static Dictionary<string, string> Read(string file) => new Dictionary<string, string>(Cached(file));

    internal static void Write(string file, Dictionary<string, string> tags)
    {
        Directory.CreateDirectory(Folder);
        string full = FullPath(file);
        File.WriteAllText(full, JsonSerializer.Serialize(tags));
        cache[full] = (File.GetLastWriteTimeUtc(full), new Dictionary<string, string>(tags));
    }
}

/// <summary>Batches writes and deletes of tags in one file; Save() merges them into what the file holds.</summary>
public sealed class ES2Writer : IDisposable
{
    readonly string file;
    readonly Dictionary<string, string> tags;

    ES2Writer(string file) { this.file = file; tags = ES2.Read(file); }

    public static ES2Writer Create(string path) => new ES2Writer(ES2.Split(path, false).file);

    public void Write<T>(T value, string tag) => tags[tag] = JsonSerializer.Serialize(value, ES2.Json);

    public void Delete(string tag) => tags.Remove(tag);

    public void Save() => ES2.Write(file, tags);

    public void Dispose() { }
}
