// Stand-in for the phone's toast popups: the toolkit stand-in's Toast hands each toast shown to
// its static Shown event; the host puts the text under the next screen it draws.

using CommunityToolkit.Maui.Alerts;

namespace Prirobex.Host;

public static class Toasts
{
    public static void Install(Action<string> notice) =>
        Toast.Shown += (_, toast) => notice($"[toast] {toast.Text}");
}
