/*
 * Turns a bound value into an image source. Any value that is not an EvdevanIcon is cast to a null
 * icon before ToImageSource is called. Converting back always returns null.
 */
using System.Globalization;

namespace Prirobex.Presentation.Tools
{
    public class IconToImageSourceConverter : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            var icon = value as EvdevanIcon?;
            return icon.ToImageSource();
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
            => null;
    }
}
