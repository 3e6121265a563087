/*
 * Label subclass of EvdevanLabel whose content comes from its paired markup.
 */
namespace Prirobex.Presentation.Components
{
    public partial class EvdevanBodyLabel : EvdevanLabel
    {
        public EvdevanBodyLabel()
        {
            // Loads that markup; omitting it leaves the markup unapplied.
            InitializeComponent();
        }
    }
}
