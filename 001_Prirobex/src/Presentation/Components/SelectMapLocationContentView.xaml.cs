using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

/// <summary>
/// Bottom sheet content listing the rooms that have a map; the chosen one becomes the view
/// model's SelectedLocation.
/// </summary>
public partial class SelectMapLocationContentView : EvdevanBottomSheetContentViewBase
{
    public SelectMapLocationContentView(SelectMapLocationContentViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
