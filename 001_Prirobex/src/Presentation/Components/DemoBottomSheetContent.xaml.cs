/*
 * Bottom-sheet content view whose XAML bindings resolve against the constructor's view model.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class DemoBottomSheetContent : ContentView
{
    public DemoBottomSheetContent(DemoBottomSheetViewModel vm)
	{
		InitializeComponent();
		// Set after InitializeComponent, once the XAML elements exist.
		BindingContext = vm;
	}
}
