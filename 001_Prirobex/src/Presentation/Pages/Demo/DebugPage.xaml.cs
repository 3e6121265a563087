/*
 * Debug page whose button raises an IndexOutOfRangeException by reading index 0 of an empty array.
 */
namespace Prirobex.Presentation.Pages.Demo;

public partial class DebugPage : ContentPage
{
    public DebugPage()
    {
        InitializeComponent();
    }
    
    private void CrashButton_Clicked(object sender, EventArgs e)
    {
        // ReSharper disable once UnusedVariable
        var goingToCrash = Array.Empty<string>()[0];
    }
}
