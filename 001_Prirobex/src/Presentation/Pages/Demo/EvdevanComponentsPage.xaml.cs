using Prirobex.Extensions;

namespace Prirobex.Presentation.Pages.Demo;

public partial class EvdevanComponentsPage : ContentPage
{
    public EvdevanComponentsPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Attach the <see cref="EvdevanComponentsContentView"/> to the page when it appears
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Built once; later appearances reuse it.
        if (Content is not EvdevanComponentsContentView)
        {
            Task.Delay(100).ContinueWith(_ =>
                {
                    // The continuation runs off the UI thread, so Content is set through the
                    // page's dispatcher.
                    Dispatcher.Dispatch(() =>
                    {
                        Content = new EvdevanComponentsContentView();
                    });
                })
                .Forget();
        }
    }
}
