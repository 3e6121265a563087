/*
 * Turns an exception into an error view model for the user and logs an analytics event about it.
 * Aggregate exceptions are first reduced to one inner exception. A WebException gets a translated
 * network-error text, its numeric status code and the wifi icon, and its event also records
 * connectivity state. Any other exception gets a generic translated text that shows its own
 * message.
 */
using System;
using System.Linq;
using System.Net;
using Prirobex.Commons;
using Prirobex.I18n;
using Prirobex.Presentation;
using Prirobex.Presentation.ViewModels;
using Microsoft.AppCenter.Analytics;
using Microsoft.Maui.Networking;

namespace Prirobex.Util;

public static class ErrorUserMessageUtil
{
    public static ErrorUserMessageViewModel? GetErrorMessagesFromException(Exception exception)
    {
        if (exception == null)
        {
            return null;
        }

        exception = GetRootException(exception);
        if (exception is WebException webException)
        {
            string connectionProfiles = string.Join(",", Connectivity.Current.ConnectionProfiles.Select(x => x.ToString()));
            var networkAccess = Connectivity.Current.NetworkAccess; 
            // Logs the status name together with its integer value, for example "Timeout (14)".
            string status = $"{webException.Status} ({(int)webException.Status})";
            ReportUtil.ReportEvent("ErrorUserMessageUtil_NetworkError", ReportUtil.CreateProperties("NetworkError",
                ("Status", status),
                ("Message", webException.Message),
                ("InnerException", webException.InnerException?.GetType().FullName),
                ("ConnectionProfiles", connectionProfiles), 
                ("NetworkAccess", networkAccess)
            ));

            return new ErrorUserMessageViewModel(I18N.Translate("Common_Error_NetworkError").Text, $"Code: {(int)webException.Status}", EvdevanIcon.Wifi64);
        }
        else
        {
            ReportUtil.ReportEvent("ErrorUserMessageUtil_OtherError", ReportUtil.CreateProperties("OtherError",
                    ("Message", exception.Message),
                    ("Exception", exception.GetType().FullName)
                ));
            return new ErrorUserMessageViewModel(I18N.Translate("Common_Error_UnknownError").Text, exception.Message, EvdevanIcon.Warning64);
        }
    }

    private static Exception GetRootException(Exception e)
    {
        if (e is AggregateException aggregateException)
        {
            // Flatten unwraps nested aggregates, so only the first leaf exception is used and the
            // rest are dropped. An aggregate with no inner exceptions is kept unchanged.
            e = aggregateException.Flatten().InnerExceptions.FirstOrDefault() ?? e;
        }

        return e;
    }
}
