using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Examinations;

public partial class ExaminationsDetailsPage : ContentPageBase
{
	/// <summary>
	/// Bindings are set in code by element name, so a name that is missing from the XAML is
	/// silently skipped instead of failing the build.
	/// </summary>
	public ExaminationsDetailsPage()
	{
		InitializeComponent();

		// The loading and error views get the task itself as their binding context, so their own
		// bindings resolve against ExamTask rather than the page view model.
		Bind("LoadingView", BindingContextProperty, nameof(ExaminationsDetailsPageViewModel.ExamTask));
		Bind("ErrorView", BindingContextProperty, nameof(ExaminationsDetailsPageViewModel.ExamTask));
		// The content stays hidden until the task has completed successfully, so the bindings
		// below never show half-loaded data.
		Bind("ScrollView", IsVisibleProperty, "ExamTask.IsSuccessfullyCompleted");

		Bind("ExaminationLabel", Label.TextProperty, "ExaminationViewModel.ExaminationLabel.Text");
		Bind("CourseLabel", Label.TextProperty, "ExaminationViewModel.CourseLabel.Text");
		Bind("CreditsLabel", Label.TextProperty, "ExaminationViewModel.CreditsLabel.Text");

		Bind("NoMorePlacesMessageBar", IsVisibleProperty, "ExaminationViewModel.ShowMaxPlatsNoMorePlacesMessageBar");
		Bind("CancelledLabel", IsVisibleProperty, "ExaminationViewModel.ShowIsCancelledLabel");
		Bind("SecondToLastLabel", IsVisibleProperty, "ExaminationViewModel.ShowIsSecondToLastLabel");
		Bind("LastLabel", IsVisibleProperty, "ExaminationViewModel.ShowIsLastLabel");

		Bind("MainOccurrenceCard", IsVisibleProperty, "ExaminationViewModel.ShowMainOccurrenceCard");
		Bind("FullyBookedLabel", IsVisibleProperty, "ExaminationViewModel.ShowFullyBookedLabel");
		// MainOccurrenceCard is bound twice, once for visibility and once for padding; each
		// binding targets a different property, so neither replaces the other.
		Bind("MainOccurrenceCard", Border.PaddingProperty, "ExaminationViewModel.MainOccurrenceCardPadding");

		Bind("DateOrTimeLayout", IsVisibleProperty, "ExaminationViewModel.ShowDateOrTimeLabel");
		Bind("DateLabel", Label.TextProperty, "ExaminationViewModel.FirstItem.DateLabel");
		Bind("DateLayout", IsVisibleProperty, "ExaminationViewModel.ShowDateLabel");
		Bind("DateIconView", BindingContextProperty, "ExaminationViewModel.FirstItem.DateIcon");
		Bind("TimeLabel", Label.TextProperty, "ExaminationViewModel.FirstItem.TimeStarLabel");
		Bind("TimeLayout", IsVisibleProperty, "ExaminationViewModel.ShowTimeLabel");
		Bind("TimeIconView", BindingContextProperty, "ExaminationViewModel.FirstItem.TimeIcon");

		Bind("LocationCityLabel", Label.TextProperty, "ExaminationViewModel.CombinedLocationCityLabel");
		Bind("LocationRoomLayout", IsVisibleProperty, "ExaminationViewModel.HasLocationRoom");
		Bind("LocationRoomLabel", Label.TextProperty, "ExaminationViewModel.CombinedLocationRoomLabel");

		Bind("PreBookedByMeMessage", IsVisibleProperty, "ExaminationViewModel.FirstItem.ShowPreBookedByMeMessage");
		Bind("SubmitButton", IsVisibleProperty, "ExaminationViewModel.FirstItem.ShowRegisterButton");
		Bind("SubmitButton", Button.CommandProperty, nameof(ExaminationsDetailsPageViewModel.StartRegisterFlowFromMainCardCommand));
	}

	private void Bind(string elementName, BindableProperty property, string path)
	{
		// FindByName returns null for unknown names, and the null-conditional call turns that into
		// a no-op.
		this.FindByName<BindableObject>(elementName)?.SetBinding(property, path);
	}
}
