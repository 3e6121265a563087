/*
 * Code-behind for a Border whose visible content is declared in its paired XAML markup.
 */
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Prirobex.I18n;

namespace Prirobex.Presentation.Components;

public partial class ScheduleCourseCardNoBookingsWarning : Border
{
    public ScheduleCourseCardNoBookingsWarning()
    {
        // Builds the XAML-declared children; without this call the border shows no content.
        InitializeComponent();
    }
}
