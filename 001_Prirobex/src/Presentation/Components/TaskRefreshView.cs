using System.ComponentModel;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

/// <summary>
/// A pull-to-refresh around a page whose data comes from a NotifyTaskCompletion: pulling runs the
/// task again, and the refresh indicator stays until that run has finished.
/// </summary>
public class TaskRefreshView : RefreshView
{
    public static readonly BindableProperty TaskProperty = BindableProperty.Create(nameof(Task), typeof(NotifyTaskCompletion), typeof(TaskRefreshView),
        propertyChanged: (bindable, oldValue, newValue) => ((TaskRefreshView)bindable).OnTaskChanged((NotifyTaskCompletion?)oldValue, (NotifyTaskCompletion?)newValue));

    /// <summary>
    /// Only iOS lays the refresh control over the content's top margin; other platforms ignore it.
    /// </summary>
    public static readonly BindableProperty ApplyIosMarginFixProperty = BindableProperty.Create(nameof(ApplyIosMarginFix), typeof(bool), typeof(TaskRefreshView), false);

    public TaskRefreshView()
    {
        Command = new Command(Refresh);
    }

    public NotifyTaskCompletion? Task
    {
        get => (NotifyTaskCompletion?)GetValue(TaskProperty);
        set => SetValue(TaskProperty, value);
    }

    public bool ApplyIosMarginFix
    {
        get => (bool)GetValue(ApplyIosMarginFixProperty);
        set => SetValue(ApplyIosMarginFixProperty, value);
    }

    private void Refresh()
    {
        Task?.Refresh();
        UpdateIsRefreshing();
    }

    private void OnTaskChanged(NotifyTaskCompletion? oldValue, NotifyTaskCompletion? newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= OnTaskPropertyChanged;
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += OnTaskPropertyChanged;
        }

        UpdateIsRefreshing();
    }

    private void OnTaskPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(NotifyTaskCompletion.IsNotCompleted))
        {
            UpdateIsRefreshing();
        }
    }

    /// <summary>
    /// The indicator only goes off here; it comes on when the user pulls.
    /// </summary>
    private void UpdateIsRefreshing()
    {
        if (IsRefreshing && Task?.IsNotCompleted != true)
        {
            IsRefreshing = false;
        }
    }
}
