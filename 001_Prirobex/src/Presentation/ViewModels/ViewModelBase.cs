using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Base of the page view models: the lifecycle that ContentPageBase drives (IViewModel), a busy
/// flag and a cancellation source for loads that ends with the view model.
/// </summary>
public abstract partial class ViewModelBase : ObservableObject, IViewModel, IDisposable
{
    /// <summary>
    /// A successful load older than this counts as expired, so the page loads again when it appears.
    /// </summary>
    private static readonly TimeSpan ExpiresAfter = TimeSpan.FromMinutes(15);

    private readonly CancellationTokenSource _disposeCancellationTokenSource = new();
    private int _busyCount;
    private bool _isInitialized;
    private bool _hasNeverBeenInitialized = true;

    [ObservableProperty]
    private bool _isBusy;

    /// <summary>
    /// The InitTask of view models that don't keep their own; it starts out completed.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(InitTask))]
    private NotifyTaskCompletion _internalInitTask = new();

    public virtual bool IsInitialized
    {
        get => _isInitialized;
        set => SetProperty(ref _isInitialized, value);
    }

    public DateTime InitializedWhen { get; set; }

    public bool HasNeverBeenInitialized
    {
        get => _hasNeverBeenInitialized;
        set
        {
            if (SetProperty(ref _hasNeverBeenInitialized, value))
            {
                OnPropertyChanged(nameof(HasNeverBeenInitializedAndAndroid));
            }
        }
    }

    public bool HasNeverBeenInitializedAndAndroid => HasNeverBeenInitialized && DeviceInfo.Platform == DevicePlatform.Android;

    public virtual NotifyTaskCompletion InitTask => InternalInitTask;

    public virtual Task InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// A model whose last load failed was never stamped, so it is always expired.
    /// </summary>
    public bool IsExpired() => DateTime.UtcNow - InitializedWhen > ExpiresAfter;

    public virtual void OnAppearing()
    {
    }

    public virtual void OnAppeared()
    {
    }

    /// <summary>
    /// Loads the data now, as the page does when it appears, e.g. right after login.
    /// </summary>
    public async Task PreloadAsync()
    {
        IsInitialized = true;
        await InitializeAsync();
        HasNeverBeenInitialized = false;

        if (InitTask.Task.IsCompletedSuccessfully)
        {
            InitializedWhen = DateTime.UtcNow;
        }
    }

    /// <summary>
    /// IsBusy stays true until the last of overlapping calls has finished.
    /// </summary>
    protected async Task IsBusyFor(Func<Task> func)
    {
        _busyCount++;
        IsBusy = true;
        try
        {
            await func();
        }
        finally
        {
            _busyCount--;
            IsBusy = _busyCount > 0;
        }
    }

    /// <summary>
    /// Runs a load with a token that is cancelled when the view model is disposed. A failure is
    /// reported here (cancellation is not) and then rethrown to the caller.
    /// </summary>
    protected async Task<T> LoadingWrap<T>(Func<CancellationToken, Task<T>> func)
    {
        try
        {
            return await func(_disposeCancellationTokenSource.Token);
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            ReportUtil.ReportException(e);
            throw;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing && !_disposeCancellationTokenSource.IsCancellationRequested)
        {
            _disposeCancellationTokenSource.Cancel();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
