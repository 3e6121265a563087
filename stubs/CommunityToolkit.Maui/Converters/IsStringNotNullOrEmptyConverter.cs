// Stand-in for CommunityToolkit.Maui.Converters.IsStringNotNullOrEmptyConverter: true when the value
// is a string with at least one character. One way only.
using System.Globalization;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Converters;

public class IsStringNotNullOrEmptyConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => !string.IsNullOrEmpty(value as string);

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException($"{nameof(IsStringNotNullOrEmptyConverter)} converts one way only.");
}
