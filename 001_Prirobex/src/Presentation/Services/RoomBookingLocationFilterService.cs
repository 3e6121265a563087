/*
 * Saves and restores the room booking campus and building selection through the preference
 * service. SaveSelectedLocation stores the code of the first selected campus and the titles of its
 * selected buildings. GetPossibleLocationWithSavedSelection rebuilds the campus view models from
 * config, sorted by Order, with each campus's buildings grouped by campus code, and then reapplies
 * the saved choice.
 */
using Prirobex.Commons.Config;
using Prirobex.Data;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Services;

public class RoomBookingLocationFilterService
{
    private readonly IPreferenceService _preferenceService;
    private readonly RoomBookingConfig _roomBookingConfig;

    public RoomBookingLocationFilterService(
        IPreferenceService preferenceService,
        RoomBookingConfig roomBookingConfig
    )
    {
        _preferenceService = preferenceService;
        _roomBookingConfig = roomBookingConfig;
    }
        
    public void SaveSelectedLocation(IEnumerable<CampusWithBuildingViewModel> campuses)
    {
        var selectedCampus = campuses.FirstOrDefault(x => x.Selected);
        // When no campus is selected, both the campus and the buildings are saved as null.
        // Buildings whose title is null are dropped by OfType<string>.
        var selectedBuildings = selectedCampus?.Buildings.Where(x => x.Selected).Select(x => x.TitleStr).OfType<string>().ToArray();

        _preferenceService.SetRoomBookingCampus(selectedCampus?.Code);
        _preferenceService.SetRoomBookingBuildings(selectedBuildings);
    }

    public List<CampusWithBuildingViewModel> GetPossibleLocationWithSavedSelection()
    {
        // Fails fast when the config lacks either list, because no selection can be rebuilt
        // without them.
        if (_roomBookingConfig.Buildings == null)
        {
            throw new InvalidOperationException("Buildings cannot be null.");
        }

        if (_roomBookingConfig.Campuses == null)
        {
            throw new InvalidOperationException("Campuses cannot be null.");
        }

        // A building whose CampusCode matches no configured campus never appears in the result.
        var buildingsPerCampusCode = _roomBookingConfig.Buildings.GroupBy(c => c.CampusCode);
        var viewModelList = _roomBookingConfig.Campuses
            .OrderBy(c => c.Order)
            .Select(c => new CampusWithBuildingViewModel(
                code: c.Code,
                titleStr: c.Title,
                buildings: buildingsPerCampusCode
                    .Where(g => g.Key == c.Code)
                    .SelectMany(g => g.Select(b => new BuildingViewModel() { TitleStr = b.Title}))
            )).ToList();

        var savedCampusCode = _preferenceService.GetRoomBookingCampus();
        // An empty saved code, or a code that is no longer in the config, gives null, so the first
        // campus is selected instead.
        var savedCampus = string.IsNullOrEmpty(savedCampusCode) ? null : viewModelList.FirstOrDefault(x => x.Code == savedCampusCode);

        var campusToSelect = savedCampus ?? viewModelList.FirstOrDefault();
        
        // Selects the saved campus or the first campus
        if (campusToSelect != null)
        {
            campusToSelect.Selected = true;
        }
        
        // Saved buildings are restored only when the saved campus was found. After falling back to
        // the first campus, its buildings keep their constructed state.
        if (savedCampus != null)
        {
            var savedBuildings = _preferenceService.GetRoomBookingBuildings();
            
            foreach (var building in savedCampus.Buildings)
            {
                // Buildings are matched by title, so renaming a building in config drops it from
                // the saved selection.
                building.Selected = savedBuildings.Contains(building.TitleStr);
            }
        }

        return viewModelList;
    }

}
