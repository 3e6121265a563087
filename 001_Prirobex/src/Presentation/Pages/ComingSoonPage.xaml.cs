using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages;

public partial class ComingSoonPage : ContentPageBase
{
	public ComingSoonPage(string? feature = null)
	{
		InitializeComponent();
		// Every instance, including each subclass below, gets its own new view model, which
		// supplies all displayed content for the feature the subclass names.
		BindingContext = new ComingSoonPageViewModel(feature);
	}
}

public class ComingSoonStudyResultsPage : ComingSoonPage
{
	public ComingSoonStudyResultsPage() : base(ComingSoonPageViewModel.StudyResults) { }
}

public class ComingSoonCampusBusPage : ComingSoonPage
{
	public ComingSoonCampusBusPage() : base(ComingSoonPageViewModel.CampusBus) { }
}
