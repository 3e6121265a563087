/*
 * Opens a URL with MAUI's Launcher. A false result from Launcher.OpenAsync is turned into an
 * exception, and any exception is reported as a warning, together with the caller's member, file
 * and line captured by the caller attributes, instead of being rethrown.
 */
using System.Runtime.CompilerServices;
using Prirobex.Commons;
using Prirobex.I18n;
using Prirobex.Util;

namespace Prirobex.Presentation.Services;

public static class LauncherService
{
    public static async Task OpenUrlAsync(string url, Dictionary<string, string>? properties = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
    {
        try
        {
            var success = await Launcher.OpenAsync(url);

            if (!success)
            {
                throw new ApplicationException("Failed to launch url='" + url + "'");
            }
        }
        catch (Exception e)
        {
            ReportUtil.ReportException(e, properties, Severity.Warning, memberName, sourceFilePath, sourceLineNumber);
        }
    }
}
