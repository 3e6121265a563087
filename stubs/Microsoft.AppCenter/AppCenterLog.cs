// Part of the App Center stand-in: the one place its services write to (the console); a failing
// console is ignored, as the SDK never throws at its callers.
namespace Microsoft.AppCenter;

static class AppCenterLog
{
    internal static void Write(string line)
    {
        try
        {
            Console.WriteLine($"[AppCenter] {line}");
        }
        catch (Exception)
        {
            // Reporting must never break the caller.
        }
    }

    internal static string FormatProperties(IDictionary<string, string>? properties) =>
        properties is null || properties.Count == 0
            ? string.Empty
            : " {" + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}")) + "}";
}
