/*
 * Content view whose Items bindable property carries a collection of label-value item view models
 * that bindings can read and write.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Handlers.Items;
using Microsoft.Maui.Controls.Shapes;

namespace Prirobex.Presentation.Components;

public partial class LabelValueList : ContentView
{
    /// <summary>
    /// The default is an empty array, so Items is not null until something sets null. TwoWay also
    /// pushes values set on the control back to the bound source.
    /// </summary>
    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameof(Items), typeof(IEnumerable<ILabelValueListItemViewModel>), typeof(LabelValueList), Array.Empty<ILabelValueListItemViewModel>(), BindingMode.TwoWay);
    
    public IEnumerable<ILabelValueListItemViewModel> Items
    {
        get => (IEnumerable<ILabelValueListItemViewModel>)GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }
    
    public LabelValueList()
    {
        InitializeComponent();
    }
}
