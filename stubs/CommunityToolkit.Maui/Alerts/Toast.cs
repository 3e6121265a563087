// Stand-in for CommunityToolkit.Maui.Alerts.Toast. There is no platform toast here: Show hands the
// toast to whoever listens on Shown (the host program draws it on its text screen), or writes it to
// the console when nobody listens, and returns at once.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

public class Toast : IToast
{
    /// <summary>
    /// Raised for every toast shown; the host program subscribes to put the text on its screen.
    /// </summary>
    public static event EventHandler<IToast>? Shown;

    public string Text { get; private init; } = string.Empty;

    public ToastDuration Duration { get; private init; }

    public double TextSize { get; private init; }

    public static IToast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14)
    {
        return new Toast { Text = message, Duration = duration, TextSize = textSize };
    }

    public Task Show(CancellationToken token = default)
    {
        if (token.IsCancellationRequested)
        {
            return Task.FromCanceled(token);
        }

        var shown = Shown;
        if (shown is null)
        {
            Console.WriteLine($"[toast] {Text}");
        }
        else
        {
            shown(this, this);
        }

        return Task.CompletedTask;
    }
}
