/*
 * Exposes named theme colors as static properties, each resolved from the current application's
 * resource dictionary on every read, using the property's own name as the key. Each getter hands
 * its name through CallerMemberName to GetColorInternal, which asks GetResourceObjectInternal for
 * the resource and throws when nothing usable comes back. Nothing is cached, so a replaced
 * resource shows up on the next read. Application.Current must already exist before any property
 * is touched.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Prirobex.Presentation
{
    /// <summary>
    /// Colors that are looked up by name in the application resources.
    /// </summary>
    public static class PrirobexColors
    {
        /// <summary>
        /// The property name is the resource key, so renaming a property such as White needs a
        /// matching resource key, or every read of it throws.
        /// </summary>
        public static Color White => GetColorInternal();
        public static Color Black => GetColorInternal();

        public static Color TextDefault => GetColorInternal();
        public static Color TextDisabled => GetColorInternal();

        public static Color TextAlert => GetColorInternal();

        public static Color Grey10 => GetColorInternal();
        public static Color Grey20 => GetColorInternal();

        public static Color Grey80 => GetColorInternal();

        public static Color Grey100 => GetColorInternal();

        public static Color Grey120 => GetColorInternal();
        public static Color Grey140 => GetColorInternal();
        public static Color Grey160 => GetColorInternal();
        public static Color Grey180 => GetColorInternal();

        public static Color EvdevanGrey10 => GetColorInternal();
        public static Color EvdevanGrey20 => GetColorInternal();
        public static Color EvdevanGrey40 => GetColorInternal();
        public static Color EvdevanGrey60 => GetColorInternal();
        public static Color EvdevanGrey100 => GetColorInternal();
        public static Color EvdevanGrey180 => GetColorInternal();

        public static Color EvdevanBlue20 => GetColorInternal();
        public static Color EvdevanBlue40 => GetColorInternal();
        public static Color EvdevanBlue60 => GetColorInternal();
        public static Color EvdevanBlue100 => GetColorInternal();
        public static Color EvdevanBlue140 => GetColorInternal();

        public static Color EvdevanGreen20 => GetColorInternal();
        public static Color EvdevanGreen40 => GetColorInternal();
        public static Color EvdevanGreen60 => GetColorInternal();
        public static Color EvdevanGreen100 => GetColorInternal();
        
        public static Color EvdevanTurquoise40 => GetColorInternal();
        public static Color EvdevanTurquoise60 => GetColorInternal();
        
        public static Color EvdevanPurple10 => GetColorInternal();
        public static Color EvdevanPurple20 => GetColorInternal();
        public static Color EvdevanPurple40 => GetColorInternal();
        public static Color EvdevanPurple60 => GetColorInternal();

        public static Color EvdevanOrange20 => GetColorInternal();
        public static Color EvdevanOrange40 => GetColorInternal();
        public static Color EvdevanOrange60 => GetColorInternal();

        public static Color EvdevanYellow20 => GetColorInternal();
        public static Color EvdevanYellow40 => GetColorInternal();
        public static Color EvdevanYellow60 => GetColorInternal();
        public static Color EvdevanYellow100 => GetColorInternal();
        
        public static Color CardBlue => GetColorInternal();
        
        public static Color IconGrey => GetColorInternal();
        public static Color BackgroundGrey => GetColorInternal();
        public static Color ButtonDisabled => GetColorInternal();
        public static Color StrokeDividerUltraLight => GetColorInternal();
        public static Color StrokeDividerLight => GetColorInternal();
        public static Color StrokeDividerMedium => GetColorInternal();
        public static Color StrokeDividerDark => GetColorInternal();
    

        /// <summary>
        /// The compiler fills callerName with the calling property's name, so reading TextAlert
        /// looks up the key "TextAlert".
        /// </summary>
        private static Color GetColorInternal([CallerMemberName] string callerName = "")
        {
            // The as cast yields null both when the key is missing and when the resource exists
            // but is not a Color, so both cases end in the exception below.
            var color = PrirobexColors.GetResourceObjectInternal(callerName) as Color;
            if (color is null)
            {
                throw new ApplicationException("Could not find color with name '" + callerName + "'");
            }

            return color;
        }

        private static object? GetResourceObjectInternal(string resourceName)
        {
            // The null-forgiving operator means a missing Application.Current throws
            // NullReferenceException instead of returning null. Only the application's
            // ResourceDictionary is searched, not resources declared on a page or control.
            return Microsoft.Maui.Controls.Application.Current!.Resources.TryGetValue(resourceName, out var res) ? res : null;
        }

        
    }
}
