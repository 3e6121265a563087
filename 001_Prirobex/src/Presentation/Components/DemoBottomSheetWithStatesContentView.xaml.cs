using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class DemoBottomSheetWithStatesContentView : EvdevanBottomSheetContentViewBase
{
    public DemoBottomSheetWithStatesContentView(DemoBottomSheetWithStatesViewModel viewModel)
    {
        InitializeComponent();

        // Set after InitializeComponent so the compiled bindings resolve against the view model's
        // State and its state commands.
        BindingContext = viewModel;
    }
}
