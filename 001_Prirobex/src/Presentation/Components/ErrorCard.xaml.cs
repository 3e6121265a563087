/*
 * A reusable content view that exposes two bindable properties, an error message view model and a
 * refresh command, so a parent page can bind them onto the card.
 */
using System.Windows.Input;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class ErrorCard : ContentView
{
    /// <summary>
    /// Registered with no default value, so ErrorMessage reads null until a binding or the setter
    /// supplies one.
    /// </summary>
    public static readonly BindableProperty ErrorMessageProperty =
        BindableProperty.Create(
            nameof(ErrorMessage),
            typeof(ErrorUserMessageViewModel),
            typeof(ErrorCard));

    public static readonly BindableProperty RefreshCommandProperty =
        BindableProperty.Create(
            nameof(RefreshCommand),
            typeof(ICommand),
            typeof(ErrorCard));

    public ErrorCard()
    {
        InitializeComponent();
    }

    public ErrorUserMessageViewModel? ErrorMessage
    {
        // Both wrappers store their values in the bindable property system rather than in fields,
        // so bindings stay in sync with them.
        get => (ErrorUserMessageViewModel?)GetValue(ErrorMessageProperty);
        set => SetValue(ErrorMessageProperty, value);
    }

    public ICommand? RefreshCommand
    {
        get => (ICommand?)GetValue(RefreshCommandProperty);
        set => SetValue(RefreshCommandProperty, value);
    }
}
