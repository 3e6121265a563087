/*
 * Replaces the page content with a ColorsContentView once the page appears, so later appearances
 * leave the existing view in place.
 */
using Prirobex.Extensions;

namespace Prirobex.Presentation.Pages.Demo;

public partial class ColorsPage : ContentPage
{
    public ColorsPage()
    {
        InitializeComponent();


    }
    protected override void OnAppearing()
    {
        base.OnAppearing();

        if (Content is not ColorsContentView)
        {
            // The continuation runs off the UI thread, so the content swap goes through
            // Dispatcher.
            Task.Delay(100).ContinueWith(_ =>
            { // specify this to avoid a crash in Android
                Dispatcher.Dispatch(() =>
                {
                    Content = new ColorsContentView();
                });
            }).Forget();
        }
    }
}
