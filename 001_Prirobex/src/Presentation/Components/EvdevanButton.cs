/*
 * Declares three enums: button styles, the corners of a content-loading indicator box view, and
 * font weights.
 */
using Microsoft.Maui.Layouts;

namespace Prirobex.Presentation.Components;

public enum EvdevanButtonType
{
    Primary,
    Outline,
    Text,
    TextLight,
    TextSmall,
    AssistChip,
    SuggestionChip,
    EditFilterChip,
    InputChip,
}

public enum EvdevanContentLoadingIndicatorBoxViewCorner
{
    None,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
}

public enum EvdevanFontAttributes
{
    Light,
    Medium,
    Bold
}
