using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Extensions;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Loads a list page by page through a loader that gets whether the list starts over, the items
/// loaded so far, the page size and a cancellation token, and returns the page and whether more
/// follow. A new first page cancels any load in progress; a page that comes back from a cancelled
/// load is dropped.
/// </summary>
public partial class PagedCollectionLoader<TItem> : ObservableObject, IPagedCollectionLoader
{
    private readonly int _pageSize;
    private readonly Func<bool, IEnumerable<TItem>, int, CancellationToken, Task<(IEnumerable<TItem> Items, bool HasMoreItems)>> _loader;
    private CancellationTokenSource? _cancellationTokenSource;
    private bool _hasLoaded;

    public PagedCollectionLoader(int pageSize,
        Func<bool, IEnumerable<TItem>, int, CancellationToken, Task<(IEnumerable<TItem> Items, bool HasMoreItems)>> loader)
    {
        _pageSize = pageSize;
        _loader = loader;
        Items.CollectionChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(HasItems));
            OnPropertyChanged(nameof(EmptyReason));
        };
    }

    public ObservableCollection<TItem> Items { get; } = new();

    [ObservableProperty]
    private bool _hasMore;

    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private bool _isRefreshing;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(EmptyReason))]
    private bool _hasError;

    [ObservableProperty]
    private string _errorMessage = string.Empty;

    [ObservableProperty]
    private ErrorUserMessageViewModel? _errorUserMessage;

    public bool HasItems => Items.Count > 0;

    public PagedCollectionLoaderEmptyReason EmptyReason =>
        HasItems ? PagedCollectionLoaderEmptyReason.NotEmpty
        : HasError ? PagedCollectionLoaderEmptyReason.Error
        : _hasLoaded ? PagedCollectionLoaderEmptyReason.Loaded
        : PagedCollectionLoaderEmptyReason.NotLoaded;

    /// <summary>
    /// Starts the list over; the items shown so far are cleared at once.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = true)]
    public Task LoadFirstPageAsync() => LoadAsync(clear: true, keepItemsUntilLoaded: false);

    public void LoadFirstPage() => LoadFirstPageAsync().Forget();

    /// <summary>
    /// Pull to refresh: starts the list over but keeps showing the old items until the new first
    /// page is in.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = true)]
    private async Task RefreshAsync()
    {
        IsRefreshing = true;
        try
        {
            await LoadAsync(clear: true, keepItemsUntilLoaded: true);
        }
        finally
        {
            IsRefreshing = false;
        }
    }

    /// <summary>
    /// Appends the next page; ignored while a load runs, when no more items follow and before the
    /// first page has loaded. After a failed page it tries that page again.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = true)]
    private Task LoadMoreAsync()
    {
        if (IsLoading || !HasMore || !_hasLoaded)
        {
            return Task.CompletedTask;
        }

        return LoadAsync(clear: false, keepItemsUntilLoaded: true);
    }

    private async Task LoadAsync(bool clear, bool keepItemsUntilLoaded)
    {
        if (clear)
        {
            _cancellationTokenSource?.Cancel();
            if (!keepItemsUntilLoaded)
            {
                _hasLoaded = false;
                Items.Clear();
            }
        }

        var cancellationTokenSource = new CancellationTokenSource();
        _cancellationTokenSource = cancellationTokenSource;
        var token = cancellationTokenSource.Token;

        IsLoading = true;
        try
        {
            var loaded = clear ? Enumerable.Empty<TItem>() : Items.ToList();
            var (items, hasMoreItems) = await _loader(clear, loaded, _pageSize, token);
            if (token.IsCancellationRequested)
            {
                return;
            }

            var page = items.ToList();
            if (clear)
            {
                Items.ClearAndAddItems(page);
            }
            else
            {
                Items.AddItems(page);
            }

            HasMore = hasMoreItems;
            ErrorMessage = string.Empty;
            ErrorUserMessage = null;
            HasError = false;
            _hasLoaded = true;
            OnPropertyChanged(nameof(EmptyReason));
        }
        catch (Exception e)
        {
            if (token.IsCancellationRequested)
            {
                return;
            }

            ReportUtil.ReportException(e);
            ErrorMessage = e.Message;
            ErrorUserMessage = ErrorUserMessageUtil.GetErrorMessagesFromException(e);
            HasError = true;
        }
        finally
        {
            if (_cancellationTokenSource == cancellationTokenSource)
            {
                _cancellationTokenSource = null;
                IsLoading = false;
            }

            cancellationTokenSource.Dispose();
        }
    }
}
