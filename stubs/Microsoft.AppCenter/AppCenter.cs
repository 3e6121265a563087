// Stand-in for Microsoft.AppCenter.AppCenter: Start notes which services report from now on and for
// which platforms a key was given (the keys themselves are not written out).
namespace Microsoft.AppCenter;

public static class AppCenter
{
    public static void Start(string appSecret, params Type[] services)
    {
        try
        {
            var platforms = (appSecret ?? string.Empty)
                .Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(part => part.Split('=', 2))
                .Where(pair => pair.Length == 2 && pair[1].Length > 0)
                .Select(pair => pair[0]);
            var serviceNames = (services ?? Array.Empty<Type>()).Where(s => s is not null).Select(s => s.Name);
            AppCenterLog.Write($"AppCenter started: services [{string.Join(", ", serviceNames)}], keys for [{string.Join(", ", platforms)}]");
        }
        catch (Exception exception)
        {
            AppCenterLog.Write($"AppCenter start failed: {exception.Message}");
        }
    }
}
