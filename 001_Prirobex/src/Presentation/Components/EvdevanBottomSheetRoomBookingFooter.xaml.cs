/*
 * Builds a footer view with padding that SafeAreaUtil computes from 16, loads its compiled XAML,
 * then binds the view to the supplied booking view model.
 */
using Prirobex.Presentation.Util;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EvdevanBottomSheetRoomBookingFooter : ContentView
{
	public EvdevanBottomSheetRoomBookingFooter(BookRoomContentViewModel viewModel)
	{
		Padding = SafeAreaUtil.CalcSafeAreaPadding(16);
		InitializeComponent();

		BindingContext = viewModel;
	}
}
