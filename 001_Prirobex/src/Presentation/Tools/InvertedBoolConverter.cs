/*
 * Negates a boolean binding value and throws InvalidOperationException for any other input.
 * Converting back is not supported and returns null.
 */
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.Tools;

public class InvertedBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A null value also fails this check, so an unset binding throws instead of giving false.
        if (value is not bool)
            throw new InvalidOperationException("The target must be a boolean");

        return !(bool)value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => null;
}
