/*
 * Abstract shell that registers the page routes used for relative navigation and listens on the
 * weak-reference messenger for a backend logout message. On that message it reports an event and
 * starts a logout flow that is not awaited: the flow resolves services from the handler's
 * MauiContext, shows a logout bottom sheet and then the login page. A flag stops a repeated
 * message from starting a second flow while one is running.
 */
using System;
using System.Threading.Tasks;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages;
using Prirobex.Presentation.Pages.CampusBus;
using Prirobex.Presentation.Pages.Examinations;
using Prirobex.Presentation.Pages.RoomBooking;
using Prirobex.Presentation.Pages.Schedule;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Storage;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;

namespace Prirobex.Presentation.Shells
{
    public abstract class BaseShell : Shell
    {
        /// <summary>
        /// Both setup steps run in the base constructor, so every derived shell has its routes and
        /// logout subscription before its own constructor body runs.
        /// </summary>
        protected BaseShell(IReportUtil reportUtil)
        {
            _reportUtil = reportUtil;

            InitializeRouting();
            InitializeLogout();
        }

        private void InitializeRouting()
        {
            // Handle routing:
            Routing.RegisterRoute("RoomBookingRoomDetailsPage", typeof(RoomBookingRoomDetailsPage));
            Routing.RegisterRoute("ExaminationsDetailsPage", typeof(ExaminationsDetailsPage));
            Routing.RegisterRoute("ExaminationsSearchPage", typeof(ExaminationsSearchPage));
            Routing.RegisterRoute("ScheduleEventDetailPage", typeof(ScheduleEventDetailPage));
            Routing.RegisterRoute("CampusBusStartPage", typeof(CampusBusStartPage));
        }

        // Logout handling:

        private readonly IReportUtil _reportUtil;

        private void InitializeLogout()
        {
            WeakReferenceMessenger
                .Default
                .Register<UserWasLoggedOutByBackendMessage>(this, OnUserWasLoggedOutByBackend);
        }

        /// <summary>
        /// The logout task is started without being awaited, so this handler returns at once
        /// instead of waiting on the bottom sheet.
        /// </summary>
        private void OnUserWasLoggedOutByBackend(object recipient, UserWasLoggedOutByBackendMessage message)
        {
            _reportUtil.ReportEvent("Shell-OnUserWasLoggedOutByBackend");

            PerformLogoutAsync().Forget();
        }

        /// <summary>
        /// The check sits before the try, so returning here leaves the flag as the running flow set
        /// it. The finally block clears it after an exception or an early return, so a later logout
        /// can still run.
        /// </summary>
        private bool _loggingOut = false;
        private async Task PerformLogoutAsync()
        {
            if (_loggingOut) return;

            try
            {
                _loggingOut = true;

                // Get the required services:
                if (Handler?.MauiContext == null) return;

                // If there is no handler, or any of the three services cannot be resolved, the
                // flow returns without logging out.
                var bottomSheetService = Handler.MauiContext.Services.GetService<BottomSheetService>();
                var authService = Handler.MauiContext.Services.GetService<AuthenticationService>();
                var sessionService = Handler.MauiContext.Services.GetService<UserSessionService>();

                if (bottomSheetService == null || authService == null || sessionService == null) return;

                var logoutBottomSheetViewModel = new LogoutBottomSheetViewModel(bottomSheetService.BottomSheetSizeConstants, true, authService, sessionService);
                var logoutBottomSheetView = new LogoutContentView(logoutBottomSheetViewModel);

                // Show logout view (which will handle the logout):
                await bottomSheetService.ShowAsync(
                    view: logoutBottomSheetView,
                    viewModel: logoutBottomSheetViewModel
                );

                // And show login page:
                App.ShowLoginPage(true);
            }
            finally
            {
                _loggingOut = false;
            }
        }
    }
}
