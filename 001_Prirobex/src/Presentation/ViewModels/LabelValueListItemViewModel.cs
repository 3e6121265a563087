using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// A row of a LabelValueList: a translated label above its value. A row without a value is empty.
/// </summary>
public class LabelValueListItemViewModel : ILabelValueListItemViewModel
{
    public LabelValueListItemViewModel(string labelKey, string? value)
        : this(labelKey, string.IsNullOrEmpty(value) ? null : I18N.FromSingleString(value))
    {
    }

    public LabelValueListItemViewModel(string labelKey, LocalizedString? value)
    {
        Label = I18N.Translate(labelKey);
        Value = value;
    }

    public LocalizedString Label { get; }

    public LocalizedString? Value { get; }

    public virtual bool IsEmpty => string.IsNullOrWhiteSpace(Value?.Text);
}
