// Stand-in for the user's finger and keyboard on the phone: taps, typing, picking, selecting
// collection items, as the platform controls report them to MAUI.

using System.Globalization;
using System.Reflection;

namespace Prirobex.Host;

public static class Finger
{
    /// <summary>A button press: Pressed, Clicked and the Command, Released.</summary>
    public static void Click(Button button)
    {
        IButtonController controller = button;
        controller.SendPressed();
        controller.SendClicked();
        controller.SendReleased();
    }

    /// <summary>A tap gesture: its Command with CommandParameter and its Tapped event (MAUI's own SendTapped).</summary>
    public static void Tap(View view, TapGestureRecognizer gesture)
    {
        var sendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        if (sendTapped != null)
        {
            sendTapped.Invoke(gesture, [view, null]);
            return;
        }

        var parameter = gesture.CommandParameter;
        if (gesture.Command?.CanExecute(parameter) == true) gesture.Command.Execute(parameter);
    }

    /// <summary>Typing replaces the text; an entry then presses return (Completed, ReturnCommand), a search bar
    /// search (its SearchCommand runs).</summary>
    public static void Type(InputView input, string text)
    {
        input.Text = text;
        if (input is Entry entry) ((IEntryController)entry).SendCompleted();
    }

    public static void Type(SearchBar search, string text)
    {
        search.Text = text;
        ((ISearchBarController)search).OnSearchButtonPressed();
    }

    public static void Pick(Picker picker, string value)
    {
        var index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, value, StringComparison.OrdinalIgnoreCase))
                                         ?? picker.Items.FirstOrDefault(i => i.Contains(value, StringComparison.OrdinalIgnoreCase))
                                         ?? throw new ArgumentException($"no item \"{value}\"; items: {string.Join(" / ", picker.Items)}"));
        picker.SelectedIndex = index;
    }

    public static void Pick(DatePicker picker, string value) =>
        picker.Date = DateTime.Parse(value, CultureInfo.CurrentCulture);

    public static void Pick(TimePicker picker, string value) =>
        picker.Time = TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out var time)
            ? time
            : DateTime.Parse(value, CultureInfo.CurrentCulture).TimeOfDay;

    /// <summary>Selecting a collection item (MAUI then raises SelectionChanged and runs SelectionChangedCommand).</summary>
    public static void Select(SelectableItemsView view, object item)
    {
        if (view.SelectionMode == SelectionMode.Single)
        {
            view.SelectedItem = item;
        }
        else if (view.SelectedItems.Contains(item))
        {
            view.SelectedItems.Remove(item);
        }
        else
        {
            view.SelectedItems.Add(item);
        }
    }

    /// <summary>A row tap on a list view: selection and ItemTapped, as the platform reports it.</summary>
    public static void Select(ListView list, object item)
    {
        var items = (list.ItemsSource as System.Collections.IEnumerable)?.Cast<object>().ToList() ?? [];
        var index = items.IndexOf(item);
        list.NotifyRowTapped(0, index < 0 ? 0 : index, null);
    }

    /// <summary>A swipe to the end of a list: each shown list that loads more near its end is asked for more.</summary>
    public static void Scroll(IEnumerable<ItemsView> lists)
    {
        foreach (var list in lists.Where(l => l.RemainingItemsThreshold >= 0)) list.SendRemainingItemsThresholdReached();
    }

    /// <summary>A pull down on the shown refresh views: each starts refreshing (and runs its command), as the platform does.</summary>
    public static void Pull(IEnumerable<RefreshView> views)
    {
        foreach (var view in views.Where(v => v.IsEnabled && !v.IsRefreshing)) view.IsRefreshing = true;
    }
}
