/*
 * Reads a text resource embedded in the executing assembly, with async and blocking forms that
 * differ only in how the stream is read to its end.
 */
using System.Reflection;

namespace Prirobex.Business;

internal static class EmbeddedResourceProvider
{
    internal static async Task<string> GetEmbeddedResourceAsync(string name)
    {
        var assembly = Assembly.GetExecutingAssembly();
        // The manifest name is this class's namespace plus ".Data." plus the given name, so the
        // name must match a resource stored under the Data folder; a missing resource throws
        // ApplicationException instead of returning null.
        string resourceName = typeof(EmbeddedResourceProvider).Namespace + ".Data." + name;

        await using Stream? stream = assembly.GetManifestResourceStream(resourceName);
        if (stream == null) throw new ApplicationException("Could not find resource " + name);

        using var reader = new StreamReader(stream);
        return await reader.ReadToEndAsync();
    }

    internal static string GetEmbeddedResource(string name)
    {
        var assembly = Assembly.GetExecutingAssembly();
        string resourceName = typeof(EmbeddedResourceProvider).Namespace + ".Data." + name;

        using Stream? stream = assembly.GetManifestResourceStream(resourceName);
        if (stream == null) throw new ApplicationException("Could not find resource " + name);

        using var reader = new StreamReader(stream);
        return reader.ReadToEnd();
    }
}
