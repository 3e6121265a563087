/*
 * Shows the label's text with its rounded font size inserted before every colon. Setting
 * TextDebugSize stores a template and renders it, and later FontSize changes re-render from that
 * stored template.
 */
namespace Prirobex.Presentation.Components;

internal class FontSizeDebugEvdevanLabel : EvdevanLabel
{
    public static readonly BindableProperty TextDebugSizeProperty =
    BindableProperty.Create(
        nameof(TextDebugSize),
        typeof(string),
        typeof(FontSizeDebugEvdevanLabel),
        string.Empty,
        BindingMode.OneWay,
        propertyChanged: (bindable, oldValue, newValue) => (bindable as FontSizeDebugEvdevanLabel)?.OnTextDebugSizeChanged((string)oldValue, (string)newValue));

    public string TextDebugSize
    {
        get { return (string)GetValue(TextDebugSizeProperty); }
        set { SetValue(TextDebugSizeProperty, value); }
    }

    /// <summary>
    /// Stays null until a non-empty TextDebugSize arrives, so FontSize changes render nothing
    /// before then.
    /// </summary>
    private string _textTemplate;

    public FontSizeDebugEvdevanLabel()
    {
        PropertyChanged += EvdevanLabel_PropertyChanged;
    }

    private void EvdevanLabel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(FontSize) && !string.IsNullOrEmpty(_textTemplate))
        {
            SetFontSizeDebugText();
        }
    }

    private void SetFontSizeDebugText()
    {
        int fontSizeAdjusted = (int)Math.Round(FontSize);
        // For example, template "Title:" at FontSize 17.6 becomes "Title(18):".
        Text = _textTemplate.Replace(":", $"({fontSizeAdjusted}):");
    }

    private void OnTextDebugSizeChanged(string oldValue, string newValue)
    {
        // Null or empty values are ignored, so clearing TextDebugSize keeps the previous template
        // and text.
        if (!string.IsNullOrEmpty(newValue))
        {
            _textTemplate = newValue;
            SetFontSizeDebugText();
        }
    }
}
