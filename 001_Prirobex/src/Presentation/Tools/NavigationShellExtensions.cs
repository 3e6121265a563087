/*
 * Extension methods on a MAUI Shell that gather navigation to the room booking, examination and
 * schedule pages in one place. Absolute routes, prefixed with //, are resolved from the shell's
 * root hierarchy. Relative route names are looked up among registered routes and get their
 * arguments as a query dictionary. Schedule pages that need a view model resolve it from the shell
 * handler's service provider and set its input properties. They then build the page and push it
 * onto a navigation stack, or wrap it in a NavigationPage and push it onto the modal stack. Each
 * method that resolves a service returns without navigating when that lookup yields null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prirobex.Business.Models;
using Prirobex.Presentation.Pages.Schedule;
using Prirobex.Presentation.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace Prirobex.Presentation.Tools
{
    public static class NavigationShellExtensions
    {
        /// <summary>
        /// These paths must match route names in the shell's visual hierarchy; sub-paths are built
        /// from Base, e.g. //RoomBooking/MyBookingsPage.
        /// </summary>
        private static class AbsoluteRoutes
        {
            public static class RoomBooking
            {
                public static readonly string Base = "//RoomBooking";
                public static readonly string AvailableRooms = $"{Base}/AvailableRoomsPage";
                public static readonly string MyBookings = $"{Base}/MyBookingsPage";
            }

            public static class Schedule
            {
                public static readonly string Base = "//Schedule";
            }
        }

        public static async Task GoToMyBookingsPage(this Microsoft.Maui.Controls.Shell shell)
        {
            await shell.GoToAsync(AbsoluteRoutes.RoomBooking.MyBookings);
        }

        /// <summary>
        /// A null room name becomes an empty title, but roomExtId is passed as is, so the target
        /// page can receive a null RoomId.
        /// </summary>
        public static async Task GoToRoomDetailsPageAsync(this Microsoft.Maui.Controls.Shell shell, string roomExtId, string roomName)
        {
            await shell.GoToAsync("RoomBookingRoomDetailsPage", new Dictionary<string, object>() {
                { "RoomId", roomExtId },
                { "PageTitle", roomName ?? "" }
            });
        }

        /// <summary>
        /// The id stays an int inside the query dictionary, so the receiving page gets an int value
        /// rather than a string to parse.
        /// </summary>
        public static async Task GoToExaminationDetailsPageAsync(this Microsoft.Maui.Controls.Shell shell, int id)
        {
            await shell.GoToAsync("ExaminationsDetailsPage", new Dictionary<string, object>() {
                { "ExaminationId", id }
            });
        }

        public static async Task GoToExaminationSearchPageAsync(this Microsoft.Maui.Controls.Shell shell)
        {
            await shell.GoToAsync("ExaminationsSearchPage");
        }

        public static async Task GoToScheduleStartPageAsync(this Microsoft.Maui.Controls.Shell shell)
        {
            await shell.GoToAsync(AbsoluteRoutes.Schedule.Base);
        }

        /// <summary>
        /// The modal variant pushes onto the shell's modal stack inside a new NavigationPage, which
        /// gives the page its own navigation bar and stack. The non-modal variant below pushes onto
        /// the current page's stack instead.
        /// </summary>
        public static async Task GoToScheduleSearchCourseModalPage(this Microsoft.Maui.Controls.Shell shell)
        {
            var page = shell.Handler?.MauiContext?.Services.GetService<ScheduleSearchCoursePage>();
            if (page == null) return;

            await shell.Navigation.PushModalAsync(new Microsoft.Maui.Controls.NavigationPage(page));
        }

        public static async Task GoToScheduleSearchCoursePage(this Microsoft.Maui.Controls.Shell shell)
        {
            var page = shell.Handler?.MauiContext?.Services.GetService<ScheduleSearchCoursePage>();
            if (page == null) return;

            await shell.CurrentPage.Navigation.PushAsync(page);
        }

        public static async Task GoToScheduleSearchGroupModalPage(this Microsoft.Maui.Controls.Shell shell)
        {
            var page = shell.Handler?.MauiContext?.Services.GetService<ScheduleSearchGroupPage>();
            if (page == null) return;

            await shell.Navigation.PushModalAsync(new Microsoft.Maui.Controls.NavigationPage(page));
        }

        public static async Task GoToScheduleSearchGroupPage(this Microsoft.Maui.Controls.Shell shell)
        {
            var page = shell.Handler?.MauiContext?.Services.GetService<ScheduleSearchGroupPage>();
            if (page == null) return;

            await shell.CurrentPage.Navigation.PushAsync(page);
        }

        /// <summary>
        /// Shared by the modal and non-modal add-courses methods. Criteria is set on the view model
        /// before the page is built, so the page sees it from construction. Returns null when the
        /// view model is not registered.
        /// </summary>
        private static Microsoft.Maui.Controls.Page GetScheduleAddMyCoursesPage(this Microsoft.Maui.Controls.Shell shell, MyScheduleCriteria criteria)
        {
            var viewModel = shell.Handler?.MauiContext?.Services.GetService<ScheduleAddMyCoursesPageViewModel>();
            if (viewModel == null) return null;

            viewModel.Criteria = criteria;

            return new ScheduleAddMyCoursesPage(viewModel);
        }

        public static async Task GoToScheduleAddMyCoursesModalPageAsync(this Microsoft.Maui.Controls.Shell shell, MyScheduleCriteria criteria)
        {
            var page = shell.GetScheduleAddMyCoursesPage(criteria);
            if (page == null) return;

            await shell.Navigation.PushModalAsync(new Microsoft.Maui.Controls.NavigationPage(page));
        }

        /// <summary>
        /// Pushes through shell.Navigation, not through CurrentPage.Navigation as the search-page
        /// methods do.
        /// </summary>
        public static async Task GoToScheduleAddMyCoursesPageAsync(this Microsoft.Maui.Controls.Shell shell, MyScheduleCriteria criteria)
        {
            var page = shell.GetScheduleAddMyCoursesPage(criteria);
            if (page == null) return;

            await shell.Navigation.PushAsync(page);
        }

        /// <summary>
        /// Same pattern as the add-courses helper, for the add-groups page.
        /// </summary>
        private static Microsoft.Maui.Controls.Page GetScheduleAddMyGroupsPage(this Microsoft.Maui.Controls.Shell shell, MyScheduleCriteria criteria)
        {
            var viewModel = shell.Handler?.MauiContext?.Services.GetService<ScheduleAddMyGroupsPageViewModel>();
            if (viewModel == null) return null;

            viewModel.Criteria = criteria;

            return new ScheduleAddMyGroupsPage(viewModel);
        }

        public static async Task GoToScheduleAddMyGroupsModalPageAsync(this Microsoft.Maui.Controls.Shell shell, MyScheduleCriteria criteria)
        {
            var page = shell.GetScheduleAddMyGroupsPage(criteria);
            if (page == null) return;

            await shell.Navigation.PushModalAsync(new Microsoft.Maui.Controls.NavigationPage(page));
        }

        public static async Task GoToScheduleAddMyGroupsPageAsync(this Microsoft.Maui.Controls.Shell shell, MyScheduleCriteria criteria)
        {
            var page = shell.GetScheduleAddMyGroupsPage(criteria);
            if (page == null) return;

            await shell.Navigation.PushAsync(page);
        }

        public static async Task GoToScheduleCourseDetailsPageAsync(this Microsoft.Maui.Controls.Shell shell, ScheduleCourse course)
        {
            var viewModel = shell.Handler?.MauiContext?.Services.GetService<ScheduleCourseDetailsPageViewModel>();
            if (viewModel == null) return;

            viewModel.Course = course;

            var page = new ScheduleCourseDetailsPage(viewModel);
            await shell.CurrentPage.Navigation.PushAsync(page);
        }

        /// <summary>
        /// Both inputs are set on the resolved view model before the page is built; the page is
        /// pushed through shell.Navigation.
        /// </summary>
        public static async Task GoToScheduleGroupDetailsPageAsync(this Microsoft.Maui.Controls.Shell shell, ScheduleGroup group, string origin)
        {
            var viewModel = shell.Handler?.MauiContext?.Services.GetService<ScheduleGroupDetailsPageViewModel>();
            if (viewModel == null) return;

            viewModel.Origin = origin;
            viewModel.Group = group;

            var page = new ScheduleGroupDetailsPage(viewModel);
            await shell.Navigation.PushAsync(page);
        }

        /// <summary>
        /// Only a modal form exists. The NavigationPage wrapper keeps any pages pushed from the
        /// manage page inside the modal.
        /// </summary>
        public static async Task GoToScheduleManageModalPage(this Microsoft.Maui.Controls.Shell shell, MyScheduleCriteria criteria)
        {
            var viewModel = shell.Handler?.MauiContext?.Services.GetService<ScheduleManagePageViewModel>();
            if (viewModel == null) return;

            viewModel.Criteria = criteria;

            var page = new ScheduleManagePage(viewModel);
            await shell.Navigation.PushModalAsync(new Microsoft.Maui.Controls.NavigationPage(page));
        }

        /// <summary>
        /// First trims the current page's navigation stack by repeatedly removing the entry just
        /// below the top, which keeps the visible page and drops its history. Example: [A, B, C]
        /// loses B, then A, leaving [C]. Then it pops modals one at a time, awaiting each pop,
        /// until the modal stack is empty.
        /// </summary>
        public static async Task PopAllPagesFromModalStack(this Microsoft.Maui.Controls.Shell shell)
        {
            while (shell.CurrentPage.Navigation.NavigationStack.Count > 1)
            {
                shell.CurrentPage.Navigation.RemovePage(shell.CurrentPage.Navigation.NavigationStack[shell.CurrentPage.Navigation.NavigationStack.Count - 2]);
            }

            while (shell.Navigation.ModalStack.Any())
            {
                await shell.Navigation.PopModalAsync();
            }
        }

        /// <summary>
        /// The event id is passed as a string under the EventId key to the route registered in
        /// BaseShell.
        /// </summary>
        public static async Task GoToScheduleEventDetailPageAsync(this Microsoft.Maui.Controls.Shell shell, string id)
        {
            await shell.GoToAsync("ScheduleEventDetailPage", new Dictionary<string, object>() {
                { "EventId", id }
            });
        }
    }
}
