/*
 * Builds the modal page from its XAML and binds it to the view model passed to its constructor.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.CampusBus;

public partial class CampusBusTimeTableModalPage : ContentPageBase
{
    public CampusBusTimeTableModalPage(CampusBusTimeTableModalPageViewModel modalPageViewModel)
    {
        InitializeComponent();

        BindingContext = modalPageViewModel;
    }
}
