using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Examinations;

[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("Presentation\\Pages\\Examinations\\ExaminationsDetailsPage.xaml")]
public partial class ExaminationsDetailsPage : ContentPageBase
{
    /// <summary>
    /// Builds the exam details column in code; every binding path is relative to the page's
    /// BindingContext, which must expose the properties named here.
    /// </summary>
    private View BuildExaminationDetailsSection()
    {
        var unregisterButton = new Button();
        // Visibility follows the first sitting only; with no sittings FirstItem is null and the
        // path leaves the button at its default visibility.
        unregisterButton.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationViewModel.FirstItem)}.{nameof(ExaminationStartViewModel.ShowUnregisterButton)}");
        unregisterButton.SetBinding(Button.CommandProperty, nameof(ExaminationsDetailsPageViewModel.StartUnRegisterFlowFromMainCardCommand));

        var registrationStatusView = new ContentView();
        registrationStatusView.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationViewModel.ShowExaminationRegistrationStatus)}");
        // The status view binds to the first sitting directly, so its inner bindings are relative
        // to that item, not the page.
        registrationStatusView.SetBinding(BindableObject.BindingContextProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationViewModel.FirstItem)}");

        var multiStartList = new CollectionView();
        multiStartList.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationViewModel.ShowMultiStartList)}");
        multiStartList.SetBinding(ItemsView.ItemsSourceProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationViewModel.Items)}");

        var extendedTimeDisclaimer = new Label();
        // This path names ExaminationDetailViewModel members but resolves at runtime against
        // whatever ExaminationViewModel holds, so that object must carry these properties or the
        // binding yields nothing.
        extendedTimeDisclaimer.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationDetailViewModel.ShowExtendedTimeDisclaimer)}");
        // Binds to DisclaimerText.Text, so a null DisclaimerText leaves the label empty instead of
        // throwing.
        extendedTimeDisclaimer.SetBinding(Label.TextProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationDetailViewModel.DisclaimerText)}.Text");

        var maxPlatsReadMoreButton = new Button();
        maxPlatsReadMoreButton.SetBinding(Button.CommandProperty, nameof(ExaminationsDetailsPageViewModel.OpenMaxPlatsReadMoreModalCommand));
        maxPlatsReadMoreButton.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationDetailViewModel.ShowMaxPlatsDisclaimer)}");

        var digitalExamReadMoreButton = new Button();
        digitalExamReadMoreButton.SetBinding(Button.CommandProperty, nameof(ExaminationsDetailsPageViewModel.OpenDigitalExamReadMoreModalCommand));
        digitalExamReadMoreButton.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationDetailViewModel.ShowDigitalExamDisclaimer)}");

        var maxPlatsOrDigitalExamDisclaimer = new VerticalStackLayout
        {
            maxPlatsReadMoreButton,
            digitalExamReadMoreButton
        };
        // The wrapper has its own visibility flag, which hides both read-more buttons at once even
        // when either child's flag is true.
        maxPlatsOrDigitalExamDisclaimer.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationDetailViewModel.ShowMaxPlatsOrDigitalExamDisclaimer)}");

        var disclaimers = new VerticalStackLayout
        {
            extendedTimeDisclaimer,
            maxPlatsOrDigitalExamDisclaimer
        };
        // The outer flag overrides every inner one; a disclaimer shows only when
        // ShowAnyDisclaimers and its own flag are both true.
        disclaimers.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationDetailViewModel.ShowAnyDisclaimers)}");

        var specialNeedsSection = new ContentView();
        specialNeedsSection.SetBinding(BindableObject.BindingContextProperty, nameof(ExaminationsDetailsPageViewModel.SpecialNeedsSectionViewModel));

        var examinationSection = new ContentView();
        examinationSection.SetBinding(BindableObject.BindingContextProperty, nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel));

        var studentInfo = new Label();
        studentInfo.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationDetailViewModel.ShowStudentInfo)}");
        studentInfo.SetBinding(Label.TextProperty, $"{nameof(ExaminationsDetailsPageViewModel.ExaminationViewModel)}.{nameof(ExaminationDetailViewModel.StudentInfo)}");

        // The order of children sets the on-screen order from top to bottom.
        return new VerticalStackLayout
        {
            unregisterButton,
            registrationStatusView,
            multiStartList,
            disclaimers,
            specialNeedsSection,
            examinationSection,
            studentInfo
        };
    }
}
