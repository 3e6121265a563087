/*
 * Code-behind whose constructor only loads the layout defined in markup.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class RadioButtonGroupItem
{
    public RadioButtonGroupItem()
    {
        InitializeComponent();
    }
}
