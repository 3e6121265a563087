// Stand-in for the toolkit fork's CommunityToolkit.Maui.Core.Models.BottomSheetSize: one height a
// bottom sheet can take. ReverseListPriority names the next smaller size.
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Core.Models;

public class BottomSheetSize
{
    public BottomSheetSize(Size contentSize, double handleTapAreaHeight = 32, bool isCollapsed = false, BottomSheetSize? reverseListPriority = null)
    {
        ContentSize = contentSize;
        HandleTapAreaHeight = handleTapAreaHeight;
        IsCollapsed = isCollapsed;
        ReverseListPriority = reverseListPriority;
    }

    public string Name { get; set; } = string.Empty;

    public Size ContentSize { get; }

    public double HandleTapAreaHeight { get; }

    public bool IsCollapsed { get; }

    public BottomSheetSize? ReverseListPriority { get; }

    public override string ToString() => Name;
}
