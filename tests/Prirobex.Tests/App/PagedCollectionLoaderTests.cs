/*
 * Drives OffsetPagedCollectionLoader and SkipPagedCollectionLoader with in-memory page sources and
 * checks their items, HasMore flag, EmptyReason, error state and cancellation. Each test gives the
 * loader a delegate that records the offset and limit, or the skipped keys, it is called with. The
 * assertions can then check both what the loader shows and which pages it asked for. The offset
 * tests show three things: LoadMoreCommand does nothing before LoadFirstPageAsync, paging stops
 * once the source reports no more items, and a second first-page load cancels the token given to
 * the first.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Tests.App;

[Collection(AppCollection.Name)]
public class PagedCollectionLoaderTests(AppFixture fixture)
{
    private readonly AppFixture _fixture = fixture;

    /// <summary>
    /// Serves the slice starting at offset of the numbers 0 to total-1, and reports more only when
    /// the slice ends before total. For offset 3, limit 3 and total 5 it returns 3 and 4 with
    /// false. Math.Max keeps the count at zero when offset is past total.
    /// </summary>
    private static Task<(IEnumerable<int> Items, bool HasMoreItems)> Page(int offset, int limit, int total)
        => Task.FromResult((Enumerable.Range(offset, Math.Max(0, Math.Min(limit, total - offset))), offset + limit < total));

    [Fact]
    public async Task PagesFollowEachOtherUntilTheSourceHasNoMore()
    {
        // Records each call to the source, so the test can prove which pages were fetched and that
        // skipped loads never reached it.
        var calls = new List<(int Offset, int Limit)>();
        var loader = new OffsetPagedCollectionLoader<int>(3, (offset, limit, _) =>
        {
            calls.Add((offset, limit));
            return Page(offset, limit, 5);
        });
        Assert.Equal(PagedCollectionLoaderEmptyReason.NotLoaded, loader.EmptyReason);

        // No first page has been loaded yet, so LoadMore must not call the source and calls stays
        // empty.
        await loader.LoadMoreCommand.ExecuteAsync(null);
        Assert.Empty(calls);

        await loader.LoadFirstPageAsync();
        Assert.Equal([0, 1, 2], loader.Items);
        Assert.True(loader.HasMore);
        Assert.Equal(PagedCollectionLoaderEmptyReason.NotEmpty, loader.EmptyReason);

        // The second page starts at offset 3 and holds 3 and 4. Since 3+3 is not below 5, HasMore
        // turns false.
        await loader.LoadMoreCommand.ExecuteAsync(null);
        Assert.Equal([0, 1, 2, 3, 4], loader.Items);
        Assert.False(loader.HasMore);

        // With HasMore false this load is skipped, so calls still holds only the two pages.
        await loader.LoadMoreCommand.ExecuteAsync(null);
        Assert.Equal([(0, 3), (3, 3)], calls);

        // Refresh starts again from offset 0 and replaces the items instead of appending to them.
        // IsRefreshing is back to false once it completes.
        await loader.RefreshCommand.ExecuteAsync(null);
        Assert.Equal([0, 1, 2], loader.Items);
        Assert.False(loader.IsRefreshing);
        Assert.Equal((0, 3), calls[^1]);
    }

    [Fact]
    public async Task AnEmptyResultAndAFailureAreTold()
    {
        // The source delegate captures this flag, so flipping it lets the same loader fail first
        // and then succeed.
        bool fail = true;
        var loader = new OffsetPagedCollectionLoader<int>(3, (offset, limit, _) =>
            fail ? throw new InvalidOperationException("down") : Page(offset, limit, 0));

        // The thrown exception does not escape the await. Its message is kept as ErrorMessage, a
        // user message is set, and IsLoading returns to false.
        await loader.LoadFirstPageAsync();
        Assert.True(loader.HasError);
        Assert.Equal("down", loader.ErrorMessage);
        Assert.NotNull(loader.ErrorUserMessage);
        Assert.Equal(PagedCollectionLoaderEmptyReason.Error, loader.EmptyReason);
        Assert.False(loader.IsLoading);

        fail = false;
        // A successful empty page clears the error and sets EmptyReason to Loaded, which tells an
        // empty result apart from NotLoaded and Error.
        await loader.LoadFirstPageCommand.ExecuteAsync(null);
        Assert.False(loader.HasError);
        Assert.False(loader.HasItems);
        Assert.Equal(PagedCollectionLoaderEmptyReason.Loaded, loader.EmptyReason);
    }

    [Fact]
    public async Task ANewFirstPageDropsTheLoadItReplaces()
    {
        // The first call's result stays pending until SetResult, so the second first-page load
        // starts while the first is still in flight.
        var slow = new TaskCompletionSource<(IEnumerable<int> Items, bool HasMoreItems)>();
        CancellationToken slowToken = default;
        int call = 0;
        var loader = new OffsetPagedCollectionLoader<int>(3, (offset, limit, token) =>
        {
            if (call++ == 0)
            {
                slowToken = token;
                return slow.Task;
            }

            return Task.FromResult<(IEnumerable<int>, bool)>(([7], false));
        });

        // This load is not awaited yet, so it is still running when the next one starts.
        var first = loader.LoadFirstPageAsync();
        Assert.True(loader.IsLoading);
        await loader.LoadFirstPageAsync();
        Assert.True(slowToken.IsCancellationRequested);

        // The superseded load completes late but must not overwrite the newer result: the items
        // stay [7] and HasMore stays false.
        slow.SetResult(([1, 2, 3], true));
        await first;
        Assert.Equal([7], loader.Items);
        Assert.False(loader.HasMore);
        Assert.False(loader.IsLoading);
    }

    [Fact]
    public async Task SkipLoaderFillsAPageFromCallsThatSkipTheLoadedKeys()
    {
        var source = new[] { "a", "b", "c", "d", "e" };
        var calls = new List<(bool Clear, string[] Skip, int Limit)>();
        // The delegate receives a clear flag, the keys already loaded and a per-call limit. It
        // returns the items together with a flag that is true while the call returned anything.
        var loader = new SkipPagedCollectionLoader<string, string>(3, (clear, skip, limit, _) =>
        {
            calls.Add((clear, skip, limit));
            // The source repeats the last skipped key, which must not show twice.
            var items = source.Where(s => !skip.Contains(s)).Take(limit).Prepend(skip.LastOrDefault()).OfType<string>().ToList();
            return Task.FromResult<(IEnumerable<string>, bool)>((items, items.Count > 0));
        }, s => s, limit: 2);

        // Calls of 2 until the page of 3 is full; a call's items are kept whole.
        await loader.LoadFirstPageAsync();
        Assert.Equal(["a", "b", "c", "d"], loader.Items);
        // CallComparer is needed because arrays inside tuples compare by reference. The second
        // call skips a and b and gets back b, c and d; b is dropped as the repeat, which leaves
        // four items.
        Assert.Equal([(true, [], 2), (false, ["a", "b"], 2)], calls.Select(c => (c.Clear, c.Skip, c.Limit)).ToList(), new CallComparer());
        Assert.True(loader.HasMore);

        // The last call brings back only the repeated key: nothing new, so paging stops.
        await loader.LoadMoreCommand.ExecuteAsync(null);
        Assert.Equal(["a", "b", "c", "d", "e"], loader.Items);
        // The third call skips a to d and gets back d and e. Since d is the repeat, only e is
        // added.
        Assert.Equal(["a", "b", "c", "d"], calls[2].Skip);
        Assert.False(loader.HasMore);
        // The fourth call skips all five keys and gets back only e, the repeat. The source
        // reported items, but none are new, so HasMore turns false.
        Assert.Equal(4, calls.Count);
    }

    /// <summary>
    /// Compares call tuples by flag, skip-array contents and limit. GetHashCode uses only the
    /// limit, which keeps it consistent with Equals because equal tuples share a limit.
    /// </summary>
    private sealed class CallComparer : IEqualityComparer<(bool, string[], int)>
    {
        public bool Equals((bool, string[], int) x, (bool, string[], int) y)
            => x.Item1 == y.Item1 && x.Item2.SequenceEqual(y.Item2) && x.Item3 == y.Item3;

        public int GetHashCode((bool, string[], int) obj) => obj.Item3;
    }
}
