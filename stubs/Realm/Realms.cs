// Stand-in for the Realm database (the Realm package, which no registry here serves): only the
// members the app calls. It really keeps the objects, as JSON in the configuration's file, so they
// survive a restart.
using System.Collections;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Realms;

[AttributeUsage(AttributeTargets.Property)]
public sealed class PrimaryKeyAttribute : Attribute
{
}

public abstract class RealmObject
{
    protected RealmObject()
    {
        // As Realm gives them, an unmanaged object's getter-only lists start empty, so items can be
        // added before the object is stored.
        foreach (var property in GetType().GetProperties())
        {
            var type = property.PropertyType;
            if (property.CanWrite || !type.IsGenericType || type.GetGenericTypeDefinition() != typeof(IList<>))
                continue;
            var field = property.DeclaringType.GetField($"<{property.Name}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
            field?.SetValue(this, Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments())));
        }
    }
}

public class RealmConfiguration
{
    /// <summary>A relative path, or none (default.realm), lies in the app's personal folder.</summary>
    public RealmConfiguration(string optionalPath = null)
    {
        DatabasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), optionalPath ?? "default.realm");
    }

    public static RealmConfiguration DefaultConfiguration { get; set; } = new();

    public string DatabasePath { get; }

    public ulong SchemaVersion { get; set; }
}

public sealed class Realm
{
    private static readonly JsonSerializerOptions Json = new() { PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate };

    private readonly string _path;
    private readonly JsonObject _stored;
    private readonly Dictionary<Type, IList> _objects = new();
    private bool _inWrite;

    private Realm(RealmConfiguration config)
    {
        _path = config.DatabasePath;
        _stored = File.Exists(_path) ? JsonNode.Parse(File.ReadAllText(_path)).AsObject() : new JsonObject();
    }

    /// <summary>A Realm on the default configuration's file.</summary>
    public static Realm GetInstance() => new(RealmConfiguration.DefaultConfiguration);

    /// <summary>The stored objects of a type, in the order they were added.</summary>
    public IQueryable<T> All<T>() where T : RealmObject => Objects<T>().AsQueryable();

    /// <summary>Adds the object; with update, one of the same primary key is replaced.</summary>
    public T Add<T>(T obj, bool update = false) where T : RealmObject
    {
        if (!_inWrite)
            throw new InvalidOperationException("Cannot modify managed objects outside of a write transaction.");
        var objects = Objects<T>();
        var key = typeof(T).GetProperties().FirstOrDefault(p => p.IsDefined(typeof(PrimaryKeyAttribute)));
        var index = key == null ? -1 : objects.FindIndex(o => Equals(key.GetValue(o), key.GetValue(obj)));
        if (index < 0)
            objects.Add(obj);
        else if (update)
            objects[index] = obj;
        else
            throw new InvalidOperationException($"An object of type {typeof(T).Name} with that primary key is already stored.");
        return obj;
    }

    /// <summary>Runs the changes, then saves every object to the file.</summary>
    public void Write(Action action)
    {
        _inWrite = true;
        try
        {
            action();
        }
        finally
        {
            _inWrite = false;
        }
        foreach (var (type, objects) in _objects)
            _stored[type.FullName] = JsonSerializer.SerializeToNode(objects, objects.GetType(), Json);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
        File.WriteAllText(_path, _stored.ToJsonString());
    }

    private List<T> Objects<T>()
    {
        if (!_objects.TryGetValue(typeof(T), out var objects))
            _objects[typeof(T)] = objects = _stored[typeof(T).FullName]?.Deserialize<List<T>>(Json) ?? new List<T>();
        return (List<T>)objects;
    }
}
