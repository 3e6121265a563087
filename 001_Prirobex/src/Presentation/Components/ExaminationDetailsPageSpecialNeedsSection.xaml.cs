/*
 * Code-behind for a XAML section whose constructor just loads its markup.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class ExaminationDetailsPageSpecialNeedsSection
{
	public ExaminationDetailsPageSpecialNeedsSection()
	{
		// Creates the elements declared in XAML.
		InitializeComponent();
	}
}
