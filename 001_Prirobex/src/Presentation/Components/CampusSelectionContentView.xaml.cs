using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class CampusSelectionContentView : EvdevanBottomSheetContentViewBase
{
    public CampusSelectionContentView(CampusSelectionContentViewModel viewModel)
    {
        InitializeComponent();

        // Set after InitializeComponent so the compiled bindings resolve against this view model;
        // picking a campus writes SelectedCampus, which enables the footer's save button.
        BindingContext = viewModel;
    }
}
