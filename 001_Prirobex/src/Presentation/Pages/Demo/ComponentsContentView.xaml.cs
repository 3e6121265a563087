namespace Prirobex.Presentation.Pages.Demo;

public partial class ComponentsContentView : ContentView
{
	/// <summary>
	/// Controls are declared in the XAML; this constructor only builds them.
	/// </summary>
	public ComponentsContentView()
	{
		// Must run first, or the named picker field stays null.
		InitializeComponent();
	}
}
