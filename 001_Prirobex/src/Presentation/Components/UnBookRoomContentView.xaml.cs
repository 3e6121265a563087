/*
 * Shows a compiled XAML layout whose bindings read from the view model passed to the constructor.
 */
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UnBookRoomContentView : ContentView
{

    public UnBookRoomContentView(UnBookRoomBottomSheetViewModel viewModel)
    {
        InitializeComponent();

        // Assigned after InitializeComponent so the XAML-built child elements inherit this binding
        // context.
        BindingContext = viewModel;
    }
}
