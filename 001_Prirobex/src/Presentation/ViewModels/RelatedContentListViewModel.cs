using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// The links of a "related" card; the card is hidden while the list is empty.
/// </summary>
public class RelatedContentListViewModel : ObservableObject
{
    public RelatedContentListViewModel() : this(Enumerable.Empty<RelatedContentListItemViewModel>())
    {
    }

    public RelatedContentListViewModel(IEnumerable<RelatedContentListItemViewModel> items)
    {
        Items = new ObservableCollection<RelatedContentListItemViewModel>(items);
        Items.CollectionChanged += OnItemsChanged;
    }

    public ObservableCollection<RelatedContentListItemViewModel> Items { get; }

    public bool HasItems => Items.Count > 0;

    private void OnItemsChanged(object? sender, NotifyCollectionChangedEventArgs e) => OnPropertyChanged(nameof(HasItems));
}
