/*
 * Choices for where a map pin's base is anchored.
 */
namespace Prirobex.Presentation.Components.Maps;

public enum EvdevanMapPinBaseAnchor
{
    Bottom,
    Center,
    Normal
}
