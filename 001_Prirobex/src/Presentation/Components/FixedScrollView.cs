/*
 * A ScrollView subclass whose only member is a parameterless constructor.
 */
namespace Prirobex.Presentation.Components;

public class FixedScrollView : ScrollView
{
    public FixedScrollView() : base() { }
}
