/*
 * Code-behind for a XAML-defined ContentView; it only loads its markup through
 * InitializeComponent.
 */
namespace Prirobex.Presentation.Components;

public partial class ScheduleIosSearchCourseCard : ContentView
{
    public ScheduleIosSearchCourseCard()
    {
        InitializeComponent();
    }
}
