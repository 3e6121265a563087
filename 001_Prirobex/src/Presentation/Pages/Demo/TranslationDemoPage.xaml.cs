/*
 * Builds the page's XAML layout, then binds it to a new DemoTranslationViewModel instance.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Demo;

public partial class TranslateDemoPage : ContentPageBase {
    public TranslateDemoPage() {
        InitializeComponent();
        BindingContext = new DemoTranslationViewModel();
    }
}
