using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Examinations;

/// <summary>
/// Shell navigation with an "examinationId" query parameter assigns ExaminationId, which loads the
/// examination into the view model.
/// </summary>
[QueryProperty(nameof(ExaminationId), "examinationId")]
public class ExaminationsDetailsPage : ContentPageBase
{
    public ExaminationsDetailsPage()
    {
        InitializeComponent();
        // The view model must exist before ExaminationId is set, or the id would be dropped.
        BindingContext = new ExaminationStartViewModel();
    }

    public int ExaminationId
    {
        set
        {
            if (BindingContext is ExaminationStartViewModel vm)
            {
                vm.Initialize(value);
            }
        }
    }

    private void InitializeComponent()
    {
        var fullyBookedLabel = new Label();
        fullyBookedLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ExaminationStartViewModel.ShowFullyBookedLabel));

        var titleLabel = new Label();
        titleLabel.SetBinding(Label.TextProperty, "Title.Text");

        var dateLabel = new Label();
        dateLabel.SetBinding(Label.TextProperty, nameof(ExaminationStartViewModel.DateLabel));

        var dateIconLabel = new Label();
        dateIconLabel.SetBinding(Label.TextProperty, nameof(ExaminationStartViewModel.DateIcon));

        var timeLabel = new Label();
        timeLabel.SetBinding(Label.TextProperty, nameof(ExaminationStartViewModel.TimeLabel));

        var timeIconLabel = new Label();
        timeIconLabel.SetBinding(Label.TextProperty, nameof(ExaminationStartViewModel.TimeIcon));

        var locationCityLabel = new Label();
        locationCityLabel.SetBinding(Label.TextProperty, nameof(ExaminationStartViewModel.LocationCityLabel));

        var preBookedByMeLabel = new Label();
        preBookedByMeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ExaminationStartViewModel.ShowPreBookedByMeMessage));

        var registerButton = new Button();
        registerButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ExaminationStartViewModel.ShowRegisterButton));
        registerButton.SetBinding(Button.CommandParameterProperty, ".");

        var unregisterButton = new Button();
        unregisterButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ExaminationStartViewModel.ShowUnregisterButton));
        unregisterButton.SetBinding(Button.CommandParameterProperty, ".");

        var buttonsLayout = new VerticalStackLayout
        {
            Children = { registerButton, unregisterButton }
        };
        buttonsLayout.SetBinding(BindableObject.BindingContextProperty, ".");

        Content = new ScrollView
        {
            Content = new VerticalStackLayout
            {
                Children =
                {
                    fullyBookedLabel,
                    titleLabel,
                    new HorizontalStackLayout { Children = { dateIconLabel, dateLabel } },
                    new HorizontalStackLayout { Children = { timeIconLabel, timeLabel } },
                    locationCityLabel,
                    preBookedByMeLabel,
                    buttonsLayout
                }
            }
        };
    }
}
