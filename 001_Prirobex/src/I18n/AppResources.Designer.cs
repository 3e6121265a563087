namespace Prirobex.I18n {
    /// <summary>
    ///   En klass med typade resurser för strängar etc.
    /// </summary>
    // Klassen har skapats automatiskt av StronglyTypedResourceBuilder
    // via ett verktyg som Resgen eller Visual Studio
    // Om du vill ha medlemmar i den här klassen ska du redigera resurserna (.resx)-filen
    // och köra om Resgen med alternativet /str, eller skapa ett VS-projekt igen.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Returnerar cachelagrad ResourceManager-instans som används av den här klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Prirobex.I18n.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Skriver över den aktuella trådens CurrentUICulture-egenskap för alla
        ///   resurshämtningar som använder den här starkt typade resursklassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Auth_LoginLandingPage_Login {
            get {
                return ResourceManager.GetString("Auth_LoginLandingPage_Login", resourceCulture);
            }
        }
        
        internal static string Auth_LoginPage_ErrorFinalizingLogin {
            get {
                return ResourceManager.GetString("Auth_LoginPage_ErrorFinalizingLogin", resourceCulture);
            }
        }
        
        internal static string Auth_LoginPage_FinalizingLoginPleaseWait {
            get {
                return ResourceManager.GetString("Auth_LoginPage_FinalizingLoginPleaseWait", resourceCulture);
            }
        }
        
        internal static string Auth_LoginPage_LoggedIn {
            get {
                return ResourceManager.GetString("Auth_LoginPage_LoggedIn", resourceCulture);
            }
        }
        
        internal static string Auth_LogoutBottomSheet_Continue {
            get {
                return ResourceManager.GetString("Auth_LogoutBottomSheet_Continue", resourceCulture);
            }
        }
        
        internal static string Auth_LogoutBottomSheet_LogoutDone {
            get {
                return ResourceManager.GetString("Auth_LogoutBottomSheet_LogoutDone", resourceCulture);
            }
        }
        
        internal static string Auth_LogoutBottomSheet_LogoutInProgress {
            get {
                return ResourceManager.GetString("Auth_LogoutBottomSheet_LogoutInProgress", resourceCulture);
            }
        }
        
        internal static string CampusBus_CampusBus {
            get {
                return ResourceManager.GetString("CampusBus_CampusBus", resourceCulture);
            }
        }
        
        internal static string CampusBus_GoodToKnow {
            get {
                return ResourceManager.GetString("CampusBus_GoodToKnow", resourceCulture);
            }
        }
        
        internal static string CampusBus_MapPage_ErrorGettingBuses {
            get {
                return ResourceManager.GetString("CampusBus_MapPage_ErrorGettingBuses", resourceCulture);
            }
        }
        
        internal static string CampusBus_MapPage_ErrorGettingConfig {
            get {
                return ResourceManager.GetString("CampusBus_MapPage_ErrorGettingConfig", resourceCulture);
            }
        }
        
        internal static string CampusBus_MapPage_SelectCampusButtonTitle {
            get {
                return ResourceManager.GetString("CampusBus_MapPage_SelectCampusButtonTitle", resourceCulture);
            }
        }
        
        internal static string CampusBus_MoreFeaturesComingSoonMessage {
            get {
                return ResourceManager.GetString("CampusBus_MoreFeaturesComingSoonMessage", resourceCulture);
            }
        }
        
        internal static string CampusBus_StartPage_LiveBusFeatureBody {
            get {
                return ResourceManager.GetString("CampusBus_StartPage_LiveBusFeatureBody", resourceCulture);
            }
        }
        
        internal static string CampusBus_StartPage_LiveBusFeatureSubTitle {
            get {
                return ResourceManager.GetString("CampusBus_StartPage_LiveBusFeatureSubTitle", resourceCulture);
            }
        }
        
        internal static string CampusBus_StartPage_LiveBusFeatureTitle {
            get {
                return ResourceManager.GetString("CampusBus_StartPage_LiveBusFeatureTitle", resourceCulture);
            }
        }
        
        internal static string CampusBus_StartPage_TrafficInformationButton {
            get {
                return ResourceManager.GetString("CampusBus_StartPage_TrafficInformationButton", resourceCulture);
            }
        }
        
        internal static string CampusBus_Timetable {
            get {
                return ResourceManager.GetString("CampusBus_Timetable", resourceCulture);
            }
        }
        
        internal static string ComingSoonPage_CampusBus_ButtonLabel {
            get {
                return ResourceManager.GetString("ComingSoonPage_CampusBus_ButtonLabel", resourceCulture);
            }
        }
        
        internal static string ComingSoonPage_CampusBus_Text {
            get {
                return ResourceManager.GetString("ComingSoonPage_CampusBus_Text", resourceCulture);
            }
        }
        
        internal static string ComingSoonPage_CampusBus_Text_ios {
            get {
                return ResourceManager.GetString("ComingSoonPage_CampusBus_Text_ios", resourceCulture);
            }
        }
        
        internal static string ComingSoonPage_StudyResults_ButtonLabel {
            get {
                return ResourceManager.GetString("ComingSoonPage_StudyResults_ButtonLabel", resourceCulture);
            }
        }
        
        internal static string ComingSoonPage_StudyResults_Text {
            get {
                return ResourceManager.GetString("ComingSoonPage_StudyResults_Text", resourceCulture);
            }
        }
        
        internal static string ComingSoonPage_StudyResults_Text_ios {
            get {
                return ResourceManager.GetString("ComingSoonPage_StudyResults_Text_ios", resourceCulture);
            }
        }
        
        internal static string ComingSoonPage_Text {
            get {
                return ResourceManager.GetString("ComingSoonPage_Text", resourceCulture);
            }
        }
        
        internal static string Common_AndroidClearSecureStorageError {
            get {
                return ResourceManager.GetString("Common_AndroidClearSecureStorageError", resourceCulture);
            }
        }
        
        internal static string Common_BottomSheet_Cancel {
            get {
                return ResourceManager.GetString("Common_BottomSheet_Cancel", resourceCulture);
            }
        }
        
        internal static string Common_BottomSheet_Clear {
            get {
                return ResourceManager.GetString("Common_BottomSheet_Clear", resourceCulture);
            }
        }
        
        internal static string Common_BottomSheet_Save {
            get {
                return ResourceManager.GetString("Common_BottomSheet_Save", resourceCulture);
            }
        }
        
        internal static string Common_CampusMalmstenLong {
            get {
                return ResourceManager.GetString("Common_CampusMalmstenLong", resourceCulture);
            }
        }
        
        internal static string Common_CampusNorrkopingLong {
            get {
                return ResourceManager.GetString("Common_CampusNorrkopingLong", resourceCulture);
            }
        }
        
        internal static string Common_CampusUSLong {
            get {
                return ResourceManager.GetString("Common_CampusUSLong", resourceCulture);
            }
        }
        
        internal static string Common_CampusVadstenaLong {
            get {
                return ResourceManager.GetString("Common_CampusVadstenaLong", resourceCulture);
            }
        }
        
        internal static string Common_CampusVallaLong {
            get {
                return ResourceManager.GetString("Common_CampusVallaLong", resourceCulture);
            }
        }
        
        internal static string Common_ChooseRoom {
            get {
                return ResourceManager.GetString("Common_ChooseRoom", resourceCulture);
            }
        }
        
        internal static string Common_Close {
            get {
                return ResourceManager.GetString("Common_Close", resourceCulture);
            }
        }
        
        internal static string Common_Discard {
            get {
                return ResourceManager.GetString("Common_Discard", resourceCulture);
            }
        }
        
        internal static string Common_Error_NetworkError {
            get {
                return ResourceManager.GetString("Common_Error_NetworkError", resourceCulture);
            }
        }
        
        internal static string Common_Error_TryAgain {
            get {
                return ResourceManager.GetString("Common_Error_TryAgain", resourceCulture);
            }
        }
        
        internal static string Common_Error_UnknownError {
            get {
                return ResourceManager.GetString("Common_Error_UnknownError", resourceCulture);
            }
        }
        
        internal static string Common_GenericErrorMessage {
            get {
                return ResourceManager.GetString("Common_GenericErrorMessage", resourceCulture);
            }
        }
        
        internal static string Common_MapDirections {
            get {
                return ResourceManager.GetString("Common_MapDirections", resourceCulture);
            }
        }
        
        internal static string Common_Related {
            get {
                return ResourceManager.GetString("Common_Related", resourceCulture);
            }
        }
        
        internal static string Common_Save {
            get {
                return ResourceManager.GetString("Common_Save", resourceCulture);
            }
        }
        
        internal static string Common_Today {
            get {
                return ResourceManager.GetString("Common_Today", resourceCulture);
            }
        }
        
        internal static string Common_Tomorrow {
            get {
                return ResourceManager.GetString("Common_Tomorrow", resourceCulture);
            }
        }
        
        internal static string Demo_ChangeLanguage {
            get {
                return ResourceManager.GetString("Demo_ChangeLanguage", resourceCulture);
            }
        }
        
        internal static string Demo_Counter {
            get {
                return ResourceManager.GetString("Demo_Counter", resourceCulture);
            }
        }
        
        internal static string Demo_OnlyEnglish {
            get {
                return ResourceManager.GetString("Demo_OnlyEnglish", resourceCulture);
            }
        }
        
        internal static string Demo_OnlySwedish {
            get {
                return ResourceManager.GetString("Demo_OnlySwedish", resourceCulture);
            }
        }
        
        internal static string Demo_Welcome {
            get {
                return ResourceManager.GetString("Demo_Welcome", resourceCulture);
            }
        }
        
        internal static string Exams_CreditsFormat {
            get {
                return ResourceManager.GetString("Exams_CreditsFormat", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_Cancelled {
            get {
                return ResourceManager.GetString("Exams_Detail_Cancelled", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_DigitalExamDisclaimer {
            get {
                return ResourceManager.GetString("Exams_Detail_DigitalExamDisclaimer", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_DigitalExamReadMore {
            get {
                return ResourceManager.GetString("Exams_Detail_DigitalExamReadMore", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_DigitalExamRequestComputerCard_ComputerRequested {
            get {
                return ResourceManager.GetString("Exams_Detail_DigitalExamRequestComputerCard_ComputerRequested", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_DigitalExamRequestComputerCard_RequestComputer {
            get {
                return ResourceManager.GetString("Exams_Detail_DigitalExamRequestComputerCard_RequestComputer", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_DigitalExamRequestComputerCard_TextBooked {
            get {
                return ResourceManager.GetString("Exams_Detail_DigitalExamRequestComputerCard_TextBooked", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_DigitalExamRequestComputerCard_TextNotBooked {
            get {
                return ResourceManager.GetString("Exams_Detail_DigitalExamRequestComputerCard_TextNotBooked", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_DigitalExamRequestComputerCard_Title {
            get {
                return ResourceManager.GetString("Exams_Detail_DigitalExamRequestComputerCard_Title", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_DigitalExamRequestComputerCard_UnRequestComputer {
            get {
                return ResourceManager.GetString("Exams_Detail_DigitalExamRequestComputerCard_UnRequestComputer", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_ExamIsCancelled {
            get {
                return ResourceManager.GetString("Exams_Detail_ExamIsCancelled", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_ExtendedTimeDisclaimer {
            get {
                return ResourceManager.GetString("Exams_Detail_ExtendedTimeDisclaimer", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_LastExam {
            get {
                return ResourceManager.GetString("Exams_Detail_LastExam", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_MaxPlatsNoMorePlaces {
            get {
                return ResourceManager.GetString("Exams_Detail_MaxPlatsNoMorePlaces", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_MaxPlatsNoMorePlacesAfterPreRegister {
            get {
                return ResourceManager.GetString("Exams_Detail_MaxPlatsNoMorePlacesAfterPreRegister", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_MaxPlatsNoMorePlacesBeforePreRegisterBody {
            get {
                return ResourceManager.GetString("Exams_Detail_MaxPlatsNoMorePlacesBeforePreRegisterBody", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_MaxPlatsNoMorePlacesBeforePreRegisterTitle {
            get {
                return ResourceManager.GetString("Exams_Detail_MaxPlatsNoMorePlacesBeforePreRegisterTitle", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_MultipleStartsDisclaimer {
            get {
                return ResourceManager.GetString("Exams_Detail_MultipleStartsDisclaimer", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_MultipleStartsReadMore {
            get {
                return ResourceManager.GetString("Exams_Detail_MultipleStartsReadMore", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_Register {
            get {
                return ResourceManager.GetString("Exams_Detail_Register", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_BottomSheetText {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_BottomSheetText", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_BottomSheetTitle {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_BottomSheetTitle", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_ErrorContactExaminationService {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_ErrorContactExaminationService", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_ErrorMessageStandardTitle {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_ErrorMessageStandardTitle", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_ErrorNoComputerAvailable {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_ErrorNoComputerAvailable", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_ErrorUnknownError {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_ErrorUnknownError", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_Loading {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_Loading", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_SuccessHeading {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_SuccessHeading", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_RequestComputerCard_SuccessText {
            get {
                return ResourceManager.GetString("Exams_Detail_RequestComputerCard_SuccessText", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SecondToLastExam {
            get {
                return ResourceManager.GetString("Exams_Detail_SecondToLastExam", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SpecialNeeds_CardHeading {
            get {
                return ResourceManager.GetString("Exams_Detail_SpecialNeeds_CardHeading", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SpecialNeeds_CardText {
            get {
                return ResourceManager.GetString("Exams_Detail_SpecialNeeds_CardText", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SpecialNeeds_ConfirmPopupMessage {
            get {
                return ResourceManager.GetString("Exams_Detail_SpecialNeeds_ConfirmPopupMessage", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SpecialNeeds_ConfirmPopupTitle {
            get {
                return ResourceManager.GetString("Exams_Detail_SpecialNeeds_ConfirmPopupTitle", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SpecialNeeds_EditButton {
            get {
                return ResourceManager.GetString("Exams_Detail_SpecialNeeds_EditButton", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SpecialNeeds_EmptyView {
            get {
                return ResourceManager.GetString("Exams_Detail_SpecialNeeds_EmptyView", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SpecialNeeds_ExtendedTimeItemSubTitle {
            get {
                return ResourceManager.GetString("Exams_Detail_SpecialNeeds_ExtendedTimeItemSubTitle", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_SpecialNeeds_LastEditDay {
            get {
                return ResourceManager.GetString("Exams_Detail_SpecialNeeds_LastEditDay", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_UnRegister {
            get {
                return ResourceManager.GetString("Exams_Detail_UnRegister", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_UnRequestComputerCard_BottomSheetText {
            get {
                return ResourceManager.GetString("Exams_Detail_UnRequestComputerCard_BottomSheetText", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_UnRequestComputerCard_BottomSheetTitle {
            get {
                return ResourceManager.GetString("Exams_Detail_UnRequestComputerCard_BottomSheetTitle", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_UnRequestComputerCard_ErrorMessageStandardTitle {
            get {
                return ResourceManager.GetString("Exams_Detail_UnRequestComputerCard_ErrorMessageStandardTitle", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_UnRequestComputerCard_Loading {
            get {
                return ResourceManager.GetString("Exams_Detail_UnRequestComputerCard_Loading", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_UnRequestComputerCard_SuccessHeading {
            get {
                return ResourceManager.GetString("Exams_Detail_UnRequestComputerCard_SuccessHeading", resourceCulture);
            }
        }
        
        internal static string Exams_Detail_UnRequestComputerCard_SuccessText {
            get {
                return ResourceManager.GetString("Exams_Detail_UnRequestComputerCard_SuccessText", resourceCulture);
            }
        }
        
        internal static string Exams_DigitalExamModalPage_ReadMoreLinkText {
            get {
                return ResourceManager.GetString("Exams_DigitalExamModalPage_ReadMoreLinkText", resourceCulture);
            }
        }
        
        internal static string Exams_DigitalExamModalPage_Text {
            get {
                return ResourceManager.GetString("Exams_DigitalExamModalPage_Text", resourceCulture);
            }
        }
        
        internal static string Exams_DigitalExamModalPage_Title {
            get {
                return ResourceManager.GetString("Exams_DigitalExamModalPage_Title", resourceCulture);
            }
        }
        
        internal static string Exams_MaxPlatsModalPage_DetailsHeader {
            get {
                return ResourceManager.GetString("Exams_MaxPlatsModalPage_DetailsHeader", resourceCulture);
            }
        }
        
        internal static string Exams_MaxPlatsModalPage_DetailsText {
            get {
                return ResourceManager.GetString("Exams_MaxPlatsModalPage_DetailsText", resourceCulture);
            }
        }
        
        internal static string Exams_MaxPlatsModalPage_IntroHeader {
            get {
                return ResourceManager.GetString("Exams_MaxPlatsModalPage_IntroHeader", resourceCulture);
            }
        }
        
        internal static string Exams_MaxPlatsModalPage_IntroText {
            get {
                return ResourceManager.GetString("Exams_MaxPlatsModalPage_IntroText", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorAlreadyBookedWithOtherCodes {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorAlreadyBookedWithOtherCodes", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorContactAdministration {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorContactAdministration", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorExamIsCancelled {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorExamIsCancelled", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorExamIsFull {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorExamIsFull", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorExamIsFullButThereAreOtherStartTimes {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorExamIsFullButThereAreOtherStartTimes", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorMessageStandardTitle {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorMessageStandardTitle", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorOnlyOneAllowed {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorOnlyOneAllowed", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorOnlyOneAllowedShowLimitingExams {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorOnlyOneAllowedShowLimitingExams", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorStudentMissingPrerequisitesFormat {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorStudentMissingPrerequisitesFormat", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorStudentMissingPrerequisitesOfferPrebook {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorStudentMissingPrerequisitesOfferPrebook", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorStudentMissingPrerequisitesUseLisam {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorStudentMissingPrerequisitesUseLisam", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorStudentNotRegisteredFormat {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorStudentNotRegisteredFormat", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorStudentNotRegisteredOfferPrebook {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorStudentNotRegisteredOfferPrebook", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorTooEarlyForBooking {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorTooEarlyForBooking", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorTooLateForBookingFormat {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorTooLateForBookingFormat", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorUnknownError {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorUnknownError", resourceCulture);
            }
        }
        
        internal static string Exams_Register_ErrorUpdatePrirobex {
            get {
                return ResourceManager.GetString("Exams_Register_ErrorUpdatePrirobex", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_Loading {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_Loading", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_NotRegisteredWarning {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_NotRegisteredWarning", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_RegisterButton {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_RegisterButton", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_SpecialNeedsButton {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_SpecialNeedsButton", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_SpecialNeedsHeading {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_SpecialNeedsHeading", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_SpecialNeedsText {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_SpecialNeedsText", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_SuccessHeading {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_SuccessHeading", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_SuccessText {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_SuccessText", resourceCulture);
            }
        }
        
        internal static string Exams_RegisterBottomSheet_Title {
            get {
                return ResourceManager.GetString("Exams_RegisterBottomSheet_Title", resourceCulture);
            }
        }
        
        internal static string Exams_RegistrationStatus_BookedFormat {
            get {
                return ResourceManager.GetString("Exams_RegistrationStatus_BookedFormat", resourceCulture);
            }
        }
        
        internal static string Exams_RegistrationStatus_ClosesFormat {
            get {
                return ResourceManager.GetString("Exams_RegistrationStatus_ClosesFormat", resourceCulture);
            }
        }
        
        internal static string Exams_RegistrationStatus_IsClosedFormat {
            get {
                return ResourceManager.GetString("Exams_RegistrationStatus_IsClosedFormat", resourceCulture);
            }
        }
        
        internal static string Exams_RegistrationStatus_OpensFormat {
            get {
                return ResourceManager.GetString("Exams_RegistrationStatus_OpensFormat", resourceCulture);
            }
        }
        
        internal static string Exams_SearchForExams {
            get {
                return ResourceManager.GetString("Exams_SearchForExams", resourceCulture);
            }
        }
        
        internal static string Exams_SearchForExams_NoExamsFound {
            get {
                return ResourceManager.GetString("Exams_SearchForExams_NoExamsFound", resourceCulture);
            }
        }
        
        internal static string Exams_SearchForExams_SearchTips {
            get {
                return ResourceManager.GetString("Exams_SearchForExams_SearchTips", resourceCulture);
            }
        }
        
        internal static string Exams_SearchResults {
            get {
                return ResourceManager.GetString("Exams_SearchResults", resourceCulture);
            }
        }
        
        internal static string Exams_SessionLabelFormat {
            get {
                return ResourceManager.GetString("Exams_SessionLabelFormat", resourceCulture);
            }
        }
        
        internal static string Exams_SpecialNeedsEditModal_Heading {
            get {
                return ResourceManager.GetString("Exams_SpecialNeedsEditModal_Heading", resourceCulture);
            }
        }
        
        internal static string Exams_SpecialNeedsEditModal_Info {
            get {
                return ResourceManager.GetString("Exams_SpecialNeedsEditModal_Info", resourceCulture);
            }
        }
        
        internal static string Exams_SpecialNeedsEditModal_SaveResultErrorExamIsCancelled {
            get {
                return ResourceManager.GetString("Exams_SpecialNeedsEditModal_SaveResultErrorExamIsCancelled", resourceCulture);
            }
        }
        
        internal static string Exams_SpecialNeedsEditModal_SaveResultErrorNoSpecialNeedsTimePeriod {
            get {
                return ResourceManager.GetString("Exams_SpecialNeedsEditModal_SaveResultErrorNoSpecialNeedsTimePeriod", resourceCulture);
            }
        }
        
        internal static string Exams_SpecialNeedsEditModal_SaveResultErrorNotRegistered {
            get {
                return ResourceManager.GetString("Exams_SpecialNeedsEditModal_SaveResultErrorNotRegistered", resourceCulture);
            }
        }
        
        internal static string Exams_SpecialNeedsEditModal_SaveResultErrorUnknownError {
            get {
                return ResourceManager.GetString("Exams_SpecialNeedsEditModal_SaveResultErrorUnknownError", resourceCulture);
            }
        }
        
        internal static string Exams_SpecialNeedsEditModal_SaveResultTooLate {
            get {
                return ResourceManager.GetString("Exams_SpecialNeedsEditModal_SaveResultTooLate", resourceCulture);
            }
        }
        
        internal static string Exams_SpecialNeedsEditModal_SaveResultWarnSomeSavedSomeNot {
            get {
                return ResourceManager.GetString("Exams_SpecialNeedsEditModal_SaveResultWarnSomeSavedSomeNot", resourceCulture);
            }
        }
        
        internal static string Exams_StartPage_BookedEmpty {
            get {
                return ResourceManager.GetString("Exams_StartPage_BookedEmpty", resourceCulture);
            }
        }
        
        internal static string Exams_StartPage_BookedHeading {
            get {
                return ResourceManager.GetString("Exams_StartPage_BookedHeading", resourceCulture);
            }
        }
        
        internal static string Exams_StartPage_FutureHeading {
            get {
                return ResourceManager.GetString("Exams_StartPage_FutureHeading", resourceCulture);
            }
        }
        
        internal static string Exams_StartPage_OpenEmpty {
            get {
                return ResourceManager.GetString("Exams_StartPage_OpenEmpty", resourceCulture);
            }
        }
        
        internal static string Exams_StartPage_OpenHeading {
            get {
                return ResourceManager.GetString("Exams_StartPage_OpenHeading", resourceCulture);
            }
        }
        
        internal static string Exams_StartPageRelated_SearchSubTitle {
            get {
                return ResourceManager.GetString("Exams_StartPageRelated_SearchSubTitle", resourceCulture);
            }
        }
        
        internal static string Exams_StartPageRelated_SearchTitle {
            get {
                return ResourceManager.GetString("Exams_StartPageRelated_SearchTitle", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegister_ErrorContactAdministration {
            get {
                return ResourceManager.GetString("Exams_UnRegister_ErrorContactAdministration", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegister_ErrorExamIsCancelled {
            get {
                return ResourceManager.GetString("Exams_UnRegister_ErrorExamIsCancelled", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegister_ErrorMessageStandardTitle {
            get {
                return ResourceManager.GetString("Exams_UnRegister_ErrorMessageStandardTitle", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegister_ErrorTooLateForUnbooking {
            get {
                return ResourceManager.GetString("Exams_UnRegister_ErrorTooLateForUnbooking", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegister_ErrorUnknown {
            get {
                return ResourceManager.GetString("Exams_UnRegister_ErrorUnknown", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegisterBottomSheet_Loading {
            get {
                return ResourceManager.GetString("Exams_UnRegisterBottomSheet_Loading", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegisterBottomSheet_SuccessHeading {
            get {
                return ResourceManager.GetString("Exams_UnRegisterBottomSheet_SuccessHeading", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegisterBottomSheet_SuccessText {
            get {
                return ResourceManager.GetString("Exams_UnRegisterBottomSheet_SuccessText", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegisterBottomSheet_Title {
            get {
                return ResourceManager.GetString("Exams_UnRegisterBottomSheet_Title", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegisterBottomSheet_UnRegisterButton {
            get {
                return ResourceManager.GetString("Exams_UnRegisterBottomSheet_UnRegisterButton", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegisterBottomSheet_WarningClosed {
            get {
                return ResourceManager.GetString("Exams_UnRegisterBottomSheet_WarningClosed", resourceCulture);
            }
        }
        
        internal static string Exams_UnRegisterBottomSheet_WarningOpen {
            get {
                return ResourceManager.GetString("Exams_UnRegisterBottomSheet_WarningOpen", resourceCulture);
            }
        }
        
        internal static string Home_Exam {
            get {
                return ResourceManager.GetString("Home_Exam", resourceCulture);
            }
        }
        
        internal static string Home_Exam_OpenForRegistration {
            get {
                return ResourceManager.GetString("Home_Exam_OpenForRegistration", resourceCulture);
            }
        }
        
        internal static string Home_Exam_YourUpcomingExams {
            get {
                return ResourceManager.GetString("Home_Exam_YourUpcomingExams", resourceCulture);
            }
        }
        
        internal static string Home_RoomBooking {
            get {
                return ResourceManager.GetString("Home_RoomBooking", resourceCulture);
            }
        }
        
        internal static string Home_Schedule {
            get {
                return ResourceManager.GetString("Home_Schedule", resourceCulture);
            }
        }
        
        internal static string EvdevanMaps_Location_LocationDeniedForApplication {
            get {
                return ResourceManager.GetString("EvdevanMaps_Location_LocationDeniedForApplication", resourceCulture);
            }
        }
        
        internal static string EvdevanMaps_Location_LocationDisabledForAppMessage {
            get {
                return ResourceManager.GetString("EvdevanMaps_Location_LocationDisabledForAppMessage", resourceCulture);
            }
        }
        
        internal static string EvdevanMaps_Location_LocationDisabledOnPhoneMessage {
            get {
                return ResourceManager.GetString("EvdevanMaps_Location_LocationDisabledOnPhoneMessage", resourceCulture);
            }
        }
        
        internal static string EvdevanMaps_Location_LocationUsageExplanationMessage {
            get {
                return ResourceManager.GetString("EvdevanMaps_Location_LocationUsageExplanationMessage", resourceCulture);
            }
        }
        
        internal static string EvdevanMaps_SelectCampus_Title {
            get {
                return ResourceManager.GetString("EvdevanMaps_SelectCampus_Title", resourceCulture);
            }
        }
        
        internal static string Navigation_CampusBus {
            get {
                return ResourceManager.GetString("Navigation_CampusBus", resourceCulture);
            }
        }
        
        internal static string Navigation_Exam {
            get {
                return ResourceManager.GetString("Navigation_Exam", resourceCulture);
            }
        }
        
        internal static string Navigation_Map {
            get {
                return ResourceManager.GetString("Navigation_Map", resourceCulture);
            }
        }
        
        internal static string Navigation_More {
            get {
                return ResourceManager.GetString("Navigation_More", resourceCulture);
            }
        }
        
        internal static string Navigation_RoomBooking {
            get {
                return ResourceManager.GetString("Navigation_RoomBooking", resourceCulture);
            }
        }
        
        internal static string Navigation_RoomBooking_AvailableRooms {
            get {
                return ResourceManager.GetString("Navigation_RoomBooking_AvailableRooms", resourceCulture);
            }
        }
        
        internal static string Navigation_RoomBooking_MyBookings {
            get {
                return ResourceManager.GetString("Navigation_RoomBooking_MyBookings", resourceCulture);
            }
        }
        
        internal static string Navigation_Schedule {
            get {
                return ResourceManager.GetString("Navigation_Schedule", resourceCulture);
            }
        }
        
        internal static string Navigation_Settings {
            get {
                return ResourceManager.GetString("Navigation_Settings", resourceCulture);
            }
        }
        
        internal static string Navigation_Start {
            get {
                return ResourceManager.GetString("Navigation_Start", resourceCulture);
            }
        }
        
        internal static string Navigation_StudyResults {
            get {
                return ResourceManager.GetString("Navigation_StudyResults", resourceCulture);
            }
        }
        
        internal static string RoomBooking_AvailableRooms_CampusUsDisclaimer_DismissButtonText {
            get {
                return ResourceManager.GetString("RoomBooking_AvailableRooms_CampusUsDisclaimer_DismissButtonText", resourceCulture);
            }
        }
        
        internal static string RoomBooking_AvailableRooms_CampusUsDisclaimer_Message {
            get {
                return ResourceManager.GetString("RoomBooking_AvailableRooms_CampusUsDisclaimer_Message", resourceCulture);
            }
        }
        
        internal static string RoomBooking_AvailableRooms_NoAvailableRooms {
            get {
                return ResourceManager.GetString("RoomBooking_AvailableRooms_NoAvailableRooms", resourceCulture);
            }
        }
        
        internal static string RoomBooking_AvailableRooms_NoAvailableRoomsTips {
            get {
                return ResourceManager.GetString("RoomBooking_AvailableRooms_NoAvailableRoomsTips", resourceCulture);
            }
        }
        
        internal static string RoomBooking_Book {
            get {
                return ResourceManager.GetString("RoomBooking_Book", resourceCulture);
            }
        }
        
        internal static string RoomBooking_BookBottomSheet_BookButton {
            get {
                return ResourceManager.GetString("RoomBooking_BookBottomSheet_BookButton", resourceCulture);
            }
        }
        
        internal static string RoomBooking_BookBottomSheet_Done {
            get {
                return ResourceManager.GetString("RoomBooking_BookBottomSheet_Done", resourceCulture);
            }
        }
        
        internal static string RoomBooking_BookBottomSheet_End {
            get {
                return ResourceManager.GetString("RoomBooking_BookBottomSheet_End", resourceCulture);
            }
        }
        
        internal static string RoomBooking_BookBottomSheet_ErrorUnknown {
            get {
                return ResourceManager.GetString("RoomBooking_BookBottomSheet_ErrorUnknown", resourceCulture);
            }
        }
        
        internal static string RoomBooking_BookBottomSheet_Loading {
            get {
                return ResourceManager.GetString("RoomBooking_BookBottomSheet_Loading", resourceCulture);
            }
        }
        
        internal static string RoomBooking_BookBottomSheet_Start {
            get {
                return ResourceManager.GetString("RoomBooking_BookBottomSheet_Start", resourceCulture);
            }
        }
        
        internal static string RoomBooking_BookBottomSheet_TitleFormat {
            get {
                return ResourceManager.GetString("RoomBooking_BookBottomSheet_TitleFormat", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayPicker_ApplyFilterButton {
            get {
                return ResourceManager.GetString("RoomBooking_DayPicker_ApplyFilterButton", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayPicker_DisabledFirstDayText {
            get {
                return ResourceManager.GetString("RoomBooking_DayPicker_DisabledFirstDayText", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayPicker_DisabledText {
            get {
                return ResourceManager.GetString("RoomBooking_DayPicker_DisabledText", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayPicker_EmptyFilterLabel {
            get {
                return ResourceManager.GetString("RoomBooking_DayPicker_EmptyFilterLabel", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayPicker_Title {
            get {
                return ResourceManager.GetString("RoomBooking_DayPicker_Title", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayTimeFilter_LengthNHoursFormat {
            get {
                return ResourceManager.GetString("RoomBooking_DayTimeFilter_LengthNHoursFormat", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayTimeFilter_LengthOneHour {
            get {
                return ResourceManager.GetString("RoomBooking_DayTimeFilter_LengthOneHour", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayTimeFilter_SelectDay {
            get {
                return ResourceManager.GetString("RoomBooking_DayTimeFilter_SelectDay", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayTimeFilter_SelectEndTime {
            get {
                return ResourceManager.GetString("RoomBooking_DayTimeFilter_SelectEndTime", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DayTimeFilter_SelectStartTime {
            get {
                return ResourceManager.GetString("RoomBooking_DayTimeFilter_SelectStartTime", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DetailsPage_AvailableTimesHeading {
            get {
                return ResourceManager.GetString("RoomBooking_DetailsPage_AvailableTimesHeading", resourceCulture);
            }
        }
        
        internal static string RoomBooking_DetailsPage_RoomDetailsHeading {
            get {
                return ResourceManager.GetString("RoomBooking_DetailsPage_RoomDetailsHeading", resourceCulture);
            }
        }
        
        internal static string RoomBooking_LocationFilter_AllBuildings {
            get {
                return ResourceManager.GetString("RoomBooking_LocationFilter_AllBuildings", resourceCulture);
            }
        }
        
        internal static string RoomBooking_LocationFilter_ApplyFilterButton {
            get {
                return ResourceManager.GetString("RoomBooking_LocationFilter_ApplyFilterButton", resourceCulture);
            }
        }
        
        internal static string RoomBooking_LocationFilter_Title {
            get {
                return ResourceManager.GetString("RoomBooking_LocationFilter_Title", resourceCulture);
            }
        }
        
        internal static string RoomBooking_MyBooking_EmptyDescription {
            get {
                return ResourceManager.GetString("RoomBooking_MyBooking_EmptyDescription", resourceCulture);
            }
        }
        
        internal static string RoomBooking_MyBooking_EmptyTitle {
            get {
                return ResourceManager.GetString("RoomBooking_MyBooking_EmptyTitle", resourceCulture);
            }
        }
        
        internal static string RoomBooking_NumberOfSeats {
            get {
                return ResourceManager.GetString("RoomBooking_NumberOfSeats", resourceCulture);
            }
        }
        
        internal static string RoomBooking_RoomMapUrlUnavailableErrorMessage {
            get {
                return ResourceManager.GetString("RoomBooking_RoomMapUrlUnavailableErrorMessage", resourceCulture);
            }
        }
        
        internal static string RoomBooking_RoomUnavailableErrorMessage {
            get {
                return ResourceManager.GetString("RoomBooking_RoomUnavailableErrorMessage", resourceCulture);
            }
        }
        
        internal static string RoomBooking_UnBook {
            get {
                return ResourceManager.GetString("RoomBooking_UnBook", resourceCulture);
            }
        }
        
        internal static string RoomBooking_UnBookBottomSheet_Done {
            get {
                return ResourceManager.GetString("RoomBooking_UnBookBottomSheet_Done", resourceCulture);
            }
        }
        
        internal static string RoomBooking_UnBookBottomSheet_ErrorUnknown {
            get {
                return ResourceManager.GetString("RoomBooking_UnBookBottomSheet_ErrorUnknown", resourceCulture);
            }
        }
        
        internal static string RoomBooking_UnBookBottomSheet_Loading {
            get {
                return ResourceManager.GetString("RoomBooking_UnBookBottomSheet_Loading", resourceCulture);
            }
        }
        
        internal static string RoomBooking_UnBookBottomSheet_UnBookButton {
            get {
                return ResourceManager.GetString("RoomBooking_UnBookBottomSheet_UnBookButton", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyCourses_AddedToYourSchedule {
            get {
                return ResourceManager.GetString("Schedule_AddMyCourses_AddedToYourSchedule", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyCourses_Description {
            get {
                return ResourceManager.GetString("Schedule_AddMyCourses_Description", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyCourses_EmptyView {
            get {
                return ResourceManager.GetString("Schedule_AddMyCourses_EmptyView", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyCourses_Header {
            get {
                return ResourceManager.GetString("Schedule_AddMyCourses_Header", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyGroups_AddedToYourSchedule {
            get {
                return ResourceManager.GetString("Schedule_AddMyGroups_AddedToYourSchedule", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyGroups_Description {
            get {
                return ResourceManager.GetString("Schedule_AddMyGroups_Description", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyGroups_EmptyView {
            get {
                return ResourceManager.GetString("Schedule_AddMyGroups_EmptyView", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyGroups_Header {
            get {
                return ResourceManager.GetString("Schedule_AddMyGroups_Header", resourceCulture);
            }
        }
        
        internal static string Schedule_AddMyGroups_SearchMoreGroups {
            get {
                return ResourceManager.GetString("Schedule_AddMyGroups_SearchMoreGroups", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseDetailsPage_AddButton {
            get {
                return ResourceManager.GetString("Schedule_CourseDetailsPage_AddButton", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseDetailsPage_AllGroups {
            get {
                return ResourceManager.GetString("Schedule_CourseDetailsPage_AllGroups", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseDetailsPage_RemoveButton {
            get {
                return ResourceManager.GetString("Schedule_CourseDetailsPage_RemoveButton", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseDetailsPage_SaveButton {
            get {
                return ResourceManager.GetString("Schedule_CourseDetailsPage_SaveButton", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseDetailsPage_SelectGroupHeading {
            get {
                return ResourceManager.GetString("Schedule_CourseDetailsPage_SelectGroupHeading", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseDetailsPage_SelectGroupText {
            get {
                return ResourceManager.GetString("Schedule_CourseDetailsPage_SelectGroupText", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseDetailsPage_UnknownError {
            get {
                return ResourceManager.GetString("Schedule_CourseDetailsPage_UnknownError", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseHasNoBookings {
            get {
                return ResourceManager.GetString("Schedule_CourseHasNoBookings", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_Campus {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_Campus", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_CourseTime {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_CourseTime", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_CourseTime_BLA {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_CourseTime_BLA", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_CourseTime_DAG {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_CourseTime_DAG", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_CourseTime_EFT {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_CourseTime_EFT", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_CourseTime_KVA {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_CourseTime_KVA", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_CourseTime_VSL {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_CourseTime_VSL", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_Period {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_Period", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_TeachingForm {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_TeachingForm", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_TeachingForm_DST {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_TeachingForm_DST", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_TeachingForm_ITD {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_TeachingForm_ITD", resourceCulture);
            }
        }
        
        internal static string Schedule_CourseInformation_TeachingForm_NML {
            get {
                return ResourceManager.GetString("Schedule_CourseInformation_TeachingForm_NML", resourceCulture);
            }
        }
        
        internal static string Schedule_EmptyView_GoToSchedule {
            get {
                return ResourceManager.GetString("Schedule_EmptyView_GoToSchedule", resourceCulture);
            }
        }
        
        internal static string Schedule_EmptyView_NoCoursesAdded {
            get {
                return ResourceManager.GetString("Schedule_EmptyView_NoCoursesAdded", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_CourseLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_CourseLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_DayLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_DayLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_GroupsLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_GroupsLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_InformationLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_InformationLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_PageTitle {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_PageTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_RoomLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_RoomLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_TeachersLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_TeachersLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_TeachingActivitiesLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_TeachingActivitiesLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_TimeLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_TimeLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_VideoLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_VideoLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_EventDetails_VideoPasswordLabel {
            get {
                return ResourceManager.GetString("Schedule_EventDetails_VideoPasswordLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_Format_HasMoreCoursesFormat {
            get {
                return ResourceManager.GetString("Schedule_Format_HasMoreCoursesFormat", resourceCulture);
            }
        }
        
        internal static string Schedule_Format_SchemaWeekAndYearPeriodFormat {
            get {
                return ResourceManager.GetString("Schedule_Format_SchemaWeekAndYearPeriodFormat", resourceCulture);
            }
        }
        
        internal static string Schedule_Format_SchemaWeekPeriodFormat {
            get {
                return ResourceManager.GetString("Schedule_Format_SchemaWeekPeriodFormat", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_AddButton {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_AddButton", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_AllGroups {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_AllGroups", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_CoursesHeading {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_CoursesHeading", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_CoursesText {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_CoursesText", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_Info {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_Info", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_RemoveButton {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_RemoveButton", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_SaveButton {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_SaveButton", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_SelectGroupHeading {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_SelectGroupHeading", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_SelectGroupText {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_SelectGroupText", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupDetailsPage_UnknownError {
            get {
                return ResourceManager.GetString("Schedule_GroupDetailsPage_UnknownError", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupHasNoBookings {
            get {
                return ResourceManager.GetString("Schedule_GroupHasNoBookings", resourceCulture);
            }
        }
        
        internal static string Schedule_GroupListLabel {
            get {
                return ResourceManager.GetString("Schedule_GroupListLabel", resourceCulture);
            }
        }
        
        internal static string Schedule_Heading {
            get {
                return ResourceManager.GetString("Schedule_Heading", resourceCulture);
            }
        }
        
        internal static string Schedule_ManageButton {
            get {
                return ResourceManager.GetString("Schedule_ManageButton", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_AddMyCoursesActionSubTitle {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_AddMyCoursesActionSubTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_AddMyCoursesActionTitle {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_AddMyCoursesActionTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_AddMyGroupsActionSubTitle {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_AddMyGroupsActionSubTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_AddMyGroupsActionTitle {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_AddMyGroupsActionTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_SearchCourseSubTitle {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_SearchCourseSubTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_SearchCourseTitle {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_SearchCourseTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_SearchGroupSubTitle {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_SearchGroupSubTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_SearchGroupTitle {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_SearchGroupTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Actions_Title {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Actions_Title", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Description {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Description", resourceCulture);
            }
        }
        
        internal static string Schedule_ManagePage_Header {
            get {
                return ResourceManager.GetString("Schedule_ManagePage_Header", resourceCulture);
            }
        }
        
        internal static string Schedule_Related_CopySubscriptionUrlSubTitle {
            get {
                return ResourceManager.GetString("Schedule_Related_CopySubscriptionUrlSubTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_Related_CopySubscriptionUrlTitle {
            get {
                return ResourceManager.GetString("Schedule_Related_CopySubscriptionUrlTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_Related_CopySubscriptionUrlToastText {
            get {
                return ResourceManager.GetString("Schedule_Related_CopySubscriptionUrlToastText", resourceCulture);
            }
        }
        
        internal static string Schedule_Related_GoToTimeeditSubTitle {
            get {
                return ResourceManager.GetString("Schedule_Related_GoToTimeeditSubTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_Related_GoToTimeeditTitle {
            get {
                return ResourceManager.GetString("Schedule_Related_GoToTimeeditTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchCoursePage_Heading {
            get {
                return ResourceManager.GetString("Schedule_SearchCoursePage_Heading", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchCoursePage_InputPlaceholder {
            get {
                return ResourceManager.GetString("Schedule_SearchCoursePage_InputPlaceholder", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchCoursePage_NoResultSubTitle {
            get {
                return ResourceManager.GetString("Schedule_SearchCoursePage_NoResultSubTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchCoursePage_NoResultTitle {
            get {
                return ResourceManager.GetString("Schedule_SearchCoursePage_NoResultTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchCoursePage_SearchResultsHeading {
            get {
                return ResourceManager.GetString("Schedule_SearchCoursePage_SearchResultsHeading", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchGroupPage_Heading {
            get {
                return ResourceManager.GetString("Schedule_SearchGroupPage_Heading", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchGroupPage_InputPlaceholder {
            get {
                return ResourceManager.GetString("Schedule_SearchGroupPage_InputPlaceholder", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchGroupPage_NoResultSubTitle {
            get {
                return ResourceManager.GetString("Schedule_SearchGroupPage_NoResultSubTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchGroupPage_NoResultTitle {
            get {
                return ResourceManager.GetString("Schedule_SearchGroupPage_NoResultTitle", resourceCulture);
            }
        }
        
        internal static string Schedule_SearchGroupPage_SearchResultsHeading {
            get {
                return ResourceManager.GetString("Schedule_SearchGroupPage_SearchResultsHeading", resourceCulture);
            }
        }
        
        internal static string Schedule_StartPage_NoScheduleEventFound {
            get {
                return ResourceManager.GetString("Schedule_StartPage_NoScheduleEventFound", resourceCulture);
            }
        }
        
        internal static string Schedule_StartPage_NoScheduleEventFoundSubtitle {
            get {
                return ResourceManager.GetString("Schedule_StartPage_NoScheduleEventFoundSubtitle", resourceCulture);
            }
        }
        
        internal static string Settings_Language_ChangeLanguage {
            get {
                return ResourceManager.GetString("Settings_Language_ChangeLanguage", resourceCulture);
            }
        }
        
        internal static string Settings_Language_CurrentLanguageLabel {
            get {
                return ResourceManager.GetString("Settings_Language_CurrentLanguageLabel", resourceCulture);
            }
        }
        
        internal static string Settings_User_LoggedInText {
            get {
                return ResourceManager.GetString("Settings_User_LoggedInText", resourceCulture);
            }
        }
        
        internal static string Settings_User_Logout {
            get {
                return ResourceManager.GetString("Settings_User_Logout", resourceCulture);
            }
        }
        
        internal static string StartPage_FeatureList_Exam {
            get {
                return ResourceManager.GetString("StartPage_FeatureList_Exam", resourceCulture);
            }
        }
        
        internal static string StartPage_FeatureList_Header {
            get {
                return ResourceManager.GetString("StartPage_FeatureList_Header", resourceCulture);
            }
        }
        
        internal static string StartPage_FeatureList_Map {
            get {
                return ResourceManager.GetString("StartPage_FeatureList_Map", resourceCulture);
            }
        }
        
        internal static string StartPage_FeatureList_Rooms {
            get {
                return ResourceManager.GetString("StartPage_FeatureList_Rooms", resourceCulture);
            }
        }
        
        internal static string StartPage_FeatureList_Schedule {
            get {
                return ResourceManager.GetString("StartPage_FeatureList_Schedule", resourceCulture);
            }
        }
        
        internal static string StartPage_WelcomeText {
            get {
                return ResourceManager.GetString("StartPage_WelcomeText", resourceCulture);
            }
        }
        
        internal static string StartPage_WelcomeTitle {
            get {
                return ResourceManager.GetString("StartPage_WelcomeTitle", resourceCulture);
            }
        }
    }
}
