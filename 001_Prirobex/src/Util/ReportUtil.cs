/*
 * Sends errors and analytics events to App Center and builds the string dictionaries those calls
 * take. ReportException adds the caller's method, file, line and severity, merges the caller's own
 * properties over them, and passes the result to Crashes.TrackError. ReportEvent goes straight to
 * Analytics.TrackEvent. CreateProperties prefixes keys and stringifies values, and
 * ReportPageNavigated uses it to log a page visit with the hour from an IClock service.
 * ReportUtilProxy forwards each call to these static methods so they can be injected as
 * IReportUtil.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Prirobex.Commons;
using Prirobex.Presentation;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace Prirobex.Util
{
    public static class ReportUtil
    {
        /// <summary>
        /// The caller-info parameters are filled in at the call site, so they describe whoever
        /// called this method; the proxy passes them on explicitly so the caller is not recorded as
        /// the proxy.
        /// </summary>
        public static void ReportException(this Exception exp, Dictionary<string, string>? properties = null, Severity severity = Severity.Info, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            var allProperties = new Dictionary<string, string>
            {
                {"Method", memberName},
                {"Filename", sourceFilePath},
                {"Line number", sourceLineNumber.ToString(CultureInfo.InvariantCulture)},
                {"Severity", severity.ToString()}
            };

            // Caller properties are merged last, so a caller key such as "Severity" overrides the
            // generated value.
            Crashes.TrackError(exp, MergeProperties(allProperties, properties));
        }

        public static void ReportEvent(string name, Dictionary<string, string>? properties = null)
        {
            Analytics.TrackEvent(name, properties);
        }

        /// <summary>
        /// Creates and application prefixed properties to use with analytics.
        /// </summary>
        /// <param name="prefix">Prefix to add to all properties</param>
        /// <param name="properties"></param>
        /// <returns></returns>
        public static Dictionary<string, string> CreateProperties(string prefix, params (string name, object? value)[] properties)
        {
            var dict = new Dictionary<string, string>();
            foreach (var tuple in properties)
            {
                (string name, object? value) = tuple;
                // Example: prefix "NetworkError" with ("Status", null) gives the key
                // "NetworkError-Status" with the value "-"; a repeated name overwrites the earlier
                // entry.
                dict[$"{prefix}-{name}"] = value?.ToString() ?? "-";
            }

            return dict;
        }

        /// <summary>
        /// Merged dictionaries where values will be overwritten if another dictionary is after in order of arguments.
        /// </summary>
        /// <param name="dictionaries"></param>
        /// <returns></returns>
        public static Dictionary<string, string> MergeProperties(params Dictionary<string, string>?[] dictionaries)
        {
            var result = new Dictionary<string, string>();
            foreach (var dictionary in dictionaries)
            {
                if (dictionary == null)
                {
                    continue;
                }

                // Later dictionaries win: merging {A:1} and then {A:2, B:3} gives {A:2, B:3}. Null
                // entries are skipped, so with no dictionaries the result is empty.
                dictionary.ToList().ForEach(x => result[x.Key] = x.Value);
            }

            return result;
        }

        public static void ReportPageNavigated(Type pageType)
        {
            // Any failure here, including a null Shell.Current, is swallowed, so navigation
            // reporting never throws back to its caller.
            try
            {
                // If the shell's handler or its context is not set yet, clock is null and the hour
                // is recorded as "-".
                var clock = Shell.Current.Handler?.MauiContext?.Services.GetService<IClock>();
                string name = pageType.Name + "-Navigated";
                ReportEvent(name,
                    CreateProperties(name, ("Navigated.Hour", clock?.Now.Hour.ToString("D") ?? "-")));
            }
            catch (Exception)
            {
                // ignore.
            }
        }
    }

    /// <summary>
    /// Instance wrapper around the ReportUtil class so that it can be injected as an IReportUtil.
    /// </summary>
    public class ReportUtilProxy : IReportUtil 
    {
        /// <summary>
        /// Unlike the static method, which defaults to Info, this defaults to Error severity.
        /// </summary>
        public void ReportException(Exception exp, Dictionary<string, string>? properties = null, Severity severity = Severity.Error,
            [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0)
        {
            ReportUtil.ReportException(exp, properties, severity, memberName, sourceFilePath, sourceLineNumber);
        }
        public void ReportEvent(string name, Dictionary<string, string>? properties = null)
        {
            ReportUtil.ReportEvent(name, properties);
        }
        
        public Dictionary<string, string> CreateProperties(string prefix, params (string Key, object Value)[] properties)
        {
            return ReportUtil.CreateProperties(prefix, properties);
        }

        public Dictionary<string, string> MergeProperties(params Dictionary<string, string>?[] dictionaries)
        {
            return ReportUtil.MergeProperties(dictionaries);
        }
    }
}
