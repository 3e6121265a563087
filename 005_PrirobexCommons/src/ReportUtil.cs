/*
 * Severity levels run from Debug to Fatal, alongside a contract for reporting exceptions and named
 * events with string properties. ReportException defaults to Error, and its member, file and line
 * come from caller-info attributes unless passed explicitly. CreateProperties and MergeProperties
 * build the dictionaries these methods accept.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prirobex.Commons;

public enum Severity
{
    Debug,
    Info,
    Warning,
    Error,
    Critical,
    Fatal
}

public interface IReportUtil
{
    public void ReportException(Exception exp, Dictionary<string, string>? properties = null, Severity severity = Severity.Error, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

    public void ReportEvent(string name, Dictionary<string, string>? properties = null);

    public Dictionary<string, string> CreateProperties(string prefix, params (string Key, object Value)[] properties);
    public Dictionary<string, string> MergeProperties(params Dictionary<string, string>[] dictionaries);
}
