/*
 * Code-behind for a compact schedule card that loads its markup and exposes its binding context as
 * an event view model.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Xaml;
using System.CodeDom.Compiler;
using static Prirobex.Presentation.ViewModels.ScheduleEventViewModel;

namespace Prirobex.Presentation.Components.Schedule;

public partial class ScheduleEventCompactCard : ContentView
{
    /// <summary>
    /// Returns null when the binding context is unset or another type, because the as cast does not
    /// throw.
    /// </summary>
    public ScheduleEventViewModel ViewModel => BindingContext as ScheduleEventViewModel;

    public ScheduleEventCompactCard()
    {
        InitializeComponent();
    }
}
