/*
 * Compiled-XAML ContentView code-behind; its constructor just builds the markup-defined layout
 * through InitializeComponent.
 */
namespace Prirobex.Presentation.Components;

using ViewModels;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleIosSearchGroupCard : ContentView
{
    public ScheduleIosSearchGroupCard()
    {
    InitializeComponent();
    }
}
