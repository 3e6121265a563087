/*
 * Wraps System.Text.Json to serialize to strings and deserialize from them. Serializing uses
 * default options. Deserializing uses one shared options object whose resolver clears IsRequired
 * on every property, so JSON lacking required members still deserializes instead of throwing.
 */
using System.Text.Json.Serialization.Metadata;
using System.Text;
using System.Text.Json;

namespace Prirobex.Commons.Util;

public static class JsonUtil
{
    /// <summary>
    /// Built once and reused by both deserialize methods; the modifier runs as each type's metadata
    /// is created.
    /// </summary>
    private static JsonSerializerOptions NoRequiredJsonSerializerOptions { get; } = new()
    {
        // explanation https://github.com/dotnet/aspnetcore/issues/43714#issuecomment-1192810196
        TypeInfoResolver = new DefaultJsonTypeInfoResolver
        {
            Modifiers =
            {
                static typeInfo =>
                {
                    foreach (JsonPropertyInfo propertyInfo in typeInfo.Properties)
                    {
                        propertyInfo.IsRequired = false;
                    }
                },
            },
        },
    };

    public static string Serialize<TValue>(TValue obj)
    {
        return System.Text.Json.JsonSerializer.Serialize(obj);
    }

    public static async Task<string> SerializeAsync<TValue>(TValue obj, CancellationToken cancellationToken = default)
    {
        using MemoryStream stream = new();
        // Null options mean defaults, the same as Serialize.
        await System.Text.Json.JsonSerializer.SerializeAsync(stream, obj, options: null, cancellationToken);

        // Decodes the whole buffer as UTF-8, the encoding the serializer writes.
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    public static TValue? Deserialize<TValue>(string json)
    {
        return System.Text.Json.JsonSerializer.Deserialize<TValue>(json, NoRequiredJsonSerializerOptions);
    }

    public static async Task<TValue?> DeserializeAsync<TValue>(string json, CancellationToken cancellationToken = default)
    {
        // Encodes to UTF-8 bytes so the stream-based deserializer can read the string.
        byte[] jsonAsBytes = Encoding.UTF8.GetBytes(json);
        using MemoryStream memoryStream = new(jsonAsBytes);
        return await System.Text.Json.JsonSerializer.DeserializeAsync<TValue>(memoryStream, NoRequiredJsonSerializerOptions, cancellationToken);
    }
}
