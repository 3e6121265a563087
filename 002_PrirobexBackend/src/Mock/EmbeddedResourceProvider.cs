/*
 * Reads a text resource embedded in this assembly, either asynchronously or synchronously. Both
 * methods build the same manifest name and throw ApplicationException when no resource matches.
 */
using System.Reflection;

namespace Prirobex.Backend.Mock
{
  internal static class EmbeddedResourceProvider
  {
    internal static async Task<string> GetEmbeddedResourceAsync(string name)
    {
      var assembly = Assembly.GetExecutingAssembly();
      // The manifest name is this class's namespace plus ".Data." plus the given name, so "x.json"
      // resolves to Prirobex.Backend.Mock.Data.x.json.
      var fullname = typeof(EmbeddedResourceProvider).Namespace + ".Data." + name;
      await using var stream = assembly.GetManifestResourceStream(fullname);
      if (stream == null)
      {
        throw new ApplicationException($"Could not find resource {name}");
      }
      using var reader = new StreamReader(stream);
      return await reader.ReadToEndAsync();
    }

    internal static string GetEmbeddedResource(string name)
    {
      var assembly = Assembly.GetExecutingAssembly();
      var fullname = typeof(EmbeddedResourceProvider).Namespace + ".Data." + name;
      using var stream = assembly.GetManifestResourceStream(fullname);
      if (stream == null)
      {
        throw new ApplicationException($"Could not find resource {name}");
      }
      using var reader = new StreamReader(stream);
      return reader.ReadToEnd();
    }
  }
}
