/*
 * A StackLayout component whose child views are declared in its paired XAML markup.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class ScheduleCourseCardGroupCodeList : StackLayout
{
    public ScheduleCourseCardGroupCodeList()
    {
        // Without this call, the children declared in XAML are never created.
        InitializeComponent();
    }
}
