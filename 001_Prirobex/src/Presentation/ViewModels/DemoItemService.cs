/*
 * Fakes a slow, filterable backend over the numbers 1 to 23. The async GetItems counts calls in a
 * static field that all instances share and waits a cancellable delay. It then hands off to the
 * static overload, which filters, pages and works out HasMore. With Filter3 on, the call throws if
 * Filter2 is also on or if the offset is above zero.
 */
namespace Prirobex.Presentation.ViewModels;

public class DemoItemService
{
  private static int _getItemsCount = 0;


  public async Task<DemoItemCollection> GetItems(bool myFilter1, bool myFilter2, bool myFilter3, int offset, int limit, CancellationToken cancellationToken)
  {
    _getItemsCount++;
    // The very first call waits 1 s. Later calls wait 5 s for pages past the first and 3 s for a
    // first page.
    var delayMilliseconds = _getItemsCount == 1 ? 1000 : offset > 0 ? 5000 : 3000;
    Console.WriteLine($"DemoItemService({_getItemsCount}): GetItems({offset}, {limit}) - Start, will take {delayMilliseconds / 1000}s");
    cancellationToken.Register(() =>
    {
      Console.WriteLine($"DemoItemService({_getItemsCount}): GetItems - Canceled");
    });

    // On cancellation the delay throws, so no result is built and "Done" is not logged.
    await Task.Delay(delayMilliseconds, cancellationToken);

    var result = GetItems(myFilter1, myFilter2, myFilter3, offset, limit);

    Console.WriteLine($"DemoItemService({_getItemsCount}): GetItems - Done");

    return result;
  }

  private static readonly IEnumerable<int> AllNumbers = Enumerable.Range(1, 23);

  private static DemoItemCollection GetItems(bool myFilter1, bool myFilter2, bool myFilter3, int offset, int limit)
  {
    IEnumerable<int> allNumbers = AllNumbers;

    if (myFilter1) allNumbers = allNumbers.Where(x => x % 3 == 0);
    // With Filter1 and Filter2 both on, nothing remains, because no number is both divisible and
    // not divisible by 3.
    if (myFilter2) allNumbers = allNumbers.Where(x => x % 3 != 0);
    if (myFilter3)
    {
      if (myFilter2)
        throw new Exception("Oj, det det här blev ju fel direkt.");

      if (offset > 0)
        throw new Exception("Oj, det det här blev ju fel när jag laddade fler.");
    }

    var allNumbersList = allNumbers.ToList();
    var result = allNumbersList
      .Skip(offset)
      .Take(limit)
      .ToList();

    return new DemoItemCollection
    {
      HasMore = result.LastOrDefault() < allNumbersList.LastOrDefault(),
      Items = result.Select(index => new DemoItem
      {
        Name = $"Item {index}",
      }).ToArray()
    };
  }
}

public class DemoItem
{
  public required string Name { get; set; }
}

public class DemoItemCollection
{
  public required bool HasMore { get; set; }
  public required IEnumerable<DemoItem> Items { get; set; }
}
