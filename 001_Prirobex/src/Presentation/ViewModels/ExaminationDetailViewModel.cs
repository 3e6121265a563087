/*
 * Exposes display flags for one examination's detail view, computed from the wrapped Examination,
 * its Items and the base class's FirstItem, HasMultipleStarts and HasMultipleLocalities. Every
 * flag is re-evaluated on each read, so it stays current only if the view reads it again.
 * DisclaimerText is the exception: it is fixed once in the constructor, after the base constructor
 * has set up Examination.
 */
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.I18n;
using Prirobex.Presentation.Services;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.ViewModels
{
    public class ExaminationDetailViewModel : ExaminationViewModel
    {
        public string StudentInfo => Examination.StudentInfo;
        
        public bool ShowMainOccurrenceCard => !HasMultipleStarts;

        /// <summary>
        /// When the first item shows its fully-booked label, the top padding drops to 8; otherwise
        /// all four sides are 16.
        /// </summary>
        public Thickness MainOccurrenceCardPadding => FirstItem.ShowFullyBookedLabel ? new(16, 8, 16, 16) : new(16);
        
        /// <summary>
        /// All returns true on an empty Items list, so an examination with no items counts as
        /// cancelled.
        /// </summary>
        public bool ShowIsCancelledLabel => Examination.Items.All(i => i.IsCancelled);
        
        public bool ShowIsLastLabel => Examination.Items.Any(i => i.IsLast);
        
        public bool ShowIsSecondToLastLabel => Examination.Items.Any(i => i.IsSecondToLast);
        
        public bool ShowStudentInfo => !string.IsNullOrEmpty(Examination.StudentInfo);
        
        public bool ShowMaxPlatsDisclaimer => Examination.IsMaxPlatsExam;

        public bool ShowDigitalExamDisclaimer => Examination.IsRequestComputerExam;

        /// <summary>
        /// Reads the base class's Items rather than Examination.Items.
        /// </summary>
        public bool ShowExtendedTimeDisclaimer => Items.Any(i => i.HasExtendedTimeSaved);

        public bool ShowAnyDisclaimers => ShowMaxPlatsDisclaimer || ShowDigitalExamDisclaimer || ShowExtendedTimeDisclaimer;

        public bool ShowMaxPlatsOrDigitalExamDisclaimer => ShowMaxPlatsDisclaimer || ShowDigitalExamDisclaimer;

        public LocalizedString DisclaimerText { get; }

        public bool ShowBookComputerCard => FirstItem.IsBookedOrMaxPlatsPreBookedByMe && FirstItem.ShowRequestComputer;
        
        public bool ShowFullyBookedLabel => FirstItem.ShowFullyBookedLabel && !HasMultipleLocalities;

        public bool ShowComputerBookedStatus => FirstItem.IsComputerRequestedByMe;

        /// <summary>
        /// True only for a max-plats exam where every item is full and none is booked or pre-booked
        /// by the current user; with no items, both All checks pass.
        /// </summary>
        public bool ShowMaxPlatsNoMorePlacesMessageBar => Examination.IsMaxPlatsExam && 
                                                          Examination.Items.All(x => x.IsFullyBooked) &&
                                                          Examination.Items.All(x => !x.IsBookedByMe && !x.IsMaxPlatsPreBookedByMe);
        
        public ExaminationsDetailsPageViewModel ExaminationDetailsPageViewModel { get; }

        public ExaminationDetailViewModel(Examination examination, ExaminationsDetailsPageViewModel examinationsDetailsPageViewModel, ExaminationConfig examinationConfig, DateTimeLocalizationService dateTimeLocalizationService, BottomSheetService bottomSheetService, IClock clock, int? forceSingleEventId = null) 
            : base(examination, examinationConfig, dateTimeLocalizationService, bottomSheetService, clock, forceSingleEventId)
        {
            this.ExaminationDetailsPageViewModel = examinationsDetailsPageViewModel;
// The digital exam text wins when both flags hold; with neither, this is null, yet
// ShowAnyDisclaimers can still be true through the extended-time flag.
DisclaimerText = ShowDigitalExamDisclaimer ? I18N.Translate("Exams_Detail_DigitalExamDisclaimer") :
                ShowMaxPlatsDisclaimer ? I18N.Translate("Exams_Detail_MultipleStartsDisclaimer") : null;
        }
    }
}
