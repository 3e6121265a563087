// Stand-in for CommunityToolkit.Maui.Layouts.StateContainerException: a state that no state view
// stands for, or a container that is not a layout.
namespace CommunityToolkit.Maui.Layouts;

public class StateContainerException : InvalidOperationException
{
    public StateContainerException(string message) : base(message)
    {
    }
}
