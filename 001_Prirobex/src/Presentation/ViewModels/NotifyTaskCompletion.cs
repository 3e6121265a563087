using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Runs a load and announces its state (running, failed, done) for bindings. Task is the load
/// itself, so awaiting it rethrows a failure; the bindings read the failure from Exception.
/// Refresh runs the load again, telling a refresh-aware loader that it is a refresh.
/// </summary>
public class NotifyTaskCompletion : INotifyPropertyChanged
{
    private readonly Func<bool, Task>? _load;
    private readonly bool _reportException;

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Nothing to load: the task counts as successfully completed.
    /// </summary>
    public NotifyTaskCompletion()
    {
        Task = Task.CompletedTask;
    }

    public NotifyTaskCompletion(Func<Task> load) : this(_ => load(), true)
    {
    }

    /// <summary>
    /// The loader gets false on the first run and true when run again by Refresh.
    /// </summary>
    public NotifyTaskCompletion(Func<bool, Task> load) : this(load, true)
    {
    }

    /// <summary>
    /// With reportException false a failure is only shown, not reported, e.g. when the loader
    /// reports its own failures.
    /// </summary>
    public NotifyTaskCompletion(Func<Task> load, bool reportException) : this(_ => load(), reportException)
    {
    }

    private NotifyTaskCompletion(Func<bool, Task> load, bool reportException)
    {
        _load = load;
        _reportException = reportException;
        Task = Start(false);
    }

    public Task Task { get; private set; }

    public Exception? Exception => Task.Exception?.InnerException ?? Task.Exception;

    public string? ErrorMessage => Exception?.Message;

    public bool IsCompleted => Task.IsCompleted;

    public bool IsNotCompleted => !Task.IsCompleted;

    public bool IsSuccessfullyCompleted => Task.Status == TaskStatus.RanToCompletion;

    public bool IsCanceled => Task.IsCanceled;

    public bool IsFaulted => Task.IsFaulted;

    /// <summary>
    /// Runs the load again (as a refresh) and replaces Task; does nothing while a run is going or
    /// when there is nothing to load.
    /// </summary>
    public void Refresh()
    {
        if (_load == null || !Task.IsCompleted)
        {
            return;
        }

        Task = Start(true);
        OnPropertyChanged(nameof(Task));
        RaiseStateChanged();
    }

    private Task Start(bool refresh)
    {
        Task task;
        try
        {
            task = _load!(refresh);
        }
        catch (Exception e)
        {
            task = Task.FromException(e);
        }

        WatchAsync(task);
        return task;
    }

    private async void WatchAsync(Task task)
    {
        try
        {
            await task;
        }
        catch (Exception e)
        {
            if (_reportException && e is not OperationCanceledException)
            {
                ReportUtil.ReportException(e);
            }
        }

        // A run replaced by Refresh in the meantime no longer speaks for this object.
        if (task == Task)
        {
            RaiseStateChanged();
        }
    }

    private void RaiseStateChanged()
    {
        OnPropertyChanged(nameof(Exception));
        OnPropertyChanged(nameof(ErrorMessage));
        OnPropertyChanged(nameof(IsCompleted));
        OnPropertyChanged(nameof(IsNotCompleted));
        OnPropertyChanged(nameof(IsSuccessfullyCompleted));
        OnPropertyChanged(nameof(IsCanceled));
        OnPropertyChanged(nameof(IsFaulted));
    }

    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
