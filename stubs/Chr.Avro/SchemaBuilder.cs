// Replacement for Chr.Avro's SchemaBuilder (Chr.Avro is not served here): builds an Avro schema
// from a .NET type's public properties and hands it to Apache.Avro.
using System.Reflection;
using System.Text.Json;

namespace Chr.Avro.Abstract;

public class SchemaBuilder
{
    /// <summary>
    /// Returns an Apache.Avro schema, where Chr.Avro's BuildSchema returns its own
    /// Chr.Avro.Abstract.Schema.
    /// </summary>
    public global::Avro.Schema BuildSchema<T>()
    {
        var schema = Build(typeof(T), new HashSet<Type>());
        // The top-level record itself, not its nullable union.
        return global::Avro.Schema.Parse(JsonSerializer.Serialize(schema is object[] union ? union[1] : schema));
    }

    private static object Build(Type type, HashSet<Type> named)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type == typeof(string)) return new object[] { "null", "string" };
        if (type == typeof(bool)) return "boolean";
        if (type == typeof(int)) return "int";
        if (type == typeof(long)) return "long";
        if (type == typeof(float)) return "float";
        if (type == typeof(double)) return "double";
        if (type == typeof(byte[])) return "bytes";
        if (type == typeof(DateTime)) return new Dictionary<string, object> { ["type"] = "long", ["logicalType"] = "timestamp-millis" };
        if (!named.Add(type)) return type.FullName!;
        if (type.IsEnum)
            return new Dictionary<string, object> { ["type"] = "enum", ["name"] = type.Name, ["namespace"] = type.Namespace!, ["symbols"] = Enum.GetNames(type) };
        if (type.IsClass)
            return new object[] { "null", new Dictionary<string, object>
            {
                ["type"] = "record", ["name"] = type.Name, ["namespace"] = type.Namespace!,
                ["fields"] = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    .Select(p => new Dictionary<string, object> { ["name"] = p.Name, ["type"] = Build(p.PropertyType, named) }).ToArray()
            } };
        // Structs other than those listed above, such as Guid or decimal, throw here, while
        // Chr.Avro maps them.
        throw new NotSupportedException($"No Avro schema for {type}");
    }
}
