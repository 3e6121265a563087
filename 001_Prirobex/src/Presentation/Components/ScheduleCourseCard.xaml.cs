/*
 * Card view with no logic beyond loading its XAML layout.
 */
namespace Prirobex.Presentation.Components;

public partial class ScheduleCourseCard : ContentView
{
    public ScheduleCourseCard()
    {
        InitializeComponent();
    }
}
