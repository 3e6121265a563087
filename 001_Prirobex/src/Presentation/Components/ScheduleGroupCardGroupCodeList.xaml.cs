/*
 * Code-behind for a StackLayout whose children come from its paired XAML.
 */
using Prirobex.Backend;

namespace Prirobex.Presentation.Components;

public partial class ScheduleGroupCardGroupCodeList : StackLayout
{
    public ScheduleGroupCardGroupCodeList()
    {
        InitializeComponent();
    }
}
