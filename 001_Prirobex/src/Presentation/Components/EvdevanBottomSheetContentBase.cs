/*
 * The bindable properties hold the header's title, the visibility of the two header buttons and
 * their texts, for subclasses to bind their header to. The two protected click handlers turn a
 * header button click into the Save or Cancel event, with this view as sender. The click's event
 * args are passed on unchanged. Nothing here closes the sheet; that is left to whoever listens to
 * the events.
 */
namespace Prirobex.Presentation.Components;

/// <summary>
/// The frame of an EvdevanBottomSheet: a header with title and optional cancel and save buttons
/// above the main content and the footer. The header buttons raise Cancel and Save.
/// </summary>
public abstract class EvdevanBottomSheetContentBase : ContentView
{
    /// <summary>
    /// Title, SaveButtonText and CancelButtonText have no default value, so their getters return
    /// null until a value is set.
    /// </summary>
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(EvdevanBottomSheetContentBase));

    /// <summary>
    /// Both header buttons stay hidden unless this flag, or the cancel one below, is set to true.
    /// </summary>
    public static readonly BindableProperty ShowSaveButtonProperty =
        BindableProperty.Create(nameof(ShowSaveButton), typeof(bool), typeof(EvdevanBottomSheetContentBase), false);

    public static readonly BindableProperty ShowCancelButtonProperty =
        BindableProperty.Create(nameof(ShowCancelButton), typeof(bool), typeof(EvdevanBottomSheetContentBase), false);

    public static readonly BindableProperty SaveButtonTextProperty =
        BindableProperty.Create(nameof(SaveButtonText), typeof(string), typeof(EvdevanBottomSheetContentBase));

    public static readonly BindableProperty CancelButtonTextProperty =
        BindableProperty.Create(nameof(CancelButtonText), typeof(string), typeof(EvdevanBottomSheetContentBase));

    /// <summary>
    /// Raised with this view as sender rather than the button that was clicked.
    /// </summary>
    public event EventHandler? Save;

    public event EventHandler? Cancel;

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public bool ShowSaveButton
    {
        get => (bool)GetValue(ShowSaveButtonProperty);
        set => SetValue(ShowSaveButtonProperty, value);
    }

    public bool ShowCancelButton
    {
        get => (bool)GetValue(ShowCancelButtonProperty);
        set => SetValue(ShowCancelButtonProperty, value);
    }

    public string SaveButtonText
    {
        get => (string)GetValue(SaveButtonTextProperty);
        set => SetValue(SaveButtonTextProperty, value);
    }

    public string CancelButtonText
    {
        get => (string)GetValue(CancelButtonTextProperty);
        set => SetValue(CancelButtonTextProperty, value);
    }

    /// <summary>
    /// Protected so that a subclass can use it as the Clicked handler of its own save button. A
    /// click does nothing when Save has no listeners.
    /// </summary>
    protected void SaveButton_OnClicked(object? sender, EventArgs e) => Save?.Invoke(this, e);

    protected void CancelButton_OnClicked(object? sender, EventArgs e) => Cancel?.Invoke(this, e);
}
