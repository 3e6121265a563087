/*
 * Specializes the campus selection sheet for the maps feature: the campus list comes from
 * EvdevanMapsConfig, and each confirmed campus id is stored through IPreferenceService.
 */
using Prirobex.Commons.Config;
using Prirobex.Data;
using Prirobex.I18n;
using Prirobex.Presentation.Models;

namespace Prirobex.Presentation.ViewModels
{
    public class EvdevanMapsCampusSelectionContentViewModel : CampusSelectionContentViewModel
    {
        private readonly IPreferenceService _preferenceService;
        
        /// <summary>
        /// OfType drops config entries that are not EvdevanCampus, including nulls.
        /// </summary>
        public EvdevanMapsCampusSelectionContentViewModel(IPreferenceService preferenceService, EvdevanMapsConfig config, BottomSheetSizeConstants bottomSheetSizeConstants) : base(bottomSheetSizeConstants, config.Campuses.OfType<EvdevanCampus>().ToList())
        {
            _preferenceService = preferenceService;
            FooterViewModel.Text = "Common_Save".Translate();
        }

        /// <summary>
        /// Runs on every confirmation, from the command and from close-on-select alike, so the
        /// stored id tracks the last confirmed campus.
        /// </summary>
        protected override void OnConfirmSelectCampusId(string campusId)
        {
            _preferenceService.SetEvdevanMapsCampusId(campusId);
        }
    }
}
