/*
 * Demo view code-behind that pairs every EvdevanIcon enum value with its name in a property.
 */
using Prirobex.Presentation.Components;

namespace Prirobex.Presentation.Pages.Demo;

public partial class IconContentView : ContentView
{
    public IconContentView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Each read rebuilds the list from the enum, so nothing is cached.
    /// </summary>
    public IEnumerable<Tuple<EvdevanIcon, string>> Icons => Enum.GetValues(typeof(EvdevanIcon)).Cast<EvdevanIcon>().Select(x => new Tuple<EvdevanIcon, string>(x, x.ToString())).ToList();
}
