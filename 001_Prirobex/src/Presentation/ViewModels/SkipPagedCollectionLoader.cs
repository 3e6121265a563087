using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Presentation.ViewModels;
/// <summary>
/// A paged collection loader for sources that page by the keys already shown instead of an offset:
/// each call gets the keys to skip and returns at most limit items. A page of pageSize items is
/// filled from as many calls as it takes, until the source has no more; an item whose key is
/// already loaded is dropped.
/// </summary>
public class SkipPagedCollectionLoader<TItem, TKey> : PagedCollectionLoader<TItem>
{
	public SkipPagedCollectionLoader(int pageSize,
		Func<bool, TKey[], int, CancellationToken, Task<(IEnumerable<TItem> Items, bool HasMore)>> loader,
		Func<TItem, TKey> keySelector,
		int limit)
		: base(pageSize, CreateLoader(pageSize, loader, keySelector, limit))
	{
	}

	static Func<bool, IEnumerable<TItem>, int, CancellationToken, Task<(IEnumerable<TItem> Items, bool HasMoreItems)>> CreateLoader(
		int pageSize,
		Func<bool, TKey[], int, CancellationToken, Task<(IEnumerable<TItem> Items, bool HasMore)>> loader,
		Func<TItem, TKey> keySelector,
		int limit
	)
	{
		return async (clear, items, _, cancellationToken) =>
		{
			var keys = new HashSet<TKey>(clear ? Enumerable.Empty<TKey>() : items.Select(keySelector));
			var page = new List<TItem>();
			bool hasMore = true;
			// Only the first call of a cleared load starts the source over.
			bool first = true;

			while (hasMore && page.Count < pageSize)
			{
				cancellationToken.ThrowIfCancellationRequested();
				var (loaded, more) = await loader(clear && first, keys.ToArray(), limit, cancellationToken);
				first = false;
				hasMore = more;

				int added = 0;
				foreach (var item in loaded)
				{
					if (keys.Add(keySelector(item)))
					{
						page.Add(item);
						added++;
					}
				}

				// A call that brings nothing new would bring the same again.
				if (added == 0)
				{
					hasMore = false;
				}
			}

			return (page, hasMore);
		};
	}
}
