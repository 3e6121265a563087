// Stand-in for Microsoft.AppCenter.Crashes.Crashes: each handled error is written with its
// properties to the console.
namespace Microsoft.AppCenter.Crashes;

public static class Crashes
{
    public static void TrackError(Exception exception, IDictionary<string, string>? properties = null)
    {
        try
        {
            AppCenterLog.Write($"Error {exception?.GetType().FullName}: {exception?.Message}{AppCenterLog.FormatProperties(properties)}");
        }
        catch (Exception writeException)
        {
            AppCenterLog.Write($"Error could not be written: {writeException.Message}");
        }
    }
}
