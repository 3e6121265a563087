/*
 * Lets a page view model drive a MAUI map: view model change notifications toggle user display,
 * relay the follow flag and move the region, while externally reported positions are stored and
 * re-raised as an event.
 */
using Prirobex.Presentation.Models.Maps;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Maps;

namespace Prirobex.Presentation.Components.Maps;

public class MapBase : Microsoft.Maui.Controls.Maps.Map, IMapBase
{
    public MapPageViewModelBase ViewModel { get; }

    /// <summary>
    /// Holds no state of its own; the view model owns the flag, and its change notifications reach
    /// this control through the handler below.
    /// </summary>
    public bool IsFollowingUser
    {
        get => ViewModel.IsMapFollowingUserLocation;
        set => ViewModel.IsMapFollowingUserLocation = value;
    }

    public Microsoft.Maui.Devices.Sensors.Location UserLocation { get; set; }

    public event EventHandler<UserLocationChangedEventArgs> UserLocationChanged;

    public MapBase(MapSpan region, MapPageViewModelBase viewModel) : base(region)
    {
        ViewModel = viewModel;
        
        ViewModel.PropertyChanged += OnViewModelPropertyChanged;
    }

    private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.IsShowingUser))
        {
            IsShowingUser = ViewModel.IsShowingUser;
        }
        else if (e.PropertyName == nameof(ViewModel.IsMapFollowingUserLocation))
        {
            // Re-raises the change under this control's property name so bindings on
            // IsFollowingUser refresh.
            OnPropertyChanged(nameof(IsFollowingUser));
        }
        else if (e.PropertyName == nameof(ViewModel.VisibleRegion))
        {
            MoveToRegion(ViewModel.VisibleRegion);
        }
    }

    public void OnUserLocationChanged(double latitude, double longitude)
    {
        // Stored before the event fires, so handlers that read UserLocation see the new position.
        UserLocation = new Microsoft.Maui.Devices.Sensors.Location(latitude, longitude);

        UserLocationChanged?.Invoke(this, new UserLocationChangedEventArgs(latitude, longitude));
    }

    public void OnMapFollowingUserLocationChanged(bool following)
    {
        ViewModel.IsMapFollowingUserLocation = following;
    }
}
