/*
 * Shows a loading or error state for a bound NotifyTaskCompletion, and hides itself while an
 * enclosing RefreshView is refreshing. Setting Task moves the PropertyChanged subscription from
 * the old task to the new one. If the new task has already faulted, ErrorMessage is built from its
 * exception. Later changes to the task's Exception, IsNotCompleted or IsFaulted update the message
 * or recompute visibility. A change of binding context looks up the parent chain for the nearest
 * RefreshView and watches its IsRefreshing.
 */
namespace Prirobex.Presentation.Components;

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

using CommunityToolkit.Mvvm.Input;

using Prirobex.Presentation.ViewModels;
using Prirobex.Util;

public partial class LoadingAndErrorIndicator
{
    /// <summary>
    /// The static callback passes each change to the instance; a value that is not a
    /// NotifyTaskCompletion arrives as null through the as-casts.
    /// </summary>
    public static BindableProperty TaskProperty = BindableProperty.Create(nameof(Task), typeof(NotifyTaskCompletion), typeof(LoadingAndErrorIndicator), null, propertyChanged: (bindable, oldValue, newValue) => ((LoadingAndErrorIndicator)bindable).OnTaskPropertyChanged(oldValue as NotifyTaskCompletion, newValue as NotifyTaskCompletion));

    private ErrorUserMessageViewModel _errorMessage = default!;
    private RefreshView? _refreshView;

    /// <summary>
    /// Each read of this property creates a new RelayCommand.
    /// </summary>
    public ICommand RetryCommand => new RelayCommand(Retry);

    [SuppressMessage("Usage", "CA1416:The version checks are not needed in this case since this is a MAUI project, which doesn't target other platforms than Android, iOS, MacCatalyst and Windows.")]
    public LoadingAndErrorIndicator()
    {
        InitializeComponent();
    }

    public NotifyTaskCompletion Task
    {
        get => (NotifyTaskCompletion)GetValue(TaskProperty);
        set => SetValue(TaskProperty, value);
    }

    public ErrorUserMessageViewModel ErrorMessage
    {
        get => _errorMessage;
        set
        {
            // Returning early on an equal value avoids raising PropertyChanged when nothing
            // changed.
            if (Equals(value, _errorMessage))
            {
                return;
            }

            _errorMessage = value;
            OnPropertyChanged();
        }
    }

    private void OnTaskPropertyChanged(NotifyTaskCompletion? oldValue, NotifyTaskCompletion? newValue)
    {
        if (oldValue != null)
        {
            // Unsubscribing stops a replaced task from still changing this control.
            oldValue.PropertyChanged -= TaskOnPropertyChanged;
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += TaskOnPropertyChanged;
            // A task that faulted before it was bound raises no later Exception change, so the
            // message has to be built here.
            if (newValue.IsFaulted)
            {
                ErrorMessage = ErrorUserMessageUtil.GetErrorMessagesFromException(newValue.Exception);
            }
        }

        // This also runs when newValue is null, and then hides the control.
        ComputeIsVisible();
    }

    private void TaskOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case "Exception":
                // Reads the bound Task rather than sender, so the message comes from the task
                // currently set.
                ErrorMessage = ErrorUserMessageUtil.GetErrorMessagesFromException(Task.Exception);
                break;
            case "IsNotCompleted":
                // Load indicator should also be visible in a state that we define as not completed, but which doesn't throw an exception.
                ComputeIsVisible();
                break;
            case "IsFaulted":
                ComputeIsVisible();
                break;
        }
    }

    private void Retry()
    {
        Task?.Refresh();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        var parent = Parent;
        // Walks the ancestors nearest first and stops at the first RefreshView; with none found,
        // _refreshView keeps its earlier value.
        while (parent is not null)
        {
            if (parent is RefreshView refreshView)
            {
                SetRefreshView(refreshView);
                break;
            }

            parent = parent.Parent;
        }
    }

    private void SetRefreshView(RefreshView refreshView)
    {
        // Removing the earlier handler avoids subscribing twice when the context changes again
        // under the same RefreshView.
        if (_refreshView != null)
        {
            _refreshView.PropertyChanged -= OnRefreshViewOnPropertyChanged;
        }

        refreshView.PropertyChanged += OnRefreshViewOnPropertyChanged;
        _refreshView = refreshView;
    }

    private void OnRefreshViewOnPropertyChanged(object? sender, PropertyChangedEventArgs eventArgs)
    {
        if (eventArgs.PropertyName == nameof(RefreshView.IsRefreshing))
        {
            ComputeIsVisible();
        }
    }

    private void ComputeIsVisible()
    {
        // While the RefreshView is refreshing, the control is hidden. Otherwise a running or
        // faulted task shows it, and a task that completed without fault or a null Task hides it.
        IsVisible = _refreshView?.IsRefreshing != true && (Task?.IsNotCompleted == true || Task?.IsFaulted == true);
    }
}
