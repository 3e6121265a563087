/*
 * Code-behind for a MAUI view whose layout is defined in paired XAML.
 */
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.Components;

public partial class ScheduleGroupDetailsPageCourseItem : ContentView
{
	public ScheduleGroupDetailsPageCourseItem()
	{
		// Builds the XAML-declared controls; named elements stay null until this runs.
		InitializeComponent();
	}
}
