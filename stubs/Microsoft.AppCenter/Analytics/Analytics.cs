// Stand-in for Microsoft.AppCenter.Analytics.Analytics: each event is written with its properties to
// the console.
namespace Microsoft.AppCenter.Analytics;

public static class Analytics
{
    public static void TrackEvent(string name, IDictionary<string, string>? properties = null)
    {
        try
        {
            AppCenterLog.Write($"Event {name}{AppCenterLog.FormatProperties(properties)}");
        }
        catch (Exception exception)
        {
            AppCenterLog.Write($"Event {name} could not be written: {exception.Message}");
        }
    }
}
