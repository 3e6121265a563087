/*
 * Code-behind for a day header that wraps a date in a view model and stores it both in a bindable
 * property and as the binding context.
 */
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using System.CodeDom.Compiler;

namespace Prirobex.Presentation.Components.Schedule;

public partial class ScheduleEventDayHeader : ContentView
{
    public static readonly BindableProperty ViewModelProperty = BindableProperty.Create(nameof(ViewModel), typeof(DateOnlyViewModel), typeof(ScheduleEventDayHeader));

    public DateOnlyViewModel? ViewModel
    {
        get => (DateOnlyViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Wraps the raw date and chains to the view-model constructor, so both constructors set up the
    /// header the same way.
    /// </summary>
    public ScheduleEventDayHeader(DateOnly dateOnly) : this(new DateOnlyViewModel(dateOnly))
    {
    }

    public ScheduleEventDayHeader(DateOnlyViewModel viewModel)
    {
        InitializeComponent();
        ViewModel = viewModel;
        BindingContext = viewModel;
    }
}
