// Stand-in for CommunityToolkit.Maui.Core.ToastDuration.
namespace CommunityToolkit.Maui.Core;

public enum ToastDuration
{
    Short,
    Long
}
