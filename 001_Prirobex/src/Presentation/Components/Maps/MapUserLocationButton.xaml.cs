/*
 * Drives a map location button's visual state from a MapPageViewModelBase binding context. When
 * such a view model is bound, the button subscribes to its PropertyChanged event and recomputes
 * state whenever one of three location flags changes. If the binding context stops being such a
 * view model, it unsubscribes and falls back to Start.
 */
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.Components.Maps;

public partial class MapUserLocationButton : ContentView
{
    public const string RequestingLocationPermissionsVisualState = "RequestingLocationPermissions";
    public const string LocationOnFollowingVisualState = "LocationOnFollowing";
    public const string LocationOnVisualState = "LocationOn";
    public const string StartVisualState = "Start";

    private MapPageViewModelBase _viewModel;

    public MapUserLocationButton()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is MapPageViewModelBase viewModel)
        {
            // Detach from the previous view model first, so a replaced binding context no longer
            // pushes state changes into this button.
            if (_viewModel is not null)
            {
                _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            }

            _viewModel = viewModel;
            _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            SetVisualState();
        }
        else if (_viewModel is not null)
        {
            _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            _viewModel = null;
            SetVisualState();
        }
    }

    private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Other property names are ignored, so only these three flags trigger a recompute.
        if (e.PropertyName is
            nameof(MapPageViewModelBase.IsRequestingLocationPermissions) or
            nameof(MapPageViewModelBase.IsShowingUser) or
            nameof(MapPageViewModelBase.IsMapFollowingUserLocation))
        {
            SetVisualState();
        }
    }

    private void SetVisualState()
    {
        // A permission request takes priority over the showing flags: requesting true with
        // IsShowingUser true still yields RequestingLocationPermissions.
        if (_viewModel?.IsRequestingLocationPermissions is true)
        {
            VisualStateManager.GoToState(this, RequestingLocationPermissionsVisualState);
            return;
        }

        if (_viewModel is { IsShowingUser: true, IsMapFollowingUserLocation: true })
        {
            VisualStateManager.GoToState(this, LocationOnFollowingVisualState);
            return;
        }

        if (_viewModel is { IsShowingUser: true, IsMapFollowingUserLocation: false })
        {
            VisualStateManager.GoToState(this, LocationOnVisualState);
            return;
        }

        // Reached when there is no view model or IsShowingUser is false.
        VisualStateManager.GoToState(this, StartVisualState);
    }
}
