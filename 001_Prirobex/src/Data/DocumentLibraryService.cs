#if ANDROID
using AndroidX.Core.Content;
#endif

namespace Prirobex.Data;

/// <summary>
/// Returns the activity's internal files directory on Android (the app-data folder elsewhere), even
/// though the method name says caches.
/// </summary>
public class DocumentLibraryService : IDocumentLibraryService
{
    public string GetLibraryCachesPath()
    {
#if ANDROID
        var androidActivity = Platform.CurrentActivity;
        if (androidActivity == null)
        {
            throw new InvalidOperationException($"{nameof(androidActivity)} cannot be null.");
        }

        if (androidActivity.FilesDir == null)
        {
            // Both the current activity and its files directory must exist, or this throws instead
            // of returning a path.
            throw new InvalidOperationException($"{nameof(androidActivity.FilesDir)} cannot be null.");
        }

        return androidActivity.FilesDir.AbsolutePath;
#else
        return FileSystem.AppDataDirectory;
#endif
    }
}
