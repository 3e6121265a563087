// Stand-in for CommunityToolkit.Maui.Core.IToast: a short text message shown over the screen.
namespace CommunityToolkit.Maui.Core;

public interface IToast
{
    string Text { get; }

    ToastDuration Duration { get; }

    double TextSize { get; }

    Task Show(CancellationToken token = default);
}
