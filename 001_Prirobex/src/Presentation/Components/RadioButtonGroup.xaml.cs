/*
 * A MAUI content view that shows a group of radio-button items, with its view model, group name
 * and select-all label held as bindable properties. InitAsync runs once: after short delays it
 * initializes each lazy-load wrapper placed as the first child of a layout inside ItemsLayout,
 * then animates the view's opacity to 1 over 60 ms. When ItemsLayout changes size, the nearest
 * enclosing ScrollView is asked to measure again.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls.Shapes;

namespace Prirobex.Presentation.Components;

public partial class RadioButtonGroup : ContentView
{
    public static readonly BindableProperty ViewModelProperty = BindableProperty.Create(
        nameof(ViewModel),
        typeof(IRadioButtonGroupViewModel),
        typeof(RadioButtonGroup));

    public static readonly BindableProperty GroupNameProperty = BindableProperty.Create(
        nameof(GroupName),
        typeof(string),
        typeof(RadioButtonGroup));

    public static readonly BindableProperty SelectAllLabelProperty = BindableProperty.Create(
        nameof(SelectAllLabel),
        typeof(string),
        typeof(RadioButtonGroup));

    private bool _initialized;

    public IRadioButtonGroupViewModel ViewModel
    {
        get => (IRadioButtonGroupViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public string GroupName
    {
        get => (string)GetValue(GroupNameProperty);
        set => SetValue(GroupNameProperty, value);
    }

    public string SelectAllLabel
    {
        get => (string)GetValue(SelectAllLabelProperty);
        set => SetValue(SelectAllLabelProperty, value);
    }

    public RadioButtonGroup()
    {
        InitializeComponent();
    }

    public async Task InitAsync()
    {
        if (_initialized)
        {
            return;
        }

        // The flag is set before the first await, so a second call made during the delays returns
        // at once and does not initialize the wrappers twice.
        _initialized = true;

        await Task.Delay(100);

        // Initialize child elements of the ItemsLayout which contains RadioButtonGroupItemLazyLoadWrapper elements.
        foreach (var stackLayout in ItemsLayout.Children.OfType<Layout>())
        {
            var firstChild = stackLayout.Children.FirstOrDefault();
            // Only the first child of each layout is checked, so a layout whose first child is any
            // other element is skipped.
            if (firstChild is RadioButtonGroupItemLazyLoadWrapper lazyLoadWrapper)
            {
                lazyLoadWrapper.Init();
            }
        }

        await Task.Delay(100);

        await this.FadeTo(1, 60, Easing.CubicIn);
    }

    private void ItemsLayout_OnSizeChanged(object sender, EventArgs e)
    {
        // Walks up the parent chain and stops at the first ScrollView it finds; if there is none,
        // nothing happens.
        for (Element parent = this; parent != null; parent = parent.Parent)
        {
            if (parent is ScrollView scrollView)
            {
                ((IView)scrollView).InvalidateMeasure();
                break;
            }
        }
    }
}
