using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Prirobex.Extensions;

/// <summary>
/// Each Add raises its own change notification, so large lists update the UI once per item.
/// </summary>
public static class ObservableCollectionExtensions
{
    // Clears the ObservableCollection and adds new items to it.
    public static void ClearAndAddItems<T>(this ObservableCollection<T> observableCollection, IEnumerable<T> newItems)
    {
        // Clearing first raises a Reset, then one Add event per new item.
        observableCollection.Clear();
        observableCollection.AddItems(newItems);
    }

    // Adds new items to an existing collection.
    public static void AddItems<T>(this ObservableCollection<T> observableCollection, IEnumerable<T> newItems)
    {
        // A null sequence adds nothing instead of throwing.
        foreach (var item in newItems ?? System.Array.Empty<T>())
        {
            observableCollection.Add(item);
        }
    }
}
