/*
 * Defines the data a card header shows, a title plus a sequence of subtitle lines, and a content
 * view that exposes that data, an optional icon and an icon colour as one-way bindable properties.
 * Each CLR property reads or writes its BindableProperty through GetValue and SetValue, so
 * bindings and direct sets share one stored value.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using static Prirobex.Presentation.PrirobexColors;

namespace Prirobex.Presentation.Components;

public class CardHeaderData
{
    public string Title { get; set; } 

    public IEnumerable<string> SubTitle { get; set; }
}

public partial class CardHeader : ContentView
{
    /// <summary>
    /// The default is null, so Data stays null until it is bound or set.
    /// </summary>
    public static readonly BindableProperty DataProperty = BindableProperty.Create(
        "Data",
        typeof(CardHeaderData),
        typeof(CardHeader),
        default,
        defaultBindingMode: BindingMode.OneWay);

    public CardHeaderData? Data
    {
        get => (CardHeaderData?)GetValue(DataProperty);
        set => SetValue(DataProperty, value);
    }

    /// <summary>
    /// Registered with a nullable enum type, so an unset icon reads back as null.
    /// </summary>
    public static readonly BindableProperty IconProperty = BindableProperty.Create(
        "Icon",
        typeof(EvdevanIcon?),
        typeof(CardHeader),
        default,
        defaultBindingMode: BindingMode.OneWay);

    public EvdevanIcon? Icon
    {
        get => (EvdevanIcon?)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }
    
    /// <summary>
    /// Defaults to EvdevanBlue20 when no colour is set, so the icon circle always has a fill.
    /// </summary>
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(
        "IconColor",
        typeof(Color),
        typeof(CardHeader),
        EvdevanBlue20,
        defaultBindingMode: BindingMode.OneWay);

    public Color IconColor
    {
        get => (Color)GetValue(IconColorProperty);
        set => SetValue(IconColorProperty, value);
    }
    
    
    public CardHeader()
    {
        // Builds the child elements declared in the matching XAML.
        InitializeComponent();
    }
}
