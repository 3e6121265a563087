using System.Globalization;
using Prirobex.Commons.Config;
using Prirobex.Data;
using Prirobex.I18n;
using Prirobex.Presentation.Models;

namespace Prirobex.Presentation.ViewModels
{
    public class CampusBusCampusSelectionContentViewModel : CampusSelectionContentViewModel
    {
        private readonly IPreferenceService _preferenceService;

        /// <summary>
        /// The campuses carry the campus bus campus ids as invariant strings.
        /// </summary>
        public CampusBusCampusSelectionContentViewModel(BottomSheetSizeConstants bottomSheetSizeConstants, IPreferenceService preferenceService, List<EvdevanCampus> campuses) : base(bottomSheetSizeConstants, campuses)
        {
            _preferenceService = preferenceService;
            FooterViewModel.Text = "Common_Save".Translate();
        }

        protected override void OnConfirmSelectCampusId(string campusId)
        {
            // Stores the chosen campus id, which opens the bus map on that campus from now on. An
            // exception here makes the base show the Error state.
            _preferenceService.SetCampusBusCampusId(int.Parse(campusId, CultureInfo.InvariantCulture));
        }
    }
}
