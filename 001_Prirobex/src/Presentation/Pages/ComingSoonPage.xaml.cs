using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages;

public partial class ComingSoonPage : ContentPageBase
{
	public ComingSoonPage()
	{
		InitializeComponent();
		// Every instance, including each subclass below, gets its own new view model, which
		// supplies all displayed content.
		BindingContext = new ComingSoonPageViewModel();
	}
}

public class ComingSoonStudyResultsPage : ComingSoonPage
{
	public ComingSoonStudyResultsPage() : base() { }
}

public class ComingSoonCampusBusPage : ComingSoonPage
{
	public ComingSoonCampusBusPage() : base() { }
}
