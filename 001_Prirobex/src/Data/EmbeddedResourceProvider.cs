/*
 * Reads an embedded manifest resource from this assembly as text. The async and sync methods do
 * the same lookup and differ only in how they read. A missing resource throws ApplicationException
 * rather than returning null or empty.
 */
using System.Reflection;

namespace Prirobex.Data;

internal static class EmbeddedResourceProvider
{
    /// <summary>
    /// Resources are looked up as "&lt;this class's namespace&gt;.&lt;name&gt;", so a name like
    /// "Foo.json" resolves to "Prirobex.Data.Foo.json".
    /// </summary>
    internal static async Task<string> GetEmbeddedResourceAsync(string name)
    {
        var assembly = Assembly.GetExecutingAssembly();
        var resourcePath = $"{typeof(EmbeddedResourceProvider).Namespace}.{name}";

        await using var stream = assembly.GetManifestResourceStream(resourcePath);
        if (stream == null)
        {
            // The message names the short resource name that was passed in, not the full
            // namespace-qualified path that was searched.
            throw new ApplicationException("Could not find resource " + name);
        }

        // StreamReader's default UTF-8 decoding with byte-order-mark detection applies, so
        // resources should be stored as UTF-8 or carry a BOM.
        using var reader = new StreamReader(stream);
        return await reader.ReadToEndAsync();
    }

    internal static string GetEmbeddedResource(string name)
    {
        var assembly = Assembly.GetExecutingAssembly();
        var resourcePath = $"{typeof(EmbeddedResourceProvider).Namespace}.{name}";

        using var stream = assembly.GetManifestResourceStream(resourcePath);
        if (stream == null)
        {
            throw new ApplicationException("Could not find resource " + name);
        }

        using var reader = new StreamReader(stream);
        return reader.ReadToEnd();
    }
}
