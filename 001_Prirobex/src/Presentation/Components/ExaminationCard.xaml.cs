/*
 * Shows one examination in a MAUI content view: setting the Examination bindable property makes
 * that view model the card's binding context. The card also exposes a command that uses Shell to
 * open the details page for the event id of the card's first item.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels;
using System.Windows.Input;

namespace Prirobex.Presentation.Components;

public partial class ExaminationCard : ContentView
{
    public ExaminationCard()
    {
        InitializeComponent();
    }

    public ExaminationCardViewModel Examination
    {
        get => (ExaminationCardViewModel)GetValue(ExaminationProperty);
        set => SetValue(ExaminationProperty, value);
    }

    /// <summary>
    /// Each read of this property builds a new command instance. The command does nothing when the
    /// card, its FirstItem or the EventId is null.
    /// </summary>
    public ICommand GoToDetailsPageCommand => new AsyncRelayCommand<ExaminationCardViewModel>(GoToDetailsPageAsync);

    static async Task GoToDetailsPageAsync(ExaminationCardViewModel card)
    {
        if (card?.FirstItem?.EventId is { } id)
        {
            await Microsoft.Maui.Controls.Shell.Current.GoToExaminationDetailsPageAsync(id);
        }
    }

    public static readonly BindableProperty ExaminationProperty =
      BindableProperty.Create(
        nameof(Examination),
        typeof(ExaminationCardViewModel),
        typeof(ExaminationCard),
        default,
        BindingMode.OneWay,
        propertyChanged: ExaminationPropertyChanged
      );

    /// <summary>
    /// Only a non-null ExaminationCardViewModel replaces BindingContext. Setting Examination to
    /// null keeps the previous context.
    /// </summary>
    static void ExaminationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is ExaminationCard examinationCard &&
            newValue is ExaminationCardViewModel viewModel)
        {
            examinationCard.BindingContext = viewModel;
        }
    }
}
