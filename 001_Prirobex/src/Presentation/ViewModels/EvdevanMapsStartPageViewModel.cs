/*
 * Chooses which start URL the maps web view loads, and checks location permission. InitializeAsync
 * wraps Init in a NotifyTaskCompletion, which InitTask exposes. Init reads the saved campus id
 * from preferences. It then uses that campus's StartUrl, uses the general maps URL for the
 * no-campus marker, or opens a bottom sheet so the user can pick a campus. CheckLocationPermission
 * runs only on Android and passes the location service's result either to the caller's success
 * action or to a toast message.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Commons.Models;
using Prirobex.Data;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Components.Maps;
using Prirobex.Presentation.Pages.Maps;
using Prirobex.Presentation.Services;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Devices;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels
{
    public partial class EvdevanMapsStartPageViewModel : ViewModelBase
    {
        private readonly IPreferenceService _preferenceService;
        private readonly EvdevanMapsConfig _evdevanMapsConfig;
        private readonly BottomSheetService _bottomSheetService;
        private readonly ILocationService _locationService;

        [ObservableProperty]
        private NotifyTaskCompletion _mapsStartPageInitTask = new();

        [ObservableProperty]
        private string? _webViewSource;

        /// <summary>
        /// Returns whichever task InitializeAsync stored most recently; before the first call this
        /// is the instance created at the field initializer.
        /// </summary>
        public override NotifyTaskCompletion InitTask => MapsStartPageInitTask;

        public EvdevanMapsStartPageViewModel(
            IPreferenceService preferenceService,
            EvdevanMapsConfig evdevanMapsConfig,
            BottomSheetService bottomSheetService,
            ILocationService locationService)
        {
            _preferenceService = preferenceService;
            _evdevanMapsConfig = evdevanMapsConfig;
            _bottomSheetService = bottomSheetService;
            _locationService = locationService;
            _webViewSource = "";
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            ReportUtil.ReportPageNavigated(typeof(EvdevanMapsStartPage));
        }

        public override async Task InitializeAsync()
        {
            try
            {
                // Assigning the property raises a change notification, so bound UI watches the new
                // task. Any exception from Init is caught below, so InitializeAsync itself
                // completes without throwing.
                MapsStartPageInitTask = new NotifyTaskCompletion(() => Init());
                await MapsStartPageInitTask.Task;
            }
            catch (Exception)
            {
            }
        }

        private Task Init()
        {
            return IsBusyFor(async () =>
            {
                var campusId = _preferenceService.GetEvdevanMapsCampusId();
                // The Any check guards the First call on the next line, which would throw if no
                // campus had this id. A missing id, or one that is neither configured nor
                // NoCampusId, falls through to the selection flow.
                if (campusId != null && _evdevanMapsConfig.Campuses.Any(c => c.Id == campusId))
                {
                    WebViewSource = _evdevanMapsConfig.Campuses.First(c => c.Id == campusId).StartUrl;
                }
                else if (campusId == EvdevanMapsCampus.NoCampusId)
                {
                    WebViewSource = _evdevanMapsConfig.MapsStartUrl;
                }
                else
                {
                    await Task.Delay(200); // Allow loading circle to update
                    await StartCampusSelectionFlowAsync();
                }

                await Task.CompletedTask;
            });
        }

        public void CheckLocationPermission(Action successAction)
        {
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                try
                {
                    // The second argument is the explanation prompt. The service hands it a
                    // completion action, which is run once the explanation toast has been shown.
                    _locationService.CheckLocationPermission(
                        r => OnCheckLocationPermissionCompletion(r, successAction),
                        ShowLocationUsageExplanationPrompt);
                }
                catch (Exception e)
                {
                    ReportUtil.ReportException(e);
                    // A failed check is reported and then treated as ExplanationWasShown. That
                    // case does nothing, so successAction is not run.
                    OnCheckLocationPermissionCompletion(CheckLocationPermissionResult.ExplanationWasShown, successAction);
                }
            }
        }

        private void OnCheckLocationPermissionCompletion(CheckLocationPermissionResult result, Action success)
        {
            // Only PermissionWasAlreadyGranted runs the success action. The two denial results
            // show a long toast instead, and an unlisted value throws.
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
                case CheckLocationPermissionResult.ExplanationWasShown:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(result), result, null);
            }
        }

        private void ShowLocationUsageExplanationPrompt(Action completion)
        {
            // Returns void so it fits the location service's callback; the returned task is not
            // awaited.
            ShowLocationUsageExplanationPromptAsync(completion).Forget();
        }

        private async Task ShowLocationUsageExplanationPromptAsync(Action completion)
        {
            await ShowPopupMessageAsync(I18N.Translate("EvdevanMaps_Location_LocationUsageExplanationMessage"));
            // Runs the completion only after the toast's Show call has finished.
            completion();
        }

        private void ShowPopupMessage(LocalizedString message)
        {
            ShowPopupMessageAsync(message).Forget();
        }

        private async Task ShowPopupMessageAsync(LocalizedString message)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            await Toast.Make(message.Text, ToastDuration.Long).Show(cancellationTokenSource.Token);
        }

        private async Task StartCampusSelectionFlowAsync()
        {
            // The selection view, its footer and the bottom sheet all share one view model, so
            // choices made in the sheet come back through ShowAsync.
            var viewModel = new EvdevanMapsCampusSelectionContentViewModel(_preferenceService, _evdevanMapsConfig,
                _bottomSheetService.BottomSheetSizeConstants);
            var campusSelectionView = new CampusSelectionContentView(viewModel);
            var footer = new EvdevanBottomSheetButtonFooter(viewModel.FooterViewModel);
            var result = await _bottomSheetService.ShowAsync<EvdevanMapsCampus>(campusSelectionView, viewModel, footer);

            // A null result means the sheet closed without a campus being chosen.
            if (result != null)
            {
                // If no configured campus has the chosen id, the general MapsStartUrl is used
                // instead.
                WebViewSource = _evdevanMapsConfig.Campuses.FirstOrDefault(c => c.Id == result.Id)?.StartUrl ??
                                _evdevanMapsConfig.MapsStartUrl;
            }
            else
            {
                // Clears IsInitialized when no campus was chosen; WebViewSource keeps its previous
                // value.
                IsInitialized = false;
            }
        }
    }
}
