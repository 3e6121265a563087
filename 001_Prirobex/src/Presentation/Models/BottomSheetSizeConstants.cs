/*
 * Computes bottom sheet sizes from the main display, dividing pixel dimensions by density to get
 * device-independent units. Every size spans the full screen width, and each height is a fraction
 * of screen height, with minimum values for Small and Medium. Each size except Collapsed names the
 * next smaller one as its reverse list priority, so they chain Full to Large to Medium to Small to
 * Collapsed.
 */
using CommunityToolkit.Maui.Core.Models;
using Microsoft.Maui.Devices;

namespace Prirobex.Presentation.Models;

public class BottomSheetSizeConstants
{
    public BottomSheetSizeConstants(IDeviceDisplay deviceDisplay)
    {
        var screenWidth = deviceDisplay.MainDisplayInfo.Width / deviceDisplay.MainDisplayInfo.Density;

        // ReSharper disable RedundantArgumentDefaultValue
        var small = Math.Max(212, 0.25 * (deviceDisplay.MainDisplayInfo.Height / deviceDisplay.MainDisplayInfo.Density));
        // For example, a screen 780 units tall gives Small = max(212, 195) = 212 and Medium =
        // max(390, 390) = 390, while Large and Full have no minimum.
        var medium = Math.Max(390, 0.5 * (deviceDisplay.MainDisplayInfo.Height / deviceDisplay.MainDisplayInfo.Density));
        var large = 0.75 * (deviceDisplay.MainDisplayInfo.Height / deviceDisplay.MainDisplayInfo.Density);
        var full = 0.9 * (deviceDisplay.MainDisplayInfo.Height / deviceDisplay.MainDisplayInfo.Density);

        Collapsed = new BottomSheetSize(new Microsoft.Maui.Graphics.Size(screenWidth, 0), 32, true, null)
        {
            Name = nameof(Collapsed)
        };
        Small = new BottomSheetSize(new Microsoft.Maui.Graphics.Size(screenWidth, small), 32, false, reverseListPriority: Collapsed)
        {
            Name = nameof(Small)
        };
        Medium = new BottomSheetSize(new Microsoft.Maui.Graphics.Size(screenWidth, medium), 32, false, reverseListPriority: Small)
        {
            Name = nameof(Medium)
        };              
        Large = new BottomSheetSize(new Microsoft.Maui.Graphics.Size(screenWidth, large), 32, false, reverseListPriority: Medium)
        {
            Name = nameof(Large)
        };
        Full = new BottomSheetSize(new Microsoft.Maui.Graphics.Size(screenWidth, full), 32, false, reverseListPriority: Large)
        {
            Name = nameof(Full)
        };
        // ReSharper restore RedundantArgumentDefaultValue
    }

    public BottomSheetSize Collapsed { get; }
    public BottomSheetSize Small { get; }
    public BottomSheetSize Medium { get; }
    public BottomSheetSize Large { get; }
    public BottomSheetSize Full { get; }
}
