/*
 * Heading label whose settings come from its XAML, loaded by InitializeComponent.
 */
namespace Prirobex.Presentation.Components;

public partial class EvdevanHeadingLabel : Label
{
	public EvdevanHeadingLabel()
	{
		InitializeComponent();
	}
}
