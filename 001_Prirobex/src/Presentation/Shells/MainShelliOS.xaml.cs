/*
 * Sets up the iOS main shell: it passes the report utility to the base shell, loads the XAML
 * layout, then registers route names so Shell navigation can create these four pages by name.
 */
using Prirobex.Commons;
using Prirobex.I18n;
using Prirobex.Presentation.Pages;
using Prirobex.Presentation.Pages.Examinations;
using Prirobex.Presentation.Pages.Home;
using Prirobex.Presentation.Pages.Maps;
using Prirobex.Presentation.Pages.RoomBooking;
using Prirobex.Presentation.Pages.Schedule;
using Prirobex.Presentation.Pages.Settings;

namespace Prirobex.Presentation.Shells
{
	public partial class MainShelliOS : BaseShell
	{
		public MainShelliOS(IReportUtil reportUtil) : base(reportUtil)
		{
			InitializeComponent();
			InitializeRouting();
		}

		private void InitializeRouting()
		{
			// Each string is the route key that navigation calls must use exactly; the page is
			// created from the mapped type when navigated to.
			Routing.RegisterRoute("ExaminationsStartPage", typeof(ExaminationsStartPage));
			Routing.RegisterRoute("ComingSoonStudyResultsPage", typeof(ComingSoonStudyResultsPage));
			Routing.RegisterRoute("ComingSoonCampusBusPage", typeof(ComingSoonCampusBusPage));
			Routing.RegisterRoute("SettingsPage", typeof(SettingsPage));
		}
	}
}
