/*
 * XAML markup extension that turns a resource key, given as content or first argument, into a
 * one-way binding on the Text of a new key-based LocalizedString, one per use in markup.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.I18n;

[ContentProperty(nameof(ResourceKey))]
public class TranslateExtension : IMarkupExtension<BindingBase>
{
    public string ResourceKey { get; set; } = string.Empty;

    object? IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);

    public BindingBase ProvideValue(IServiceProvider serviceProvider)
    {
        var localizedString = I18N.Translate(ResourceKey);
        var binding = new Binding
        {
            Mode = BindingMode.OneWay,
            Path = nameof(LocalizedString.Text),
            Source = localizedString
        };

        return binding;
    }
}
