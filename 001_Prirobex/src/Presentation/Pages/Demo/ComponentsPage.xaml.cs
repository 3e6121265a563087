/*
 * Shows the page's XAML content first, then swaps in a ComponentsContentView about 100 ms later,
 * assigning Content on the UI thread through the Dispatcher.
 */
using Prirobex.Extensions;
using Prirobex.Presentation.Components;

namespace Prirobex.Presentation.Pages.Demo;

public partial class ComponentsPage : ContentPage
{
    public ComponentsPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        
        // Once the view is in place, later appearances skip the delay and keep the existing
        // instance.
        if (Content is not ComponentsContentView)
        {
            Task.Delay(100).ContinueWith(_ =>
            {
                Dispatcher.Dispatch(() =>
                {
                    Content = new ComponentsContentView();
                });
            }).Forget();

        }
    }
}
