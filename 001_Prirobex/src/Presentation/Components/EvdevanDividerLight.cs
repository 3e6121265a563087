/*
 * Divider whose color is set after the base constructor runs, replacing earlier values.
 */
namespace Prirobex.Presentation.Components;

public class EvdevanDividerLight : EvdevanDivider
{
	public EvdevanDividerLight() : base()
	{
		Color = PrirobexColors.StrokeDividerLight;
	}
}
