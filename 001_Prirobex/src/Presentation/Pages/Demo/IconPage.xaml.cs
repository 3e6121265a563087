using Prirobex.Extensions;

namespace Prirobex.Presentation.Pages.Demo;

public partial class IconPage : ContentPage
{
    public IconPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Attach the <see cref="IconContentView"/> to the page when it appears
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Built once; later appearances reuse it.
        if (Content is not IconContentView)
        {
            Task.Delay(100).ContinueWith(_ =>
                {
                    // The continuation runs off the UI thread, so Content is set through the
                    // page's dispatcher.
                    Dispatcher.Dispatch(() =>
                    {
                        Content = new IconContentView();
                    });
                })
                .Forget();
        }
    }
}
