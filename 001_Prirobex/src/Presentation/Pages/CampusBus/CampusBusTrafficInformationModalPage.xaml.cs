/*
 * Modal XAML page that builds its components, then binds them to a constructor-supplied view
 * model.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.CampusBus;

public partial class CampusBusTrafficInformationModalPage : ContentPageBase
{
    public CampusBusTrafficInformationModalPage(
        CampusBusTrafficInformationPageViewModel viewModel)
    {
        InitializeComponent();

        // Assigned after InitializeComponent so the XAML-declared bindings resolve against this
        // view model.
        BindingContext = viewModel;
    }
}
