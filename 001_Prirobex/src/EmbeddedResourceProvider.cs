/*
 * Reads a text resource embedded in this assembly and returns it as one string, either
 * asynchronously or blocking. Both methods look under the namespace's Data folder and throw
 * ApplicationException when no resource has the built name.
 */
using System.Reflection;

namespace Prirobex;

internal static class EmbeddedResourceProvider
{
    internal static async Task<string> GetEmbeddedResourceAsync(string name)
    {
        var assembly = Assembly.GetExecutingAssembly();
        // Resources are looked up under the Data folder, for example "Prirobex.Data.x.json" for
        // "x.json".
        var assemblyName = $"{typeof(EmbeddedResourceProvider).Namespace}.Data.{name}";

        await using Stream? stream = assembly.GetManifestResourceStream(assemblyName);

        if (stream is null)
        {
            throw new ApplicationException("Could not find resource " + name);
        }

        using var reader = new StreamReader(stream);
        return await reader.ReadToEndAsync();
    }

    /// <summary>
    /// Synchronous twin of GetEmbeddedResourceAsync, with the same naming rule and the same
    /// exception for a missing resource.
    /// </summary>
    internal static string GetEmbeddedResource(string name)
    {
        var assembly = Assembly.GetExecutingAssembly();
        var assemblyName = $"{typeof(EmbeddedResourceProvider).Namespace}.Data.{name}";

        using Stream? stream = assembly.GetManifestResourceStream(assemblyName);

        if (stream is null)
        {
            throw new ApplicationException("Could not find resource " + name);
        }

        using var reader = new StreamReader(stream);
        return reader.ReadToEnd();
    }
}
