/*
 * A card view that exposes a bindable Examination property and, whenever it is given an
 * examination view model, makes that model the binding context of its XAML content.
 */
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExaminationCardWithMultipleLocalitiesInRegisterBottomSheet : ContentView
{
    /// <summary>
    /// Registered with a change callback, so setting Examination from code or a binding pushes the
    /// new value into BindingContext.
    /// </summary>
    public static readonly BindableProperty ExaminationProperty = BindableProperty.Create(nameof(Examination),
        typeof(ExaminationCardViewModel), typeof(ExaminationCardWithMultipleLocalitiesInRegisterBottomSheet),
        propertyChanging: null,
        propertyChanged: ExaminationPropertyChanged);
    public ExaminationCardViewModel Examination
    {
        get => (ExaminationCardViewModel)GetValue(ExaminationProperty);
        set => SetValue(ExaminationProperty, value);
    }

    public ExaminationCardWithMultipleLocalitiesInRegisterBottomSheet()
    {
        InitializeComponent();
    }

    private static void ExaminationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is ExaminationCardWithMultipleLocalitiesInRegisterBottomSheet view)
        {
            // A null or non-matching value falls through, so the previous view model stays as
            // BindingContext.
            if (newValue is ExaminationCardViewModel examination)
            {
                view.BindingContext = examination;
            }
        }
    }
}
