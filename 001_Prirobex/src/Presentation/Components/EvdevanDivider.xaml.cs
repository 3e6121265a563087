/*
 * Box-based divider whose settings come from its XAML, loaded by InitializeComponent.
 */
namespace Prirobex.Presentation.Components;
public partial class EvdevanDivider : BoxView
{
	public EvdevanDivider()
	{
		InitializeComponent();
	}
}
