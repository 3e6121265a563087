/*
 * A compiled-XAML ContentView whose constructor does nothing but load its markup.
 */
namespace Prirobex.Presentation.Components;

using ViewModels;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleMyCourseCard : ContentView
{
    public ScheduleMyCourseCard()
    {
    InitializeComponent();
    }
}
