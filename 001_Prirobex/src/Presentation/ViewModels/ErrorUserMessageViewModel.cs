/*
 * Plain holder for an error's title, details and icon, with Warning64 as the icon unless another
 * is passed.
 */
namespace Prirobex.Presentation.ViewModels;

public class ErrorUserMessageViewModel
{
    public ErrorUserMessageViewModel(string title, string details, EvdevanIcon icon = EvdevanIcon.Warning64)
    {
        Title = title;
        Details = details;
        Icon = icon;
    }

    public string Title { get; set; }
    public string Details { get; set; }
    public EvdevanIcon Icon { get; set; }
}
