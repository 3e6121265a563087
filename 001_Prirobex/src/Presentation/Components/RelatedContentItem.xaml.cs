/*
 * Code-behind for a content view whose layout comes from compiled XAML.
 */
namespace Prirobex.Presentation.Components;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RelatedContentItem : ContentView
{
	public RelatedContentItem()
	{
		// Builds the markup-declared children; without this the view stays empty.
		InitializeComponent();
	}
}
