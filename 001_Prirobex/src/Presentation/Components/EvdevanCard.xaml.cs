namespace Prirobex.Presentation.Components;

public partial class EvdevanCard : Border
{
    /// <summary>
    /// All appearance comes from the shared EvdevanCard style set in XAML.
    /// </summary>
    public EvdevanCard()
	{
		InitializeComponent();
	}
}
