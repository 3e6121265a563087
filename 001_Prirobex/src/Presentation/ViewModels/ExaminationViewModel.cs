/*
 * Builds the display model for one examination from its occurrences, which can be narrowed to a
 * single event id. The constructor derives every label, map link and ordered start list once.
 * Examination is kept so that EventIds and the bookability flags are read live on each access.
 * HasMultipleLocalities and HasMultipleStarts drive the virtual Show* toggles, which derived
 * classes can override. The map command opens a single link directly, or shows a bottom sheet to
 * choose among several, and then fills the current language into the URL before launching it.
 */
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Presentation.Services;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels
{
    public class ExaminationViewModel : ViewModelBase
    {
        protected readonly Examination Examination;
        private readonly BottomSheetService _bottomSheetService;

        /// <summary>
        /// A new command instance is created on every read of this property.
        /// </summary>
        public System.Windows.Input.ICommand OpenMapCommand => 
            new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(OpenMapAsync);

        public IEnumerable<int> EventIds => Examination.EventIds;

        public bool IsBookable => Examination.AnyIsBookable;

        public bool IsBookableInFuture => Examination.AnyIsBookableInFuture;

        public LocalizedString ExaminationLabel { get; }

        public LocalizedString CourseLabel { get; }

        public LocalizedString CreditsLabel { get; }

        public bool HasMultipleStarts { get; }
        public bool HasMultipleLocalities { get; }

        public List<ExaminationStartViewModel> Items { get; set; }

        public string CombinedLocationCityLabel { get; }

        public string CombinedLocationRoomLabel { get; }

        public bool HasLocationRoom => !string.IsNullOrEmpty(CombinedLocationRoomLabel);
        public bool HasLocationRoomMapLink { get; }

        public LocationRoomMapLinkViewModel[] LocationRoomMapLinks { get; }

        public string CombinedDateLabel { get; }

        public virtual bool ShowDateLabel => !HasMultipleStarts;

        public virtual bool ShowTimeLabel => !HasMultipleStarts;

        public virtual bool ShowDateOrTimeLabel => ShowDateLabel || ShowTimeLabel;

        public virtual bool ShowMultiStartList => HasMultipleStarts;

        public virtual bool ShowExaminationRegistrationStatus => !ShowMultiStartList;

        public ExaminationStartViewModel FirstItem { get; }

        public ExaminationViewModel(Examination examination,
            ExaminationConfig examinationConfig,
            DateTimeLocalizationService dateTimeLocalizationService,
            BottomSheetService bottomSheetService,
            IClock clock,
            int? forceSingleEventId = null)
        {
            Examination = examination;
            _bottomSheetService = bottomSheetService;
            ExaminationLabel = I18N.Translate($"{examination.ExaminationCode} - {examination.ExaminationNameSv}", $"{examination.ExaminationCode} - {examination.ExaminationNameEn}");
            CourseLabel = I18N.Translate($"{examination.CourseCode} {examination.CourseNameSv}", $"{examination.CourseCode} {examination.CourseNameEn}");
            CreditsLabel = I18N.Translate("Exams_CreditsFormat", s => string.Format(s, examination.Credits));

            // With forceSingleEventId null every occurrence is kept; with 42, only occurrences
            // whose EventId is 42 remain. At least one must remain, because First() further down
            // throws on an empty list.
            var filteredItems = examination.Items.Where(x => !forceSingleEventId.HasValue || x.EventId == forceSingleEventId.Value).ToList();

            // Dates are sorted before formatting and duplicate formatted strings are dropped, so
            // two occurrences on the same day show that day once.
            CombinedDateLabel = string.Join(", ",
                filteredItems
                    .OrderBy(x => x.ExamDate)
                    .Select(x => DateTimeMapper.Map(x.ExamDate))
                    .Distinct());

            CombinedLocationCityLabel = string.Join(", ",
                filteredItems
                    .Select(x => x.LocationCity)
                    .Distinct()
                    .OrderBy(x => x));

            // The first non-null personal room (LocationMyRoom) takes precedence over the general
            // room list for both the label and the map links.
            var locationRoom = filteredItems
                .Select(x => x.LocationMyRoom)
                .FirstOrDefault(x => x != null);

            var allLocationRooms = filteredItems
                .SelectMany(x => x.LocationRooms)
                .ToList();

            var locationRooms = allLocationRooms
                .Select(x => x.Name)
                .Distinct()
                .OrderBy(x => x)
                .ToList();

            // An empty result, when there is no personal room and no rooms, makes HasLocationRoom
            // false.
            CombinedLocationRoomLabel = locationRoom?.Name ?? string.Join(", ", locationRooms);
            HasLocationRoomMapLink = false;

            // Link priority is the personal room's own MapLink, then the configured fallback
            // template for that room, then, without a personal room, every room that carries a
            // link. If none applies, LocationRoomMapLinks stays null.
            if (locationRoom != null)
            {
                if (locationRoom.MapLink != null)
                {
                    LocationRoomMapLinks = new[]
                    {
                        new LocationRoomMapLinkViewModel(I18N.FromSingleString(locationRoom.Name), locationRoom.MapLink)
                    };
                    HasLocationRoomMapLink = true;
                }
                else if (!string.IsNullOrEmpty(examinationConfig.ExamFallbackMapsWebSiteUrlTemplate))
                {
                    // Escaping keeps spaces and reserved characters from breaking the URL, e.g.
                    // "Hall A" becomes "Hall%20A" before it replaces {locationName}.
                    var locationName = Uri.EscapeDataString(locationRoom.Name);
                    var url = examinationConfig.ExamFallbackMapsWebSiteUrlTemplate.Replace("{locationName}", locationName);

                    LocationRoomMapLinks = new[]
                    {
                        new LocationRoomMapLinkViewModel(I18N.FromSingleString(locationRoom.Name), url)
                    };
                    HasLocationRoomMapLink = true;
                }
            }
            else if (allLocationRooms.Any(x => x.MapLink != null))
            {
                // Links are not deduplicated, so a room that appears in several occurrences yields
                // one entry per appearance.
                LocationRoomMapLinks = allLocationRooms
                    .Where(x => x.MapLink != null)
                    .Select(x => new LocationRoomMapLinkViewModel(x.Name, x.MapLink))
                    .ToArray();
                HasLocationRoomMapLink = true;
            }

            var firstFilteredItem = filteredItems.First();
            // True only for a non-grouped exam whose occurrences all share the first one's date
            // and start time but span more than one distinct city. For example, the same slot in
            // two cities gives true, while two different start times give false.
            HasMultipleLocalities = !examination.IsGroupedExam && filteredItems.All(e => (firstFilteredItem.ExamDate == e.ExamDate) && (firstFilteredItem.ExamStartTime == e.ExamStartTime)) && filteredItems
                .Select(x => x.LocationCity)
                .Distinct()
                .Count() > 1;
            // Evaluated only when HasMultipleLocalities is false, so the two flags are never both
            // true.
            HasMultipleStarts = !HasMultipleLocalities && filteredItems.Count > 1 && examination.IsMultipleMaxPlatsExam;

            // The index is the position in registration-start order, and each start model also
            // receives the whole filtered list.
            var items = filteredItems
                .OrderBy(x => x.RegistrationPeriodStartDate)
                .Select((item, index) => new ExaminationStartViewModel(item, filteredItems, index, HasMultipleLocalities, dateTimeLocalizationService, clock))
                .ToList();

            // An occurrence booked by the user, or else one pre-booked, is moved to the front so
            // that FirstItem and the list lead with it.
            var bookedOccurrence = items.FirstOrDefault(x => x.IsBookedByMe) ?? items.FirstOrDefault(x => x.IsMaxPlatsPreBookedByMe);
            if (bookedOccurrence != null && items.Remove(bookedOccurrence))
            {
                items.Insert(0, bookedOccurrence);
            }

            Items = items;
            
            FirstItem = Items.FirstOrDefault();
        }

        private async Task OpenMapAsync()
        {
            // Without any links the command does nothing.
            if (LocationRoomMapLinks == null || !LocationRoomMapLinks.Any())
            {
                return;
            }

            if (LocationRoomMapLinks.Length == 1)
            {
                await OpenMapAsync(LocationRoomMapLinks.First());
            }
            else
            {
                var contentViewModel = new SelectMapLocationContentViewModel(_bottomSheetService.BottomSheetSizeConstants, LocationRoomMapLinks);
                var contentView = new SelectMapLocationContentView(contentViewModel);

                var footer = new EvdevanBottomSheetButtonFooter(I18N.Translate("Common_MapDirections"), contentViewModel.OpenMapCommand, EvdevanIcon.MapMarker);

                // A null result, meaning no location was chosen, opens nothing.
                var selectedLocation = await _bottomSheetService.ShowAsync<LocationRoomMapLinkViewModel>(contentView, contentViewModel, footer);
                if (selectedLocation != null)
                {
                    await OpenMapAsync(selectedLocation);
                }
            }
        }

        private async Task OpenMapAsync(LocationRoomMapLinkViewModel viewModel)
        {
            // The {language} placeholder becomes "sv" or "en" according to the active language.
            // Both the template and the resolved link are passed on for diagnostics.
            var link = viewModel.Url.Replace("{language}", I18N.Translate("sv", "en").Text);
            await LauncherService.OpenUrlAsync(link, GetDiagnosticsProperties(viewModel.Url, link));
        }
        
        private Dictionary<string, string> GetDiagnosticsProperties(string url, string link)
        {
            return ReportUtil.CreateProperties("Examination-OpenMapAsync", ("CombinedLocationRoomLabel", CombinedLocationRoomLabel), ("url", url), ("link", link));
        }
    }
}
