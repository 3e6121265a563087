using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Presentation.ViewModels;
/// <summary>
/// A paged collection loader that loads data from an ordering, paginated list using a start offset and a page limit
/// </summary>
public class OffsetPagedCollectionLoader<TItem> : PagedCollectionLoader<TItem>
{
	public OffsetPagedCollectionLoader(int pageSize, Func<int, int, CancellationToken, Task<(IEnumerable<TItem> Items, bool HasMoreItems)>> loader)
		: base(pageSize, CreateLoader(loader))
	{
	}

	static Func<bool, IEnumerable<TItem>, int, CancellationToken, Task<(IEnumerable<TItem> Items, bool HasMoreItems)>> CreateLoader(
		Func<int, int, CancellationToken, Task<(IEnumerable<TItem> Items, bool HasMoreItems)>> loader
	)
	{
		return (clear, items, limit, cancellationToken) =>
		{
			// A cleared reload starts from zero; otherwise the count already loaded is the next
			// start offset, e.g. 40 loaded items with limit 20 request items 40–59. This relies on
			// the source keeping a stable ordering between pages.
			int offset = clear ? 0 : items.Count();
			return loader(offset, limit, cancellationToken);
		};
	}
}
