/*
 * Turns an optional icon enum value into a PNG image source, giving null when there is no icon.
 */
using System;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Prirobex.Presentation
{
    public static class EvdevanIconExtensions
    {
        public static ImageSource? ToImageSource(this EvdevanIcon? icon)
        {
            return icon == null ? 
                null : 
                ImageSource.FromFile("icon_" + string.Concat(icon.Value.ToString().Select((x, i) => i > 0 && char.IsUpper(x) ? $"_{x}" : x.ToString())).ToLower() + ".png");
        }
    }
}
