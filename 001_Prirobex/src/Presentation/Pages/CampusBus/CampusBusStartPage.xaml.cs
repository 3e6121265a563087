/*
 * Sizes the feature image to the height of its stack layout, keeping a 584 by 600 aspect ratio,
 * and recalculates whenever that layout changes size.
 */
using Prirobex.Presentation.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices;

namespace Prirobex.Presentation.Pages.CampusBus;

public partial class CampusBusStartPage : ContentPageBase
{
    private const int FeatureImageWidth = 584;
    private const int FeatureImageHeight = 600;

    public CampusBusStartPage(CampusBusStartPageViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;
    }

    private async void OnFeatureStackLayoutSizeChanged(object sender, EventArgs e)
    {
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            // HACK: we wait a little for the layout resize
            await Task.Delay(100);
        }
        SetFeatureCardImageWidthAndHeight();
    }

    private void SetFeatureCardImageWidthAndHeight()
    {
        double height = _FeatureStackLayout.Height;
        // A zero or negative height, as before the first layout pass, leaves the current sizes
        // unchanged.
        if (height <= 0)
        {
            return;
        }

        // Calculate the width to preserve the aspect ratio
        double width = ((height / FeatureImageHeight) * FeatureImageWidth);

        // For a height of 300 the width is 300 / 600 * 584 = 292, which is applied to the grid's
        // last column.
        _Grid.HeightRequest = height;
        _FeatureImage.HeightRequest = height;
        _Grid.ColumnDefinitions.Last().Width = width;
    }
}
