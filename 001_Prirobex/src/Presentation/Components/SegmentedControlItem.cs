/*
 * Holds one segment's data; a new item is enabled until IsEnabled is set false.
 */
namespace Prirobex.Presentation.Components;

public class SegmentedControlItem
{
    public string Title { get; set; }
    public string SubTitle { get; set; }
    public bool IsEnabled { get; set; } = true;
    public Color SelectedStrokeColor { get; set; }
    
    public override string ToString()
    {
        // With Title "A" and SubTitle "B" this gives "A (B)"; a null SubTitle gives Title, or ""
        // when Title is null.
        return SubTitle == null ? Title ?? "" : $"{Title} ({SubTitle})";
    }
}
