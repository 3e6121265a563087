// Stand-in for CommunityToolkit.Maui.Converters.IsNotNullConverter: true for any non-null value
// (an empty string counts as a value). One way only.
using System.Globalization;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Converters;

public class IsNotNullConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is not null;

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException($"{nameof(IsNotNullConverter)} converts one way only.");
}
