/*
 * Builds a bottom-sheet content view from its XAML markup and binds it to the loading view model
 * passed to the constructor.
 */
namespace Prirobex.Presentation.Components;

using Prirobex.Presentation.ViewModels;

public partial class DemoBottomSheetContentLoadingContent : EvdevanBottomSheetContentViewBase
{
    public DemoBottomSheetContentLoadingContent(DemoBottomSheetContentLoadingViewModel vm)
    {
        this.InitializeComponent();
        this.BindingContext = vm;
    }
}
