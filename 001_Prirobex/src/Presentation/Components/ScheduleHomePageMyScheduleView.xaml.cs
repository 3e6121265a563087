using Prirobex.I18n;
using Prirobex.Presentation.ViewModels;

using Microsoft.Maui.Layouts;

namespace Prirobex.Presentation.Components;

/// <summary>
/// Schedule View for HomePage
/// </summary>
public partial class ScheduleHomePageMyScheduleView : ContentView
{
	/// <summary>
	/// Initializes a new instance of the <see cref="ScheduleHomePageMyScheduleView"/> class.
	/// </summary>
	public ScheduleHomePageMyScheduleView()
	{
		// Loads the XAML, whose compiled bindings expect a HomePageViewModel as BindingContext;
		// this constructor never sets one.
		InitializeComponent();
	}
}
