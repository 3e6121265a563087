/*
 * Code-behind for a MAUI card view that adds one bindable flag, ShowSelectedGroups, and builds its
 * content from the paired XAML when constructed.
 */
using Prirobex.Backend;
using Prirobex.Data;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls.Shapes;

namespace Prirobex.Presentation.Components;

public partial class ScheduleGroupCard : ContentView
{
    /// <summary>
    /// The CLR property reads and writes through this registered property, so XAML bindings and
    /// styles can set it.
    /// </summary>
    public static readonly BindableProperty ShowSelectedGroupsProperty = BindableProperty.Create(
      nameof(ShowSelectedGroups),
      typeof(bool), typeof(ScheduleGroupCard));
    public bool ShowSelectedGroups
    {
        get => (bool)GetValue(ShowSelectedGroupsProperty);
        set => SetValue(ShowSelectedGroupsProperty, value);
    }

    public ScheduleGroupCard()
    {
        InitializeComponent();
    }
}
