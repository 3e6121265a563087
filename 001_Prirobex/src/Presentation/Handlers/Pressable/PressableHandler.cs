using Microsoft.Maui.Handlers;

namespace Prirobex.Presentation.Handlers.Pressable;

/// <summary>
/// Handler of Components.Pressable: a border on the platform. The tap itself reaches the
/// Pressable through its tap gesture, so nothing beyond the border's own mapping is needed.
/// </summary>
public class PressableHandler : BorderHandler
{
    public PressableHandler() : base(Mapper)
    {
    }
}
