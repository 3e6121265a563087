using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BookRoomContentView : BottomSheetContentViewBase
{
    public BookRoomContentView(BookRoomContentViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();

        // Set after InitializeComponent; compiled bindings in the XAML resolve against this view
        // model's State, times and commands.
        BindingContext = viewModel;
    }
}
