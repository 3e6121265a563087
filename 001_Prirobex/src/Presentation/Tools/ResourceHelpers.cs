/*
 * Returns the application resource under a key as a Style, or null when the application is null,
 * the key is missing or the value is not a Style.
 */
namespace Prirobex.Presentation.Tools
{
	public static class ResourceHelpers
	{
        public static Microsoft.Maui.Controls.Style? GetStyleResource(this Microsoft.Maui.Controls.Application application, string key)
        {
            if (application == null)
                return null;

            if (!application.Resources.TryGetValue(key, out object style))
                return null;

            return style as Microsoft.Maui.Controls.Style;
        }
	}
}
