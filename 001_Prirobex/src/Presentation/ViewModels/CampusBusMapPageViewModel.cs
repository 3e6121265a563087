using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Data;
using Prirobex.I18n;
using Prirobex.Presentation.Services;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// The campus bus map: bus stops from the campus bus config and the live buses, both through
/// CampusBusService. A failed load shows its error message above the map and gives an empty list,
/// so the map keeps polling and the message goes away with the next successful load.
/// </summary>
public class CampusBusMapPageViewModel : MapPageViewModelBase
{
    private readonly CampusBusService _campusBusService;
    private readonly LocalizedString _errorGettingConfig = I18N.Translate("CampusBus_MapPage_ErrorGettingConfig");
    private readonly LocalizedString _errorGettingBuses = I18N.Translate("CampusBus_MapPage_ErrorGettingBuses");

    public CampusBusMapPageViewModel(
        CampusBusService campusBusService,
        CampusBusConfig campusBusConfig,
        IPreferenceService preferenceService,
        ILocationService locationService,
        BottomSheetService bottomSheetService
    ) : base(campusBusConfig, preferenceService, locationService, bottomSheetService)
    {
        _campusBusService = campusBusService;
    }

    public async Task<List<CampusBusStop>> GetBusStopsAsync()
    {
        try
        {
            CampusBusConfig campusBusConfig = await _campusBusService.GetCampusBusConfigAsync();
            SetErrorMessageShown(_errorGettingConfig, false);
            return campusBusConfig.BusStops;
        }
        catch (Exception)
        {
            // CampusBusService has already reported why neither a fresh nor a stored config was
            // available.
            SetErrorMessageShown(_errorGettingConfig, true);
            return new List<CampusBusStop>();
        }
    }

    public async Task<List<LiveBusInformation>> GetLiveBusesAsync()
    {
        try
        {
            List<LiveBusInformation>? buses = await _campusBusService.GetLiveBusesAsync();
            SetErrorMessageShown(_errorGettingBuses, false);
            return buses ?? new List<LiveBusInformation>();
        }
        catch (Exception exception)
        {
            // Polled every few seconds, so only the first failure of a run of failures is reported.
            if (SetErrorMessageShown(_errorGettingBuses, true))
            {
                ReportUtil.ReportException(exception);
            }
            return new List<LiveBusInformation>();
        }
    }

    /// <summary>
    /// Returns true when the message was not shown before.
    /// </summary>
    private bool SetErrorMessageShown(LocalizedString message, bool show)
    {
        bool wasShown = ErrorMessages.Contains(message);
        if (show && !wasShown)
        {
            ErrorMessages.Add(message);
        }
        else if (!show && wasShown)
        {
            ErrorMessages.Remove(message);
        }

        ShowErrorMessages = ErrorMessages.Count > 0;
        return show && !wasShown;
    }
}
