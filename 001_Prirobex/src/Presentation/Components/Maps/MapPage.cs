using Prirobex.I18n;
using Prirobex.Presentation.Pages;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components.Maps;

/// <summary>
/// Page showing Map over its whole area, with the campus selection button, the error messages and
/// the user location button of its MapPageViewModelBase (the BindingContext) floating above it.
/// </summary>
public class MapPage : ContentPageBase
{
    private readonly Grid _grid;
    private Microsoft.Maui.Controls.Maps.Map? _map;

    public MapPage()
    {
        var selectCampusButton = new EvdevanButton
        {
            Type = EvdevanButtonType.AssistChip,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(16)
        };
        selectCampusButton.SetBinding(Button.TextProperty, new Binding(nameof(LocalizedString.Text), source: I18N.Translate("CampusBus_MapPage_SelectCampusButtonTitle")));
        selectCampusButton.SetBinding(Button.CommandProperty, nameof(MapPageViewModelBase.SelectCampusCommand));

        // One bar per message; the view model adds and removes them as loads fail and recover.
        var errorMessages = new VerticalStackLayout
        {
            Spacing = 8,
            Margin = new Thickness(16, 72, 16, 0),
            VerticalOptions = LayoutOptions.Start
        };
        errorMessages.SetBinding(BindableLayout.ItemsSourceProperty, nameof(MapPageViewModelBase.ErrorMessages));
        errorMessages.SetBinding(IsVisibleProperty, nameof(MapPageViewModelBase.ShowErrorMessages));
        BindableLayout.SetItemTemplate(errorMessages, new DataTemplate(() =>
        {
            var errorMessageBar = new ErrorMessageBar();
            errorMessageBar.SetBinding(ErrorMessageBar.MessageProperty, nameof(LocalizedString.Text));
            return errorMessageBar;
        }));

        var userLocationButton = new MapUserLocationButton
        {
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.End,
            Margin = new Thickness(16)
        };

        _grid = new Grid { Children = { selectCampusButton, errorMessages, userLocationButton } };
        Content = _grid;
    }

    /// <summary>
    /// The map fills the page beneath the buttons; setting another map replaces the shown one.
    /// </summary>
    public Microsoft.Maui.Controls.Maps.Map? Map
    {
        get => _map;
        set
        {
            if (_map is not null)
            {
                _grid.Children.Remove(_map);
            }

            _map = value;

            if (_map is not null)
            {
                _grid.Children.Insert(0, _map);
            }
        }
    }
}
