using System.Windows.Input;

namespace Prirobex.Presentation.Components;

/// <summary>
/// A Border around any content that can be tapped like a button: a tap raises Clicked and runs
/// Command with CommandParameter. Like a button it is disabled while the command can't execute, and
/// it shows the "Pressed" visual state during the tap.
/// </summary>
public class Pressable : Border
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Pressable),
        propertyChanged: (bindable, oldValue, newValue) => ((Pressable)bindable).OnCommandChanged((ICommand?)oldValue, (ICommand?)newValue));

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Pressable),
        propertyChanged: (bindable, _, _) => ((Pressable)bindable).RefreshIsEnabledProperty());

    public event EventHandler? Clicked;

    public Pressable()
    {
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, _) => OnTapped();
        GestureRecognizers.Add(tap);
    }

    public ICommand? Command
    {
        get => (ICommand?)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    protected override bool IsEnabledCore => base.IsEnabledCore && (Command?.CanExecute(CommandParameter) ?? true);

    private void OnTapped()
    {
        if (!IsEnabled)
        {
            return;
        }

        VisualStateManager.GoToState(this, "Pressed");
        Clicked?.Invoke(this, EventArgs.Empty);
        if (Command?.CanExecute(CommandParameter) == true)
        {
            Command.Execute(CommandParameter);
        }

        VisualStateManager.GoToState(this, "Normal");
    }

    private void OnCommandChanged(ICommand? oldCommand, ICommand? newCommand)
    {
        if (oldCommand != null)
        {
            oldCommand.CanExecuteChanged -= OnCanExecuteChanged;
        }

        if (newCommand != null)
        {
            newCommand.CanExecuteChanged += OnCanExecuteChanged;
        }

        RefreshIsEnabledProperty();
    }

    private void OnCanExecuteChanged(object? sender, EventArgs e) => RefreshIsEnabledProperty();
}
