/*
 * Code-behind for a content view whose constructor only loads its XAML-declared layout.
 */
using Prirobex.Presentation.Components;

namespace Prirobex.Presentation.Pages.Demo;

public partial class TextStyleContentView : ContentView
{
	public TextStyleContentView()
	{
		InitializeComponent();
	}
}
