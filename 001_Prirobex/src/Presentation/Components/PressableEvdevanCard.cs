namespace Prirobex.Presentation.Components;

/// <summary>
/// A card (the EvdevanCard style) that can be tapped like a Pressable.
/// </summary>
public class PressableEvdevanCard : Pressable
{
    public PressableEvdevanCard()
    {
        SetDynamicResource(StyleProperty, "EvdevanCard");
    }
}
