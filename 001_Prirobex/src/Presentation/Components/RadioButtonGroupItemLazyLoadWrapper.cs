/*
 * Defers building the view until Init is called, then picks an expander view when the bound view
 * model has sub-items and a plain item view otherwise, passing along the same binding context.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public class RadioButtonGroupItemLazyLoadWrapper : ContentView
{
    /// <summary>
    /// Read only when Init runs, so later changes don't reach an already built expander.
    /// </summary>
    public static readonly BindableProperty SelectAllLabelProperty = BindableProperty.Create(nameof(SelectAllLabel), typeof(string), typeof(RadioButtonGroupItemLazyLoadWrapper));

    public string SelectAllLabel
    {
        get => (string)GetValue(SelectAllLabelProperty);
        set => SetValue(SelectAllLabelProperty, value);
    }

    public void Init()
    {
        // A null or other binding context leaves Content unchanged.
        if (BindingContext is IRadioButtonGroupItemViewModel vm)
        {
            if (vm.SubItems.Count > 0)
            {
                Content = new RadioButtonGroupExpanderItem
                {
                    BindingContext = BindingContext,
                    SelectAllLabel = I18n.I18N.FromSingleString(SelectAllLabel)
                };
            }
            else
            {
                Content = new RadioButtonGroupItem
                {
                    BindingContext = BindingContext
                };
            }
        }
    }
}
