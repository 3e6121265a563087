// Stand-in for the phone's screen: draws the page the user sees as text (titles, labels, buttons,
// entries, switches, check boxes, radio buttons, pickers, date/time pickers, collection and
// bindable-layout items drawn through their templates, web views, maps with their pins), then the alert and the
// notices (toasts, launcher, clipboard). Only visible elements are drawn; each one a finger can
// tap, type into or pick from gets a number (see Finger).

using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Shapes;

namespace Prirobex.Host;

/// <summary>Something on the screen a finger can use; the number is its index + 1.</summary>
public sealed record Target(string What, Element Element, Action? Tap = null, Action<string>? Type = null, Action<string>? Pick = null);

public sealed class Screen(Phone phone)
{
    private static readonly ConditionalWeakTable<Element, Dictionary<object, (DataTemplate Template, Element Content)>> ItemViews = new();

    private List<string> _lines = new();
    private bool _numbered;

    /// <summary>The numbered things of the last drawing.</summary>
    public List<Target> Targets { get; private set; } = new();

    /// <summary>Draws the current screen.</summary>
    public string Draw()
    {
        _lines = new List<string>();
        Targets = new List<Target>();
        var alert = phone.Alert;
        _numbered = alert == null;

        _lines.Add("┌────────────────────────────────────────");
        var shell = phone.Shell;
        if (phone.ShellOnTop && shell != null)
        {
            _lines.Add("│ tabs: " + string.Join(" | ", Tabs(shell).Select(t => t.Current ? $"*{t.Title}*" : t.Title)));
            var section = shell.CurrentItem?.CurrentItem;
            if (section != null && section.Items.Count > 1)
            {
                _lines.Add("│ top tabs: " + string.Join(" | ", section.Items.Select(c => c == section.CurrentItem ? $"*{c.Title}*" : c.Title)));
            }
        }

        var page = phone.ShownPage;
        var modals = phone.Window.Navigation.ModalStack;
        if (modals.Count > 0)
        {
            var below = modals.Count > 1 ? modals[^2] : phone.Window.Page is Shell s ? Phone.ShellPage(s) : phone.Window.Page;
            var sheet = page is ContentPage { Content: { } content } && IsBottomSheet(content.GetType());
            _lines.Add(sheet ? $"│ ## bottom sheet, over \"{TitleOf(below)}\"" : $"│ (over \"{TitleOf(below)}\")");
            if (sheet) page = null;
        }

        if (page == null && modals.Count == 0)
        {
            _lines.Add("│ (no page)");
        }
        else if (page == null)
        {
            foreach (var line in Capture(() => Walk(modals[^1]))) _lines.Add("│ " + line);
        }
        else
        {
            var canGoBack = page.Navigation?.NavigationStack.Count > 1 || phone.Window.Navigation.ModalStack.Count > 0;
            _lines.Add($"│ ## {TitleOf(page)}" + (canGoBack ? "   (back)" : ""));
            foreach (var item in page.ToolbarItems.Where(i => i.IsEnabled))
            {
                var text = item.Text ?? item.IconImageSource?.ToString() ?? "toolbar item";
                Add($"toolbar \"{text}\"", item, Tap: () => ((IMenuItemController)item).Activate());
            }

            var body = Capture(() => Walk(page));
            foreach (var line in body) _lines.Add("│ " + line);
        }

        if (alert != null)
        {
            _numbered = true;
            _lines.Add("│ ┌── alert ──");
            if (!string.IsNullOrEmpty(alert.Title)) _lines.Add("│ │ " + alert.Title);
            if (!string.IsNullOrEmpty(alert.Message)) _lines.Add("│ │ " + alert.Message);
            var buttons = new List<string>();
            if (alert.Accept != null) buttons.Add(Number($"alert \"{alert.Accept}\"", alert.Page, () => phone.AnswerAlert(true)) + alert.Accept);
            if (alert.Cancel != null) buttons.Add(Number($"alert \"{alert.Cancel}\"", alert.Page, () => phone.AnswerAlert(false)) + alert.Cancel);
            _lines.Add("│ │ " + string.Join("   ", buttons));
            _lines.Add("│ └──");
        }

        foreach (var notice in phone.TakeNotices()) _lines.Add("│ " + notice);
        _lines.Add("└────────────────────────────────────────");
        return string.Join(Environment.NewLine, _lines);
    }

    public static IEnumerable<(string Title, bool Current, ShellSection Section)> Tabs(Shell shell)
    {
        var item = shell.CurrentItem;
        if (item == null) yield break;
        foreach (var section in item.Items.Where(s => s.IsVisible))
        {
            yield return (section.Title ?? section.Route, section == item.CurrentItem, section);
        }
    }

    /// <summary>Every visible element of the page (containers, templates' items included).</summary>
    public static IEnumerable<Element> Visible(Element root)
    {
        var screen = new Screen(null!);
        var found = new List<Element>();
        screen._visit = found.Add;
        screen.Capture(() => screen.Walk(root));
        return found;
    }

    private Action<Element>? _visit;

    // ---- drawing ----

    private List<string> Capture(Action draw)
    {
        var outer = _lines;
        _lines = new List<string>();
        try
        {
            draw();
            return _lines;
        }
        finally
        {
            _lines = outer;
        }
    }

    private string Number(string what, Element element, Action? Tap = null, Action<string>? Type = null, Action<string>? Pick = null)
    {
        if (!_numbered || phone == null) return "";
        Targets.Add(new Target(what, element, Tap, Type, Pick));
        return $"[{Targets.Count}] ";
    }

    private void Add(string text, Element element, Action? Tap = null, Action<string>? Type = null, Action<string>? Pick = null)
    {
        var disabled = element is VisualElement { IsEnabled: false } ? " (disabled)" : "";
        _lines.Add(Number(text, element, Tap, Type, Pick) + text + disabled);
    }

    private void Line(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return;
        foreach (var line in text.Split('\n')) _lines.Add(line.TrimEnd());
    }

    private void Walk(Element? element)
    {
        if (element == null) return;
        if (element is VisualElement { IsVisible: false }) return;
        _visit?.Invoke(element);

        // A view made tappable by a tap gesture: its drawing gets one number.
        var tap = element is View view ? TapOf(view) : null;
        if (tap != null)
        {
            // The view's number comes before the numbers of what it holds.
            var number = Number("tap", element, tap);
            var index = Targets.Count - 1;
            var lines = Capture(() => Draw(element));
            if (lines.Count == 0) lines.Add($"({element.GetType().Name}{IconOf(element)})");
            if (number.Length > 0) Targets[index] = Targets[index] with { What = "tap " + lines[0].Trim() };
            _lines.Add(number + lines[0]);
            foreach (var line in lines.Skip(1)) _lines.Add(new string(' ', number.Length) + line);
            return;
        }

        Draw(element);
    }

    private void Draw(Element element)
    {
        switch (element)
        {
            case Page page:
                if (page is ContentPage content) Walk(content.Content);
                else Children(page);
                break;
            case Label label:
                Line(LabelText(label));
                break;
            case Button button:
                Add($"button \"{ButtonText(button)}\"", button, Tap: () => Finger.Click(button));
                break;
            case ImageButton image:
                Add($"image button \"{Describe(image)}\"", image, Tap: () => ((IButtonController)image).SendClicked());
                break;
            case RadioButton radio:
                Add($"({(radio.IsChecked ? "o" : " ")}) {RadioText(radio)}", radio, Tap: () => radio.IsChecked = true);
                break;
            case Entry entry:
                Add($"entry: {Typed(entry.Text, entry.Placeholder, entry.IsPassword)}", entry, Type: text => Finger.Type(entry, text));
                break;
            case Editor editor:
                Add($"editor: {Typed(editor.Text, editor.Placeholder, false)}", editor, Type: text => Finger.Type(editor, text));
                break;
            case SearchBar search:
                Add($"search bar: {Typed(search.Text, search.Placeholder, false)}", search, Type: text => Finger.Type(search, text));
                break;
            case Switch toggle:
                Add($"switch {(toggle.IsToggled ? "[on]" : "[off]")}", toggle, Tap: () => toggle.IsToggled = !toggle.IsToggled);
                break;
            case CheckBox check:
                Add($"check box {(check.IsChecked ? "[x]" : "[ ]")}", check, Tap: () => check.IsChecked = !check.IsChecked);
                break;
            case Picker picker:
                Add($"picker {Quote(picker.Title)}: {(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "(none)")}"
                    + $"  of {string.Join(" / ", picker.Items)}", picker, Pick: value => Finger.Pick(picker, value));
                break;
            case DatePicker date:
                Add($"date picker: {date.Date?.ToString(date.Format ?? "d", CultureInfo.CurrentCulture) ?? "(none)"}", date, Pick: value => Finger.Pick(date, value));
                break;
            case TimePicker time:
                Add($"time picker: {(time.Time is { } t ? DateTime.Today.Add(t).ToString(time.Format ?? "t", CultureInfo.CurrentCulture) : "(none)")}", time, Pick: value => Finger.Pick(time, value));
                break;
            case WebView web:
                foreach (var line in phone?.Browser.Describe(web) ?? []) _lines.Add(line);
                break;
            case ActivityIndicator busy:
                if (busy.IsRunning) _lines.Add("(loading…)");
                break;
            case ProgressBar progress:
                _lines.Add($"(progress {progress.Progress:P0})");
                break;
            case Microsoft.Maui.Controls.Maps.Map map:
                DrawMap(map);
                break;
            case ItemsView items:
                DrawItems(items);
                break;
            case ListView list:
                DrawList(list);
                break;
            case Layout layout:
                foreach (var child in layout.Children.OfType<Element>()) Walk(child);
                break;
            case ScrollView scroll:
                Walk(scroll.Content);
                break;
            case Border border:
                Walk(border.Content);
                break;
            case ContentView view when view.ControlTemplate == null:
                Walk(view.Content);
                break;
            case RefreshView refresh:
                if (refresh.IsRefreshing) _lines.Add("(refreshing…)");
                Walk(refresh.Content);
                break;
            // Images, shapes and boxes add no lines, though a phone shows them.
            case Image or Shape or BoxView:
                break;
            default:
                Children(element);
                break;
        }
    }

    private void Children(Element element)
    {
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>()) Walk(child);
    }

    /// <summary>A map as the platform's map view shows it: where it is, the user, its pins.</summary>
    private void DrawMap(Microsoft.Maui.Controls.Maps.Map map)
    {
        var region = map.VisibleRegion;
        var user = (map.IsShowingUser ? ", you are shown" : "")
                   + (map is Prirobex.Presentation.Components.Maps.IMapBase { IsFollowingUser: true } ? ", following you" : "");
        _lines.Add($"map {(region == null ? "" : "around " + region)}{user}");
        foreach (var pin in map.Pins)
        {
            _lines.Add(FormattableString.Invariant($"  pin {pin.GetType().Name} \"{pin.Label}\" at {pin.Location?.Latitude:0.0000}, {pin.Location?.Longitude:0.0000}"));
        }
    }

    /// <summary>The icon a text-less tappable view shows, as its image file.</summary>
    private static string IconOf(Element element) =>
        ((IVisualTreeElement)element).GetVisualTreeDescendants().OfType<Image>().Where(i => i.IsVisible).Select(i => i.Source)
            .OfType<FileImageSource>().FirstOrDefault() is { } icon ? " " + icon.File : "";

    // ---- items drawn through their templates ----

    private void DrawItems(ItemsView view)
    {
        var structured = view as StructuredItemsView;
        DrawHeader(structured?.Header, structured?.HeaderTemplate, view);

        var items = (view.ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
        var grouped = view is GroupableItemsView { IsGrouped: true } groupable ? groupable : null;
        if (items.Count == 0)
        {
            DrawHeader(view.EmptyView, view.EmptyViewTemplate, view);
        }

        // Every item is drawn and given a view. CollectionView only makes views for the rows in
        // sight.
        foreach (var item in items)
        {
            if (grouped != null)
            {
                if (grouped.GroupHeaderTemplate != null) DrawTemplated(view, item, grouped.GroupHeaderTemplate, null);
                else Line(item.ToString());
                foreach (var child in (item as IEnumerable)?.Cast<object>() ?? []) DrawItem(view, child);
                if (grouped.GroupFooterTemplate != null) DrawTemplated(view, item, grouped.GroupFooterTemplate, null);
            }
            else
            {
                DrawItem(view, item);
            }
        }

        DrawHeader(structured?.Footer, structured?.FooterTemplate, view);
    }

    private void DrawItem(ItemsView view, object item)
    {
        Action? select = null;
        var mark = "";
        if (view is SelectableItemsView { SelectionMode: not SelectionMode.None } selectable)
        {
            select = () => Finger.Select(selectable, item);
            var selected = selectable.SelectionMode == SelectionMode.Single
                ? Equals(selectable.SelectedItem, item)
                : selectable.SelectedItems?.Contains(item) == true;
            mark = selected ? "* " : "";
        }

        DrawTemplated(view, item, view.ItemTemplate, select, mark);
    }

    private void DrawList(ListView list)
    {
        DrawHeader(list.Header, list.HeaderTemplate, list);
        foreach (var item in (list.ItemsSource as IEnumerable)?.Cast<object>() ?? [])
        {
            if (list.IsGroupingEnabled)
            {
                if (list.GroupHeaderTemplate != null) DrawTemplated(list, item, list.GroupHeaderTemplate, null);
                else Line(item.ToString());
                foreach (var child in (item as IEnumerable)?.Cast<object>() ?? [])
                {
                    DrawTemplated(list, child, list.ItemTemplate, () => Finger.Select(list, child), Equals(list.SelectedItem, child) ? "* " : "");
                }
            }
            else
            {
                DrawTemplated(list, item, list.ItemTemplate, () => Finger.Select(list, item), Equals(list.SelectedItem, item) ? "* " : "");
            }
        }

        DrawHeader(list.Footer, list.FooterTemplate, list);
    }

    private void DrawHeader(object? header, DataTemplate? template, Element owner)
    {
        switch (header)
        {
            case null:
                return;
            case Element element when template == null:
                if (element.Parent == null) element.Parent = owner;
                Walk(element);
                return;
            default:
                if (template != null) DrawTemplated(owner, header, template, null);
                else Line(header.ToString());
                return;
        }
    }

    /// <summary>Draws an item through its template (a selector picks one per item), BindingContext = item.</summary>
    private void DrawTemplated(Element owner, object item, DataTemplate? template, Action? select, string mark = "")
    {
        if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, owner);
        List<string> lines;
        if (template == null)
        {
            lines = [item.ToString() ?? ""];
        }
        else
        {
            var content = ItemView(owner, item, template);
            lines = Capture(() =>
            {
                switch (content)
                {
                    case ViewCell cell: Walk(cell.View); break;
                    case TextCell text: Line(text.Text); Line(text.Detail); break;
                    case SwitchCell toggle: Add($"{toggle.Text} switch {(toggle.On ? "[on]" : "[off]")}", toggle, Tap: () => toggle.On = !toggle.On); break;
                    case EntryCell entry: Add($"{entry.Label} entry: {Typed(entry.Text, entry.Placeholder, false)}", entry, Type: text => entry.Text = text); break;
                    default: Walk(content); break;
                }
            });
        }

        if (lines.Count == 0) return;
        var prefix = select != null ? Number("item " + lines[0].Trim(), owner, select) : "";
        _lines.Add("- " + prefix + mark + lines[0]);
        foreach (var line in lines.Skip(1)) _lines.Add("  " + new string(' ', prefix.Length + mark.Length) + line);
    }

    private static Element ItemView(Element owner, object item, DataTemplate template)
    {
        var views = ItemViews.GetOrCreateValue(owner);
        if (views.TryGetValue(item, out var cached) && cached.Template == template) return cached.Content;
        var content = (Element)template.CreateContent();
        content.BindingContext = item;
        content.Parent = owner;
        views[item] = (template, content);
        return content;
    }

    // ---- taps ----

    /// <summary>A tap on a view that is not a control: its TapGestureRecognizer.</summary>
    private static Action? TapOf(View view)
    {
        var gesture = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
        return gesture == null ? null : () => Finger.Tap(view, gesture);
    }

    // ---- texts ----

    private static string TitleOf(Page? page) =>
        page == null ? "" : !string.IsNullOrEmpty(page.Title) ? page.Title : page.GetType().Name;

    private static bool IsBottomSheet(Type? type) =>
        type != null && (type.Name == "BottomSheet" || IsBottomSheet(type.BaseType));

    private static string? LabelText(Label label)
    {
        var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
        return label.TextType == TextType.Html && text != null ? Browser.HtmlToText(text) : text;
    }

    private static string ButtonText(Button button) =>
        !string.IsNullOrEmpty(button.Text) ? button.Text : Describe(button);

    private static string Describe(VisualElement element) =>
        SemanticProperties.GetDescription(element) ?? element.AutomationId ?? (element as Button)?.ImageSource?.ToString()
        ?? (element as ImageButton)?.Source?.ToString() ?? "(icon)";

    private string RadioText(RadioButton radio) => radio.Content switch
    {
        View view => string.Join(" ", Capture(() => Walk(view)).Select(l => l.Trim())),
        null => radio.Value?.ToString() ?? "",
        var content => content.ToString() ?? "",
    };

    private static string Typed(string? text, string? placeholder, bool password) =>
        !string.IsNullOrEmpty(text) ? (password ? new string('•', text.Length) : $"\"{text}\"") : $"({placeholder ?? "empty"})";

    private static string Quote(string? text) => string.IsNullOrEmpty(text) ? "" : $"\"{text}\"";
}
