/*
 * Displays a tappable field with bindable Icon, Label, Value and OpenCommand properties. When
 * OpenCommand is assigned, the view moves its CanExecuteChanged subscription from the old command
 * to the new one. Each change then sets the visual state from CanExecute. A tap runs the command
 * only when it can execute.
 */
using CommunityToolkit.Maui.Core.Extensions;
using System.Windows.Input;

namespace Prirobex.Presentation.Components;

public partial class Field : ContentView
{
    public static readonly BindableProperty IconProperty
        = BindableProperty.Create(nameof(Icon), typeof(EvdevanIcon?), typeof(Field), null, propertyChanged: null);
    public static readonly BindableProperty LabelProperty
   = BindableProperty.Create(nameof(Label), typeof(string), typeof(Field), null, propertyChanged: null);

    public static readonly BindableProperty ValueProperty
        = BindableProperty.Create(nameof(Value), typeof(string), typeof(Field), null, propertyChanged: null);


    public static readonly BindableProperty OpenCommandProperty = BindableProperty.Create(
        nameof(OpenCommand),
        typeof(ICommand),
        typeof(Field),
        null,
        propertyChanged: OpenCommandPropertyChanged
    );

    /// <summary>
    /// Unsubscribing the old command stops a replaced command from still calling into this view.
    /// Only the command currently bound then drives the visual state.
    /// </summary>
    private static void OpenCommandPropertyChanged(
        BindableObject bindable,
        object oldValue,
        object newValue)
    {
        if (oldValue == newValue)
            return;

        var element = (Field)bindable;

        if (oldValue is ICommand oldCommand)
            oldCommand.CanExecuteChanged -= element.CommandOnCanExecuteChanged;

        if (newValue is ICommand newCommand)
            newCommand.CanExecuteChanged += element.CommandOnCanExecuteChanged;
    }


    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public string Value
    {
        get => (string)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public EvdevanIcon? Icon
    {
        get => (EvdevanIcon?)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public ICommand OpenCommand
    {
        get => (ICommand)GetValue(OpenCommandProperty);
        set => SetValue(OpenCommandProperty, value);
    }

    public Field()
    {
        InitializeComponent();
    }

    public void CommandOnCanExecuteChanged(object o, EventArgs eventArgs)
    {
        // A null command counts as executable and gives "Normal". For example, CanExecute
        // returning false gives "Open".
        var on = OpenCommand?.CanExecute(null) ?? true;
        VisualStateManager.GoToState(this, on ? "Normal" : "Open");
    }

    void TapGestureRecognizer_OnTapped(System.Object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        // A tap with no command, or with one whose CanExecute is false, does nothing.
        if (OpenCommand != null && OpenCommand.CanExecute(null))
            OpenCommand.Execute(null);
    }
}
