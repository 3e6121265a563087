/*
 * Backs a map page by choosing map regions from the campus bus configuration and the stored campus
 * preference, and by driving a three-state my-location button. Each region is built as a MapSpan
 * from a latitude, longitude and zoom level and published through VisibleRegion. Showing the user
 * first goes through the location service's permission check. Its callback either turns on
 * IsShowingUser or shows a localized toast explaining why it could not. Hiding the user also stops
 * following, so the two flags stay consistent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Commons.Models;
using Prirobex.Data;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Components.Maps;
using Prirobex.Presentation.Services;
using Prirobex.Util;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;

namespace Prirobex.Presentation.ViewModels
{
	public partial class MapPageViewModelBase : ObservableObject
	{
		readonly CampusBusConfig _campusBusConfig;
		readonly IPreferenceService _preferenceService;
		readonly ILocationService _locationService;
		readonly BottomSheetService _bottomSheetService;

		public MapPageViewModelBase(
			CampusBusConfig campusBusConfig,
			IPreferenceService preferenceService,
			ILocationService locationService,
			BottomSheetService bottomSheetService
		)
		{
			_campusBusConfig = campusBusConfig;
			_preferenceService = preferenceService;
			_locationService = locationService;
			_bottomSheetService = bottomSheetService;
			// Set once at construction so the map has a region before any campus is chosen.
			_visibleRegion = GetDefaultRegion();
		}

		public MapSpan DefaultRegion => GetDefaultRegion();

		[ObservableProperty]
		bool _isShowingUser;

		[ObservableProperty]
		bool _isRequestingLocationPermissions;

		[ObservableProperty]
		bool _isMapFollowingUserLocation;

		[ObservableProperty]
		bool _showErrorMessages;

		public ObservableCollection<LocalizedString> ErrorMessages { get; } = new();

		MapSpan _visibleRegion;

		public MapSpan VisibleRegion
		{
			get => _visibleRegion;
			// Reference equality means every newly built MapSpan raises a change, even one whose
			// values match the current region.
			set => SetProperty(ref _visibleRegion, value, ReferenceEqualityComparer.Instance);
		}

		partial void OnIsShowingUserChanged(bool value)
		{
			if (!value)
				IsMapFollowingUserLocation = false;
		}

		MapSpan GetDefaultRegion()
		{
			int? preferredCampusId = _preferenceService.GetCampusBusCampusId();
			List<CampusBusCampus> campuses = _campusBusConfig.Campuses;
			// A null or unmatched preferred id falls back to the first configured campus, and to
			// the constants below when no campus is configured.
			CampusBusCampus? campusBusCampus = campuses.FirstOrDefault(c => c.Id == preferredCampusId) ?? campuses.FirstOrDefault();

			double latitude = campusBusCampus?.Latitude ?? 58.397063;
			double longitude = campusBusCampus?.Longitude ?? 15.583701;
			double zoom = campusBusCampus?.Zoom ?? 13d;
			return MapSpanFromLatLonZoom(latitude, longitude, zoom);
		}

		static MapSpan MapSpanFromLatLonZoom(double latitude, double longitude, double zoomLevel)
		{
			// Each zoom level halves the span: zoom 13 gives 180/8192 ≈ 0.022 latitude degrees and
			// 360/8192 ≈ 0.044 longitude degrees.
			return new MapSpan(
				center: new Location(latitude, longitude),
				latitudeDegrees: 180d / Math.Pow(2, zoomLevel),
				longitudeDegrees: 360d / Math.Pow(2, zoomLevel)
			);
		}

		[RelayCommand]
		async Task SelectCampusAsync()
		{
			// Ids become invariant-culture strings for the selection sheet and are matched back
			// the same way after it closes.
			List<EvdevanCampus> campuses = _campusBusConfig.Campuses
				.Select(c => new EvdevanCampus
				{
					Id = c.Id.ToString(CultureInfo.InvariantCulture),
					Name = c.Name
				}).ToList();

			var viewModel = new CampusBusCampusSelectionContentViewModel(_bottomSheetService.BottomSheetSizeConstants, _preferenceService, campuses);
			var contentView = new CampusSelectionContentView(viewModel);
			var footerButton = new EvdevanBottomSheetButtonFooter(viewModel.FooterViewModel);
			EvdevanCampus? result = await _bottomSheetService.ShowAsync<EvdevanCampus?>(contentView, viewModel, footerButton);
			CampusBusCampus? selectedCampus = _campusBusConfig.Campuses
				.FirstOrDefault(c => c.Id.ToString(CultureInfo.InvariantCulture) == result?.Id);

			// A dismissed sheet or an id with no matching campus leaves the region unchanged.
			if (selectedCampus != null)
				VisibleRegion = MapSpanFromLatLonZoom(selectedCampus.Latitude, selectedCampus.Longitude, selectedCampus.Zoom);
		}

		/// <summary>
		/// Returns false while a permission check is in progress.
		/// </summary>
		bool CanExecuteToggleMyLocation() => !IsRequestingLocationPermissions;

		[RelayCommand(CanExecute = nameof(CanExecuteToggleMyLocation))]
		void ToggleMyLocation()
		{
			// States cycle as hidden, then showing, then following, then hidden again. Clearing
			// IsShowingUser also clears following through OnIsShowingUserChanged.
			bool shouldShow = !IsShowingUser;
			bool shouldFollow = IsShowingUser && !IsMapFollowingUserLocation;

			if (shouldShow)
			{
				IsRequestingLocationPermissions = true;

				try
				{
					_locationService.CheckLocationPermission(
						result =>
						{
							OnCheckLocationPermissionCompletion(result, () => IsShowingUser = true);
							// Cleared inside the callback because the permission check reports its
							// result asynchronously.
							IsRequestingLocationPermissions = false;
						},
						ShowLocationUsageExplanationPrompt
					);
				}
				catch (Exception exception)
				{
					ReportUtil.ReportException(exception, severity: Severity.Error);
					IsRequestingLocationPermissions = false;
					// A thrown check is handled like UnknownError, which shows no message and
					// never calls the success action.
					OnCheckLocationPermissionCompletion(CheckLocationPermissionResult.UnknownError, () => { });
				}
			}
			else
			{
				if (shouldFollow)
				{
					IsMapFollowingUserLocation = true;
				}
				else
				{
					IsShowingUser = false;
				}
			}
		}

		void OnCheckLocationPermissionCompletion(CheckLocationPermissionResult result, Action success)
		{
			// Only PermissionWasAlreadyGranted runs the success action. Undefined enum values
			// throw.
			switch (result)
			{
				case CheckLocationPermissionResult.PermissionWasAlreadyGranted:
					success();
					break;

				case CheckLocationPermissionResult.LocationDisabledOnPhoneMessage:
					ShowPopupMessage(I18N.Translate("EvdevanMaps_Location_LocationDisabledOnPhoneMessage"));
					break;

				case CheckLocationPermissionResult.LocationDeniedForApplication:
					ShowPopupMessage(I18N.Translate("EvdevanMaps_Location_LocationDeniedForApplication"));
					break;

				case CheckLocationPermissionResult.UnknownError:
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(result), result, null);
			}
		}

		void ShowLocationUsageExplanationPrompt(Action completion)
		{
			// Handed to the location service as its explanation callback. The caller does not wait
			// for the toast.
			ShowLocationUsageExplanationPromptAsync(completion).Forget();
		}

		async Task ShowLocationUsageExplanationPromptAsync(Action completion)
		{
			await ShowPopupMessageAsync(I18N.Translate("EvdevanMaps_Location_LocationUsageExplanationMessage"));
			// The completion runs only after the toast's Show task finishes, so the service
			// continues after the explanation.
			completion();
		}

		void ShowPopupMessage(LocalizedString message) => ShowPopupMessageAsync(message).Forget();

		async Task ShowPopupMessageAsync(LocalizedString message)
		{
			var cancellationTokenSource = new CancellationTokenSource();
			await (Toast.Make(message.Text, CommunityToolkit.Maui.Core.ToastDuration.Long)).Show(cancellationTokenSource.Token);
		}
	}
}
