// Replacement for Chr.Avro's serializers (Chr.Avro is not served here): maps .NET objects to and
// from Apache.Avro's generic records by property name and lets Apache.Avro do the binary encoding.
using Avro;
using Avro.Generic;
using Avro.IO;

namespace Chr.Avro.Serialization;

public class BinaryWriter(Stream stream)
{
    internal BinaryEncoder Encoder { get; } = new(stream);
}

public class BinarySerializerBuilder
{
    public Action<T, BinaryWriter> BuildDelegate<T>(Schema schema)
    {
        var writer = new GenericDatumWriter<object>(schema);
        return (value, output) => writer.Write(AvroMapping.ToAvro(value, schema), output.Encoder);
    }
}

public class BinarySerializer<T>
{
    private Schema? schema;

    public void Initialize(Stream schemaJson) => schema = Schema.Parse(new StreamReader(schemaJson).ReadToEnd());

    public T Deserialize(ReadOnlyMemory<byte> data)
    {
        var reader = new GenericDatumReader<object>(schema, schema);
        var value = reader.Read(null!, new BinaryDecoder(new MemoryStream(data.ToArray())));
        return (T)AvroMapping.FromAvro(value, typeof(T))!;
    }
}

internal static class AvroMapping
{
    public static object? ToAvro(object? value, Schema schema)
    {
        if (value == null) return null;
        switch (schema)
        {
            case UnionSchema union:
                // A union always takes its first non-null branch, where Chr.Avro picks the branch
                // that matches the value.
                return ToAvro(value, union.Schemas.First(s => s.Tag != Schema.Type.Null));
            case EnumSchema enumSchema:
                return new GenericEnum(enumSchema, value.ToString());
            case RecordSchema record:
                var generic = new GenericRecord(record);
                foreach (var field in record.Fields)
                    generic.Add(field.Name, ToAvro(value.GetType().GetProperty(field.Name)!.GetValue(value), field.Schema));
                return generic;
            default:
                return value;
        }
    }

    public static object? FromAvro(object? value, Type type)
    {
        switch (value)
        {
            case GenericRecord record:
                var result = Activator.CreateInstance(type)!;
                foreach (var field in record.Schema.Fields)
                {
                    var property = type.GetProperty(field.Name);
                    property?.SetValue(result, FromAvro(record[field.Name], property.PropertyType));
                }
                return result;
            case GenericEnum symbol:
                return Enum.Parse(Nullable.GetUnderlyingType(type) ?? type, symbol.Value);
            default:
                return value;
        }
    }
}
