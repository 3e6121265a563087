/*
 * Constructs a MAUI content view whose layout comes from compiled XAML.
 */
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Pages.Demo;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ColorsContentView : ContentView
{
	public ColorsContentView()
	{
		// Without this call the XAML-declared controls are never created.
		InitializeComponent();
	}
}
