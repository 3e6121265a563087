/*
 * Extends the MAUI map interface with its view model and a flag for following the user.
 */
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Maps;

namespace Prirobex.Presentation.Components.Maps;

public interface IMapBase : IMap
{
    MapPageViewModelBase ViewModel { get; }
    bool IsFollowingUser { get; }
}
