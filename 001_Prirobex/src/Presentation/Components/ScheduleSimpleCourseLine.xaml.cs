/*
 * Code-behind for a MAUI content view whose layout comes entirely from its paired XAML markup.
 */
using Prirobex.I18n;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Converters;

namespace Prirobex.Presentation.Components;
public partial class ScheduleSimpleCourseLine : ContentView
{
    public ScheduleSimpleCourseLine()
    {
        // Builds the XAML-declared elements; named children stay null until this runs.
        InitializeComponent();
    }
}
