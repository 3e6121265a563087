/*
 * Builds the page's content view about 100 ms after the page appears, instead of in the
 * constructor.
 */
using Prirobex.Extensions;

namespace Prirobex.Presentation.Pages.Demo;

public partial class TextStylePage : ContentPage
{
    public TextStylePage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Attach the <see cref="TextStyleContentView"/> to the page when it appears
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Later appearances keep the view already in place.
        if (Content is not TextStyleContentView)
        {
            Task.Delay(100).ContinueWith(_ =>
                {
                    // The continuation may run off the UI thread, so the assignment is dispatched
                    // back to it.
                    Dispatcher.Dispatch(() =>
                    {
                        Content = new TextStyleContentView();
                    });
                })
                .Forget();
        }
    }
}
