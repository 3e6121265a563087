/*
 * Loads the page markup, then binds a new view model.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages;

public partial class MorePage : ContentPage
{
    public MorePage()
    {
        InitializeComponent();

        // Each page instance gets its own view model.
        BindingContext = new MorePageViewModel();
    }
}
