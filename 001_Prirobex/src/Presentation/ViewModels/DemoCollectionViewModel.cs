/*
 * Shows a list of demo items that loads in pages of ten and is narrowed by three boolean filters.
 * InitializeAsync loads the first page. After that, the collection asks Loader for each page, and
 * Loader forwards the current filter values to the service. Changing any filter restarts loading
 * from the first page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Presentation.ViewModels.Base;

namespace Prirobex.Presentation.ViewModels;

public partial class DemoCollectionViewModel : ViewModelBase
{
  public DemoCollectionViewModel()
  {
    _service = new();
    PaginationCollection = new OffsetPagedCollectionLoader<DemoItem>(
      10,
      Loader
    );
  }

  [ObservableProperty]
  private bool _filter1;
  [ObservableProperty]
  private bool _filter2;
  [ObservableProperty]
  private bool _filter3;

  public PagedCollectionLoader<DemoItem> PaginationCollection { get; }

  private readonly DemoItemService _service;

  public override async Task InitializeAsync()
  {
    await PaginationCollection.LoadFirstPageAsync();
  }

  /// <summary>
  /// Filters are read when the page is requested, so a later page uses whatever filters are set at
  /// that moment. The service result is turned into the (items, hasMore) tuple that the pager
  /// expects.
  /// </summary>
  private async Task<(IEnumerable<DemoItem>, bool)> Loader(int offset, int limit, CancellationToken cancellationToken)
  {
    var result = await _service.GetItems(Filter1, Filter2, Filter3, offset, limit, cancellationToken);
    return (result.Items, result.HasMore);
  }

  partial void OnFilter1Changed(bool value)
  {
    // The generated change hooks are synchronous, so the reload is started without awaiting it.
    PaginationCollection.LoadFirstPage();
  }

  partial void OnFilter2Changed(bool value)
  {
    PaginationCollection.LoadFirstPage();
  }

  partial void OnFilter3Changed(bool value)
  {
    PaginationCollection.LoadFirstPage();
  }
}
