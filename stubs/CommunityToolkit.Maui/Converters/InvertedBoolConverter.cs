// Stand-in for CommunityToolkit.Maui.Converters.InvertedBoolConverter: negates a bool both ways; a
// value that is not a bool (e.g. while a binding has no source yet) gives false.
using System.Globalization;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Converters;

public class InvertedBoolConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is bool b && !b;

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => value is bool b && !b;
}
