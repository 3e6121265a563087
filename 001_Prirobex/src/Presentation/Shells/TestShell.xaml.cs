/*
 * Shell that loads its XAML-defined layout on construction, then maps four route names to page
 * types so routed navigation can create those pages by name.
 */
using Prirobex.Commons;
using Prirobex.Presentation.Pages.CampusBus;
using Prirobex.Presentation.Pages.Demo;
using Prirobex.Presentation.Pages.Examinations;
using Prirobex.Presentation.Pages.Home;
using Prirobex.Presentation.Pages.Maps;
using Prirobex.Presentation.Pages.RoomBooking;
using Prirobex.Presentation.Pages.Settings;

namespace Prirobex.Presentation.Shells;

public partial class TestShell : BaseShell
{
    public TestShell(IReportUtil reportUtil) : base(reportUtil)
    {
        InitializeComponent();

        InitializeRouting();
    }

    private void InitializeRouting()
    {
        // Navigation must use these route strings exactly; the two coming-soon pages come from the
        // Pages namespace, not the imported feature namespaces.
        Routing.RegisterRoute( "ExaminationsStartPage", typeof( ExaminationsStartPage ) );
        Routing.RegisterRoute( "ComingSoonStudyResultsPage", typeof( Pages.ComingSoonStudyResultsPage ) );
        Routing.RegisterRoute( "ComingSoonCampusBusPage", typeof( Pages.ComingSoonCampusBusPage ) );
        Routing.RegisterRoute( "SettingsPage", typeof( SettingsPage ) );
    }
}
