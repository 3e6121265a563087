/*
 * Builds the page's map at the view model's default region, binding both page and map to one view
 * model.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components.Maps;

public class MapPageImpl : MapPage
{
    public MapPageImpl(MapPageViewModelBase viewModel)
    {
        var region = viewModel.DefaultRegion;
        
        Map = new MapBase(region, viewModel);

        BindingContext = viewModel;
    }
}
