/*
 * Ties the examinations search page to an injected view model, exposed as a property and as the
 * binding context.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Examinations;

public partial class ExaminationsSearchPage : ContentPageBase
{
    public ExaminationsSearchPagePageViewModel ViewModel { get; }

    public ExaminationsSearchPage(ExaminationsSearchPagePageViewModel viewModel)
    {
        ViewModel = viewModel;
        InitializeComponent();
        // Set after InitializeComponent, so the page's XAML bindings resolve against this view
        // model.
        BindingContext = viewModel;
    }
}
