/*
 * Code-behind that only loads this content view's XAML-defined layout.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class RoomBookingDayTimeFilterContentView : ContentView
{
	public RoomBookingDayTimeFilterContentView()
	{
		InitializeComponent();
	}
}
