using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Prirobex.Extensions;

/// <summary>
/// Continuations run without awaiting, and faults are only written to the console.
/// </summary>
public static class TaskExtensions
{
    /// <summary>
    /// You may not wait for the result of a task to complete, but you don't want it to fail with an exception either.
    /// This method simply logs any faulted task.
    /// </summary>
    public static void Forget(this Task task) =>
        task.ContinueWith(HandleFaultedTask, TaskContinuationOptions.OnlyOnFaulted);

    private static void HandleFaultedTask(Task faultedTask) =>
        Console.WriteLine("Error: Forgotten task did fail with error: " +
                          FormatException(faultedTask.Exception));

    private static string FormatException(Exception? e)
    {
        // No error
        if (e == null)
        {
            return "(null)";
        }

        // 4096 is only the starting capacity; the builder grows as needed.
        var sb = new StringBuilder(4096);
        sb.AppendLine(e.Message + ": ");
        sb.AppendLine(e.StackTrace);
        // Consume all inner exceptions
        InnerExceptionFormat(sb, e.InnerException, new HashSet<Exception> {e});
        return sb.ToString();
    }

    private static void InnerExceptionFormat(StringBuilder sb, Exception? e, HashSet<Exception> consumedExceptions)
    {
        // Stops at the end of the chain or at a repeat, which prevents endless recursion on a
        // cycle.
        if (e == null || consumedExceptions.Contains(e))
        {
            return;
        }

        consumedExceptions.Add(e);

        sb.AppendLine(e.GetType().Name + ": " + e.Message);
        sb.AppendLine(e.StackTrace);

        InnerExceptionFormat(sb, e.InnerException, consumedExceptions);
    }
}
