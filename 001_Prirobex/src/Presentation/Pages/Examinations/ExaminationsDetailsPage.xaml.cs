/*
 * Builds the examination details page in code and binds every element to the view model passed to
 * the constructor. A refresh view and a loading or error indicator both follow ExamTask, and the
 * main content stays hidden until that task has completed successfully. The content shows a
 * header, yellow message bars, a main occurrence card for FirstItem, a repeated card per entry in
 * Items, disclaimers and further sections, each shown or hidden by a flag on the view model.
 * Styles and colours are looked up on the page first and then on the application. Register and
 * unregister buttons on the repeated cards reach the page view model's commands by searching up
 * the tree for its binding context.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Examinations;

[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("Presentation\\Pages\\Examinations\\ExaminationsDetailsPage.xaml")]
public partial class ExaminationsDetailsPage : ContentPageBase
{
	public ExaminationsDetailsPage(ExaminationsDetailsPageViewModel viewModel)
	{
		InitializeComponent();

        // The tree already exists here, so this context flows to every child, including those
        // whose own context is bound to a sub-path of it.
        BindingContext = viewModel;
    }

	/// <summary>
	/// Builds the whole tree nested as refresh view, root stack and content stack; each Translate
	/// call yields a binding, so translated texts are bound rather than set once.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	private void InitializeComponent()
	{
		var refreshView = new TaskRefreshView();
		refreshView.SetBinding(TaskRefreshView.TaskProperty, "ExamTask");

		var rootLayout = new StackLayout { Spacing = 16d, Padding = new Thickness(16d) };

		var loadingIndicator = new LoadingAndErrorIndicator();
		loadingIndicator.SetBinding(LoadingAndErrorIndicator.TaskProperty, "ExamTask");
		rootLayout.Children.Add(loadingIndicator);

		var contentLayout = new StackLayout { Spacing = 16d };
		contentLayout.SetBinding(VisualElement.IsVisibleProperty, "ExamTask.IsSuccessfullyCompleted");

		// Header
		var headerLayout = new StackLayout { Spacing = 0d, Padding = new Thickness(0d, 0d, 0d, 16d) };

		var examinationLabel = new EvdevanLabel();
		examinationLabel.SetBinding(Label.TextProperty, "ExaminationViewModel.ExaminationLabel.Text");
		examinationLabel.Style = GetResource<Style>("labelTextStyleHeadline4");
		examinationLabel.LineBreakMode = LineBreakMode.WordWrap;
		headerLayout.Children.Add(examinationLabel);

		var courseLabel = new EvdevanLabel();
		courseLabel.SetBinding(Label.TextProperty, "ExaminationViewModel.CourseLabel.Text");
		courseLabel.Style = GetResource<Style>("labelTextStyleHeadline5");
		courseLabel.LineBreakMode = LineBreakMode.WordWrap;
		headerLayout.Children.Add(courseLabel);

		var creditsLabel = new EvdevanLabel();
		creditsLabel.SetBinding(Label.TextProperty, "ExaminationViewModel.CreditsLabel.Text");
		creditsLabel.Style = GetResource<Style>("labelTextStyleLabelLarge");
		headerLayout.Children.Add(creditsLabel);

		contentLayout.Children.Add(headerLayout);

		// Message bars
		var noMorePlacesBar = new Border { Style = GetResource<Style>("EvdevanMessageBarYellow") };
		noMorePlacesBar.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowMaxPlatsNoMorePlacesMessageBar");

		var noMorePlacesLayout = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 4d };

		var noMorePlacesTitle = new EvdevanLabel();
		noMorePlacesTitle.SetBinding(Label.TextProperty, Translate("Exams_Detail_MaxPlatsNoMorePlacesBeforePreRegisterTitle"));
		noMorePlacesTitle.Style = GetResource<Style>("labelTextStyleLabelLarge");
		noMorePlacesLayout.Children.Add(noMorePlacesTitle);

		var noMorePlacesBody = new EvdevanBodyLabel();
		noMorePlacesBody.SetBinding(Label.FormattedTextProperty, Translate("Exams_Detail_MaxPlatsNoMorePlacesBeforePreRegisterBody"));
		noMorePlacesLayout.Children.Add(noMorePlacesBody);

		noMorePlacesBar.Content = noMorePlacesLayout;
		contentLayout.Children.Add(noMorePlacesBar);

		var cancelledBar = new Border { Style = GetResource<Style>("EvdevanMessageBarYellow") };
		cancelledBar.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowIsCancelledLabel");
		var cancelledLabel = new EvdevanBodyLabel();
		cancelledLabel.SetBinding(Label.FormattedTextProperty, Translate("Exams_Detail_ExamIsCancelled"));
		cancelledBar.Content = cancelledLabel;
		contentLayout.Children.Add(cancelledBar);

		var secondToLastBar = new Border { Style = GetResource<Style>("EvdevanMessageBarYellow") };
		secondToLastBar.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowIsSecondToLastLabel");
		var secondToLastLabel = new EvdevanBodyLabel();
		secondToLastLabel.SetBinding(Label.FormattedTextProperty, Translate("Exams_Detail_SecondToLastExam"));
		secondToLastBar.Content = secondToLastLabel;
		contentLayout.Children.Add(secondToLastBar);

		var lastBar = new Border { Style = GetResource<Style>("EvdevanMessageBarYellow") };
		lastBar.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowIsLastLabel");
		var lastLabel = new EvdevanBodyLabel();
		lastLabel.SetBinding(Label.FormattedTextProperty, Translate("Exams_Detail_LastExam"));
		lastBar.Content = lastLabel;
		contentLayout.Children.Add(lastBar);

		// Occurrences
		var occurrencesLayout = new StackLayout { Spacing = 4d };

		var mainCard = new EvdevanCard();
		mainCard.SetValue(Border.PaddingProperty, new Thickness(0d));
		mainCard.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowMainOccurrenceCard");

		var mainCardLayout = new StackLayout();

		var fullyBookedLabel = new EvdevanLabel();
		fullyBookedLabel.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowFullyBookedLabel");
		fullyBookedLabel.SetBinding(Label.TextProperty, Translate("Exams_Detail_MaxPlatsNoMorePlaces"));
		fullyBookedLabel.BackgroundColor = GetResource<Color>("EvdevanGrey20");
		fullyBookedLabel.Style = GetResource<Style>("labelTextStyleComponentTextLarge");
		fullyBookedLabel.Padding = new Thickness(8d, 4d);
		fullyBookedLabel.HorizontalOptions = LayoutOptions.End;
		mainCardLayout.Children.Add(fullyBookedLabel);

		var mainCardBody = new StackLayout();
		mainCardBody.SetBinding(Microsoft.Maui.Controls.Layout.PaddingProperty, "ExaminationViewModel.MainOccurrenceCardPadding");
		mainCardBody.Spacing = 4d;

		var dateTimeLayout = new StackLayout();
		dateTimeLayout.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowDateOrTimeLabel");
		dateTimeLayout.Spacing = 16d;
		dateTimeLayout.Orientation = StackOrientation.Horizontal;

		var dateLabel = new IconLabel();
		dateLabel.SetBinding(IconLabel.LabelProperty, "ExaminationViewModel.FirstItem.DateLabel");
		dateLabel.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowDateLabel");
		dateLabel.SetBinding(IconLabel.IconProperty, "ExaminationViewModel.FirstItem.DateIcon");
		dateLabel.SetValue(IconLabel.LabelLineBreakModeProperty, LineBreakMode.NoWrap);
		dateTimeLayout.Children.Add(dateLabel);

		var timeLabel = new IconLabel();
		timeLabel.SetBinding(IconLabel.LabelProperty, "ExaminationViewModel.FirstItem.TimeStarLabel");
		timeLabel.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowTimeLabel");
		timeLabel.SetBinding(IconLabel.IconProperty, "ExaminationViewModel.FirstItem.TimeIcon");
		timeLabel.SetValue(IconLabel.LabelLineBreakModeProperty, LineBreakMode.NoWrap);
		dateTimeLayout.Children.Add(timeLabel);

		mainCardBody.Children.Add(dateTimeLayout);

		var locationLayout = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 4d };

		var cityLabel = new IconLabelNoHeightRequest();
		cityLabel.SetBinding(IconLabelNoHeightRequest.LabelProperty, "ExaminationViewModel.CombinedLocationCityLabel");
		cityLabel.SetValue(IconLabelNoHeightRequest.LabelLineBreakModeProperty, LineBreakMode.WordWrap);
		cityLabel.SetValue(IconLabelNoHeightRequest.IconProperty, (EvdevanIcon?)EvdevanIcon.MapMarker);
		cityLabel.VerticalOptions = LayoutOptions.Center;
		cityLabel.Margin = new Thickness(0d, 0d, 16d, 0d);
		locationLayout.Children.Add(cityLabel);

		var roomLabel = new IconLabelNoHeightRequest();
		roomLabel.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.HasLocationRoom");
		roomLabel.SetBinding(IconLabelNoHeightRequest.LabelProperty, "ExaminationViewModel.CombinedLocationRoomLabel");
		roomLabel.SetValue(IconLabelNoHeightRequest.LabelLineBreakModeProperty, LineBreakMode.WordWrap);
		roomLabel.SetValue(IconLabelNoHeightRequest.IconProperty, (EvdevanIcon?)EvdevanIcon.Door);
		locationLayout.Children.Add(roomLabel);

		mainCardBody.Children.Add(locationLayout);

		var preBookedBar = new Border { Style = GetResource<Style>("EvdevanMessageBarYellow") };
		preBookedBar.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.FirstItem.ShowPreBookedByMeMessage");
		var preBookedLabel = new EvdevanBodyLabel();
		preBookedLabel.SetBinding(Label.FormattedTextProperty, Translate("Exams_Detail_MaxPlatsNoMorePlacesAfterPreRegister"));
		preBookedBar.Content = preBookedLabel;
		mainCardBody.Children.Add(preBookedBar);

		var registerButton = new EvdevanButton();
		registerButton.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.FirstItem.ShowRegisterButton");
		registerButton.SetBinding(Button.TextProperty, Translate("Exams_Detail_Register"));
		registerButton.SetValue(EvdevanButton.IconProperty, (EvdevanIcon?)EvdevanIcon.Apply20);
		registerButton.Type = EvdevanButtonType.AssistChip;
		registerButton.HorizontalOptions = LayoutOptions.End;
		registerButton.SetBinding(Button.CommandProperty, "StartRegisterFlowFromMainCardCommand");
		mainCardBody.Children.Add(registerButton);

		var unregisterButton = new EvdevanButton();
		unregisterButton.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.FirstItem.ShowUnregisterButton");
		unregisterButton.SetBinding(Button.TextProperty, Translate("Exams_Detail_UnRegister"));
		unregisterButton.SetValue(EvdevanButton.IconProperty, (EvdevanIcon?)EvdevanIcon.Apply20);
		unregisterButton.Type = EvdevanButtonType.AssistChip;
		unregisterButton.HorizontalOptions = LayoutOptions.End;
		unregisterButton.SetBinding(Button.CommandProperty, "StartUnRegisterFlowFromMainCardCommand");
		mainCardBody.Children.Add(unregisterButton);

		var registrationStatusLayout = new StackLayout();
		registrationStatusLayout.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowExaminationRegistrationStatus");
		var registrationStatus = new ExaminationRegistrationStatus();
		registrationStatus.SetBinding(BindableObject.BindingContextProperty, "ExaminationViewModel.FirstItem");
		registrationStatusLayout.Children.Add(registrationStatus);
		mainCardBody.Children.Add(registrationStatusLayout);

		mainCardLayout.Children.Add(mainCardBody);
		mainCard.SetValue(Border.ContentProperty, mainCardLayout);
		occurrencesLayout.Children.Add(mainCard);

		var multiStartLayout = new StackLayout();
		multiStartLayout.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowMultiStartList");
		multiStartLayout.Orientation = StackOrientation.Vertical;
		multiStartLayout.Spacing = 8d;

		var startItemsLayout = new StackLayout();
		startItemsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "ExaminationViewModel.Items");
		startItemsLayout.Spacing = 8d;

		var startItemTemplate = new DataTemplate();
		var startItemTemplateLoader = new StartItemTemplateLoader
		{
			parentValues = new object[] { startItemTemplate, startItemsLayout, multiStartLayout, occurrencesLayout, contentLayout, rootLayout, refreshView, this },
			root = this
		};
		startItemTemplate.LoadTemplate = startItemTemplateLoader.LoadDataTemplate;
		startItemsLayout.SetValue(BindableLayout.ItemTemplateProperty, startItemTemplate);

		multiStartLayout.Children.Add(startItemsLayout);
		occurrencesLayout.Children.Add(multiStartLayout);

		// Disclaimers
		var disclaimersLayout = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 4d };
		disclaimersLayout.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowAnyDisclaimers");

		var extendedTimeLabel = new EvdevanLabel();
		extendedTimeLabel.SetBinding(Label.TextProperty, Translate("Exams_Detail_ExtendedTimeDisclaimer"));
		extendedTimeLabel.Style = GetResource<Style>("labelTextStyleComponentTextDefault");
		extendedTimeLabel.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowExtendedTimeDisclaimer");
		disclaimersLayout.Children.Add(extendedTimeLabel);

		var disclaimerLabel = new EvdevanLabel();
		disclaimerLabel.SetBinding(Label.TextProperty, new Binding("ExaminationViewModel.DisclaimerText.Text") { FallbackValue = "" });
		disclaimerLabel.Style = GetResource<Style>("labelTextStyleComponentTextDefault");
		disclaimerLabel.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowMaxPlatsOrDigitalExamDisclaimer");
		disclaimersLayout.Children.Add(disclaimerLabel);

		var maxPlatsReadMore = new Pressable();
		maxPlatsReadMore.SetBinding(Pressable.CommandProperty, "OpenMaxPlatsReadMoreModalCommand");
		maxPlatsReadMore.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowMaxPlatsDisclaimer");

		var maxPlatsReadMoreLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 4d };
		var maxPlatsReadMoreIcon = new Icon();
		maxPlatsReadMoreIcon.SetValue(Icon.IconNameProperty, (EvdevanIcon?)EvdevanIcon.Information);
		maxPlatsReadMoreLayout.Children.Add(maxPlatsReadMoreIcon);

		var maxPlatsReadMoreLabel = new EvdevanLabel();
		maxPlatsReadMoreLabel.SetBinding(Label.TextProperty, Translate("Exams_Detail_MultipleStartsReadMore"));
		maxPlatsReadMoreLabel.Style = GetResource<Style>("labelTextStyleLabelDefault");
		maxPlatsReadMoreLayout.Children.Add(maxPlatsReadMoreLabel);

		maxPlatsReadMore.SetValue(Border.ContentProperty, maxPlatsReadMoreLayout);
		disclaimersLayout.Children.Add(maxPlatsReadMore);

		var digitalExamReadMore = new Pressable();
		digitalExamReadMore.SetBinding(Pressable.CommandProperty, "OpenDigitalExamReadMoreModalCommand");
		digitalExamReadMore.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowDigitalExamDisclaimer");

		var digitalExamReadMoreLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 4d };
		var digitalExamReadMoreIcon = new Icon();
		digitalExamReadMoreIcon.SetValue(Icon.IconNameProperty, (EvdevanIcon?)EvdevanIcon.Information);
		digitalExamReadMoreLayout.Children.Add(digitalExamReadMoreIcon);

		var digitalExamReadMoreLabel = new EvdevanLabel();
		digitalExamReadMoreLabel.SetBinding(Label.TextProperty, Translate("Exams_Detail_DigitalExamReadMore"));
		digitalExamReadMoreLabel.Style = GetResource<Style>("labelTextStyleLabelDefault");
		digitalExamReadMoreLayout.Children.Add(digitalExamReadMoreLabel);

		digitalExamReadMore.SetValue(Border.ContentProperty, digitalExamReadMoreLayout);
		disclaimersLayout.Children.Add(digitalExamReadMore);

		occurrencesLayout.Children.Add(disclaimersLayout);
		contentLayout.Children.Add(occurrencesLayout);

		// Sections
		var specialNeedsSection = new ExaminationDetailsPageSpecialNeedsSection();
		specialNeedsSection.SetBinding(BindableObject.BindingContextProperty, "SpecialNeedsSectionViewModel");
		contentLayout.Children.Add(specialNeedsSection);

		var requestComputerCard = new ExaminationRequestComputerCard();
		requestComputerCard.SetBinding(BindableObject.BindingContextProperty, "ExaminationViewModel");
		contentLayout.Children.Add(requestComputerCard);

		var studentInfoBar = new Border { Style = GetResource<Style>("EvdevanMessageBarGrey") };
		studentInfoBar.SetBinding(VisualElement.IsVisibleProperty, "ExaminationViewModel.ShowStudentInfo");
		var studentInfoLabel = new EvdevanBodyLabel();
		studentInfoLabel.SetBinding(Label.FormattedTextProperty, "ExaminationViewModel.StudentInfo");
		studentInfoBar.Content = studentInfoLabel;
		contentLayout.Children.Add(studentInfoBar);

		rootLayout.Children.Add(contentLayout);
		refreshView.SetValue(TaskRefreshView.ContentProperty, rootLayout);

		Content = refreshView;
	}

	/// <summary>
	/// Page resources win over application resources; a key missing from both fails in the
	/// application lookup, and a value of the wrong type fails the cast.
	/// </summary>
	private T GetResource<T>(string key) =>
		(T)(Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key]);

	/// <summary>
	/// ProvideValue gets no service provider; the binding it returns is applied unchanged with
	/// SetBinding.
	/// </summary>
	private static BindingBase Translate(string resourceKey) =>
		((IMarkupExtension<BindingBase>)new TranslateExtension { ResourceKey = resourceKey }).ProvideValue(null);

	/// <summary>
	/// Loader of the start-item template: each call builds one start card. It is handed the
	/// elements the template lives in and the page, as the generated loaders are.
	/// </summary>
	private sealed class StartItemTemplateLoader
	{
		/// <summary>
		/// Ordered from the template itself outward to the page: template, items layout,
		/// multi-start layout, occurrences, content, root, refresh view, page.
		/// </summary>
		public object[] parentValues;
		public ExaminationsDetailsPage root;

        /// <summary>
        /// Runs once per entry of Items; the card's binding context is that entry, so the plain
        /// paths below are relative to one start item.
        /// </summary>
        public object LoadDataTemplate()
        {
            // Row 0 is a fixed 32-unit strip for the fully booked tag; row 1 takes the remaining
            // height.
            var cardLayout = new Grid
            {
                RowDefinitions =
                         {
                           new RowDefinition {Height=32},
                           new RowDefinition {Height= new GridLength(1, GridUnitType.Star)},
                         }
            };

            var fullyBookedLabel = new EvdevanLabel
            {
                BackgroundColor = (Color)Application.Current.Resources["EvdevanGrey20"],
                Style = (Style)Application.Current.Resources["labelTextStyleComponentTextLarge"],
                Padding = new Thickness(8, 4),
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(fullyBookedLabel, 0);
            fullyBookedLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowFullyBookedLabel"));
            // Binding to the I18nSource indexer with the key in brackets gives the same kind of
            // translated text that Translate gives in the page body.
            fullyBookedLabel.SetBinding(Label.TextProperty, new Binding() { Source = I18nSource.Current, Path = "[Exams_Detail_MaxPlatsNoMorePlaces]" });
            cardLayout.Children.Add(fullyBookedLabel);

            var bookingStackLayout = new Microsoft.Maui.Controls.StackLayout
            {
                Padding = new Thickness(16),
                Spacing = 4,
            };
            // Placed in row 0 and spanning both rows, the booking stack lies under the tag, so the
            // tag sits over its padded top edge.
            Grid.SetRow(bookingStackLayout, 0);
            Grid.SetRowSpan(bookingStackLayout, 2);

            var examTitle = new EvdevanLabel
            {
                Style = (Style)Application.Current.Resources["labelTextStyleLabelLarge"],
            };
            examTitle.SetBinding(Label.TextProperty, new Binding("Title.Text"));
            bookingStackLayout.Children.Add(examTitle);

            var utilityLayout = new Microsoft.Maui.Controls.StackLayout
            {
                Spacing = 16,
                Orientation = StackOrientation.Horizontal
            };

            var examDayLabel = new IconLabel
            {
                LabelLineBreakMode = Microsoft.Maui.LineBreakMode.NoWrap
            };
            examDayLabel.SetBinding(IconLabel.LabelProperty, new Binding("DateLabel"));
            examDayLabel.SetBinding(IconLabel.IconProperty, new Binding("DateIcon"));
            utilityLayout.Children.Add(examDayLabel);

            var examTimeLabel = new IconLabel
            {
                LabelLineBreakMode = Microsoft.Maui.LineBreakMode.NoWrap
            };
            examTimeLabel.SetBinding(IconLabel.LabelProperty, new Binding("TimeLabel"));
            examTimeLabel.SetBinding(IconLabel.IconProperty, new Binding("TimeIcon"));
            utilityLayout.Children.Add(examTimeLabel);

            bookingStackLayout.Children.Add(utilityLayout);

            var examLocationLabel = new IconLabel
            {
                LabelLineBreakMode = Microsoft.Maui.LineBreakMode.NoWrap,
                Icon = EvdevanIcon.MapMarker
            };
            // Unlike the main card, only the city is shown here, with no room line.
            examLocationLabel.SetBinding(IconLabel.LabelProperty, new Binding("LocationCityLabel"));

            bookingStackLayout.Children.Add(examLocationLabel);

            var preRegisterMessageAfterPreRegisterLayout = new Border
            {
                Style = (Style)Application.Current.Resources["EvdevanMessageBarYellow"],
            };
            preRegisterMessageAfterPreRegisterLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowPreBookedByMeMessage"));
            var examPreRegisterMessageAfterPreRegister = new EvdevanBodyLabel();
            examPreRegisterMessageAfterPreRegister.SetBinding(Label.FormattedTextProperty, new Binding { Source = I18nSource.Current, Path = "[Exams_Detail_MaxPlatsNoMorePlacesAfterPreRegister]" });

            preRegisterMessageAfterPreRegisterLayout.Content = examPreRegisterMessageAfterPreRegister;

            bookingStackLayout.Children.Add(preRegisterMessageAfterPreRegisterLayout);

            var actionRegisterButton = new EvdevanButton
            {
                HorizontalOptions = LayoutOptions.End,

                Icon = EvdevanIcon.Apply20,
                Type = EvdevanButtonType.AssistChip
            };
            actionRegisterButton.SetBinding(Button.TextProperty, new Binding { Source = I18nSource.Current, Path = "[Exams_Detail_Register]" });
            actionRegisterButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowRegisterButton"));
            // The card's own context is the item, so the command is found by walking up to the
            // nearest ancestor whose context is the page view model.
            actionRegisterButton.SetBinding(Button.CommandProperty, new Binding() { Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ExaminationsDetailsPageViewModel)), Path = "StartRegisterFlowFromStartItemCardCommand" });
            // A binding with no path passes the item itself, letting the shared command tell which
            // start was pressed.
            actionRegisterButton.SetBinding(Button.CommandParameterProperty, new Binding());
            bookingStackLayout.Children.Add(actionRegisterButton);

            var actionUnregisterButton = new EvdevanButton
            {
                HorizontalOptions = LayoutOptions.End,

                Icon = EvdevanIcon.Apply20,
                Type = EvdevanButtonType.AssistChip
            };
            actionUnregisterButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowUnregisterButton"));
            actionUnregisterButton.SetBinding(Button.TextProperty, new Binding { Source = I18nSource.Current, Path = "[Exams_Detail_UnRegister]" });
            actionUnregisterButton.SetBinding(Button.CommandProperty, new Binding() { Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ExaminationsDetailsPageViewModel)), Path = "StartUnRegisterFlowFromStartItemCardCommand" });
            // As with register, the item itself is the parameter for the unregister command.
            actionUnregisterButton.SetBinding(Button.CommandParameterProperty, new Binding());

            bookingStackLayout.Children.Add(actionUnregisterButton);

            var registrationStatus = new ExaminationRegistrationStatus();
            // Path "." hands this item to the status control, just as the main card hands it
            // FirstItem.
            registrationStatus.SetBinding(ExaminationRegistrationStatus.BindingContextProperty, new Binding() { Path = "." });
            bookingStackLayout.Children.Add(registrationStatus);

            cardLayout.Children.Add(bookingStackLayout);

            // Zero padding lets the grid rows reach the card's edges; the inner 16-unit padding
            // comes from the booking stack.
            return new EvdevanCard
            {
                Padding = new Thickness(0),
                Content = cardLayout
            };
        }
	}
}
