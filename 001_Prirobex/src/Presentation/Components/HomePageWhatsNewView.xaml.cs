/*
 * Code-behind for a content view whose layout is defined in compiled XAML.
 */
using Prirobex.Presentation;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HomePageWhatsNewView : ContentView
{
	public HomePageWhatsNewView()
	{
		// Loads the XAML markup; without this call the view shows no content.
		InitializeComponent();
	}
}
