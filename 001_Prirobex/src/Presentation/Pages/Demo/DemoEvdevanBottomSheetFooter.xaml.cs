/*
 * Footer view for a demo bottom sheet, padded for the device's safe area and bound to the view
 * model it is given.
 */
using Prirobex.Presentation.ViewModels;
using Prirobex.Presentation.Util;

namespace Prirobex.Presentation.Pages.Demo;

public partial class DemoEvdevanBottomSheetFooter
{
    public DemoEvdevanBottomSheetFooter(DemoBottomSheetWithStatesViewModel viewModel)
    {
        Padding = SafeAreaUtil.CalcSafeAreaPadding(16);
        InitializeComponent();
        BindingContext = viewModel;
    }
}
