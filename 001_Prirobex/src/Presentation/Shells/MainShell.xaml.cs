/*
 * Builds the shell by passing the report utility to its base, then loading its markup.
 */
using Prirobex.Commons;
using Prirobex.Presentation.Shells;

namespace Prirobex.Presentation.Shells;

    public partial class MainShell : BaseShell
    {
        public MainShell(IReportUtil reportUtil) : base(reportUtil)
        {
            InitializeComponent();
        }
    }
