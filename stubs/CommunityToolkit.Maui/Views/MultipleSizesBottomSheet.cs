// Stand-in for the MultipleSizesBottomSheet of the toolkit's BottomSheet sample, which the app's
// bottom sheet demo page opens: a sheet that switches between the sizes the given size constants
// define (their BottomSheetSize properties) and closes with the name of the size it ended in.
using CommunityToolkit.Maui.Core.Models;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

namespace CommunityToolkit.Maui.Views;

public class MultipleSizesBottomSheet : BottomSheet
{
    readonly Label _sizeLabel = new();

    public MultipleSizesBottomSheet(object bottomSheetSizeConstants, IDeviceDisplay deviceDisplay) : base(deviceDisplay)
    {
        ArgumentNullException.ThrowIfNull(bottomSheetSizeConstants);
        var sizes = bottomSheetSizeConstants.GetType().GetProperties()
            .Where(p => p.PropertyType == typeof(BottomSheetSize) && p.CanRead)
            .Select(p => (BottomSheetSize)p.GetValue(bottomSheetSizeConstants)!)
            .ToList();

        var layout = new VerticalStackLayout { Spacing = 8, Padding = 16 };
        layout.Add(_sizeLabel);
        foreach (var size in sizes)
        {
            var button = new Button { Text = size.Name };
            button.Clicked += (_, _) => BottomSheetSize = size;
            layout.Add(button);
        }

        var closeButton = new Button { Text = "Close" };
        closeButton.Clicked += (_, _) => Close(BottomSheetSize?.Name!);
        layout.Add(closeButton);

        Content = layout;
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(BottomSheetSize))
            {
                _sizeLabel.Text = $"Size: {BottomSheetSize?.Name}";
            }
        };
        BottomSheetSize = sizes.FirstOrDefault(s => !s.IsCollapsed);
    }
}
