using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Prirobex.Util
{
    /// <summary>
    /// MauiBlazorWebview does not have support for url decoding the url (or get part) that it sends to the interceptor.
    /// Since underlying web app uses spaces as separators we need to do the decoding by hand.
    /// See: https://github.com/dotnet/maui/issues/7409 and https://github.com/dotnet/maui/issues/9499
    /// </summary>
    public static class HttpUtil
    {
        /// <summary>
        /// Later duplicate keys overwrite earlier ones, so "a=1&amp;a=2" yields a=2. An empty
        /// string yields one entry with an empty key and value.
        /// </summary>
        public static IDictionary<string, string> FormDecode(string encodedString)
        {
            var decodedDictionary = new Dictionary<string, string>();
            // Only one leading '?' or '#' is stripped.
            if (encodedString.StartsWith("?") || encodedString.StartsWith("#"))
            {
                encodedString = encodedString.Substring(1);
            }
            var keyValueStrings = encodedString.Split(AmpersandChars);
            foreach (var keyValueString in keyValueStrings)
            {
                // Only the first two parts are used, so a raw '=' inside a value truncates it:
                // "k=a=b" yields k="a".
                var keyValuePair = keyValueString.Split(EqualsChars);
                // UnescapeDataString does not turn '+' into a space, so spaces must arrive
                // percent-encoded as %20.
                string? key = Uri.UnescapeDataString(keyValuePair[0]);
                string? value = keyValuePair.Length > 1 ? Uri.UnescapeDataString(keyValuePair[1]) : "";
                decodedDictionary[key] = value;
            }
            return decodedDictionary;            
        }

        private static readonly char[] AmpersandChars = {'&'};
        private static readonly char[] EqualsChars = {'='};
    }
}
