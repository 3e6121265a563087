/*
 * Drives sign-in, home, settings and sign-out through PhoneSession, mostly starting signed out,
 * and the stub backend's sign-in service decides each outcome. Some tests change app state
 * directly, such as options, the test identity and the home view model's load time, before
 * tapping. Others call the backend around the app with PhoneSession.Off or a plain HttpClient.
 * Each test then checks the drawn screen, and where it matters, what the app's services and the
 * backend now report.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Prirobex.Backend;
using Prirobex.Business;
using Prirobex.Business.Mappers;
using Prirobex.Commons.Config;
using Prirobex.Data;
using Prirobex.Host;
using Prirobex.I18n;
using Prirobex.Mock;
using Prirobex.MobileAuth;
using Prirobex.Presentation.Pages.Home;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Tests.Jobs;

/// <summary>
/// Sign in, home, settings, sign out, forced sign-out, sleep and resume and the coming-soon tab, each
/// typed into the phone as a user does.
/// </summary>
[Collection(PhoneCollection.Name)]
public class SignInJobTests
{
    [Fact]
    public void SigningInFromTheLandingPageShowsTheHomeTab()
    {
        // Signed out, so the landing page stays up until the test taps it.
        using var phone = new PhoneSession(signIn: false);
        Assert.Contains("Auth_LoginLandingPage_Login", phone.Show());

        var home = phone.Tap("Auth_LoginLandingPage_Login");

        Assert.DoesNotContain("LoginLandingPage", home);
        Assert.Contains("Home_Schedule", home);
        // The sign-in is saved on the device and survives a restart.
        Assert.DoesNotContain("LoginLandingPage", phone.Restart());
    }

    [Fact]
    public void ACodeTheSignInServiceNeverIssuedShowsTheLoginError()
    {
        using var phone = new PhoneSession(signIn: false);
        // The sign-in service refuses to start a sign-in for an unknown app, so its page stays in the web view.
        phone.Services.GetRequiredService<IOptions<AdfsConfig>>().Value.ClientId = "another-app";
        phone.Tap("Auth_LoginLandingPage_Login");
        // The sign-in page is shown in exactly one web view.
        var webView = Screen.Visible(phone.Phone.ShownPage!).OfType<WebView>().Single();

        // Feeds the web view a navigation to the app's callback with a code that the sign-in
        // service never issued, as if the service had redirected there.
        var error = phone.Do(() => ((IWebViewController)webView).SendNavigating(
            new WebNavigatingEventArgs(WebNavigationEvent.NewPage, webView.Source, "prirobex://oauth/callback?code=never-issued")));

        Assert.Contains("Ooops", error);
        Assert.Contains("Auth_LoginPage_ErrorFinalizingLogin", error);
        // The failed callback leaves no signed-in session behind.
        Assert.False(PhoneSession.Off(() => phone.Services.GetRequiredService<UserSessionService>().IsLoggedInAsync()));
    }

    [Fact]
    public void HomeShowsTheDayAndUnbookingThereRemovesTheBookingEverywhere()
    {
        using var phone = new PhoneSession();
        // Booked behind the app's back; the restart makes home load afresh and pick the booking
        // up.
        BookTomorrow(phone);

        var home = phone.Restart();
        Assert.Contains("TATA24", home);
        Assert.Contains("Home_Exam_YourUpcomingExams", home);
        // The booking's time range as home draws it.
        Assert.Contains("10:15 - 11:00", home);
        phone.Tab("Navigation_RoomBooking");
        Assert.Contains("10:15 - 11:00", phone.Tab("Navigation_RoomBooking_MyBookings"));

        phone.Tab("Navigation_Start");
        phone.Tap("RoomBooking_UnBook");
        // Unbooking from the home tab removes the booking both there and on the room booking tab.
        Assert.DoesNotContain("10:15 - 11:00", phone.Tap("RoomBooking_UnBookBottomSheet_UnBookButton"));
        Assert.DoesNotContain("10:15 - 11:00", phone.Tab("Navigation_RoomBooking"));
    }

    [Fact]
    public void WithoutScheduleCriteriaHomeLeadsToTheScheduleTab()
    {
        using var phone = new PhoneSession(signIn: false);
        // The debug identity: the second student, who has chosen no courses or groups.
        TestingService.Current!.TestIdentity = new TestIdentity { NorEduPersonLin = "1e2d3c4b-5a69-4788-9a0b-c1d2e3f40512" };
        // The identity is set before the tap so this sign-in uses it.
        phone.Tap("Auth_LoginLandingPage_Login");

        var schedule = phone.Tap("Schedule_EmptyView_GoToSchedule");

        // The chosen tab's name is drawn between asterisks.
        Assert.Contains("*Navigation_Schedule*", schedule);
    }

    [Fact]
    public void SettingsToggleTheLanguageShowTheUserAndMoveTheClockForAppAndBackend()
    {
        using var phone = new PhoneSession();
        var settings = phone.Tab("Navigation_Settings");
        Assert.Contains("EvdeVan-app", settings);
        // The user name comes from the seeded student.
        Assert.Equal("annan123", phone.Services.GetRequiredService<SettingsPageViewModel>().CurrentUser);

        phone.Tap("Settings_Language_ChangeLanguage");
        // One tap toggles the language to English.
        Assert.Equal(Language.English, phone.Services.GetRequiredService<ILocalizationService>().Culture.ToLanguage());
        phone.Restart();
        // The language choice is stored and read back after the restart.
        Assert.Equal(Language.English, phone.Services.GetRequiredService<ILocalizationService>().Culture.ToLanguage());
        phone.Tab("Navigation_Settings");

        // Time first, then the date: the clock keeps both.
        var day = DateTime.Today.AddDays(2);
        phone.Pick("time picker", "10:30");
        phone.Pick("date picker", day.ToString("yyyy-MM-dd"));

        // The app's clock now reads the picked date at the picked time.
        Assert.Equal(day.AddHours(10).AddMinutes(30), phone.Services.GetRequiredService<Prirobex.Commons.IClock>().Now);
        var room = PhoneSession.Off(() => phone.Services.GetRequiredService<RoomBookingService>().GetRoomDetailsAsync("VA-K1"));
        // The backend follows the app's clock: the room's first available day is the one picked,
        // two days from today.
        Assert.Equal(DateOnly.FromDateTime(day), room!.AvailabilityPerDay.Min(d => d.Date));
    }

    [Fact]
    public void SigningOutRevokesTheTokenWipesTheDataAndShowsTheLoginPage()
    {
        using var phone = new PhoneSession();
        // Read before signing out, so it can be tried against the backend afterwards.
        var logonToken = PhoneSession.Off(() => phone.Services.GetRequiredService<IBackendApiTokenProvider>().GetTokenAsync());
        phone.Tab("Navigation_Settings");

        var shown = phone.Tap("Settings_User_Logout");

        Assert.Contains("Auth_LoginLandingPage_Login", shown);
        // The stored who-am-I data is gone.
        Assert.False(phone.Services.GetRequiredService<UserPreferencesRepository>().HasWhoAmI());
        using var client = new HttpClient();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", logonToken);
        // The old token is refused by the backend, so signing out revoked it there and did not
        // only forget it locally.
        Assert.Equal(HttpStatusCode.Unauthorized, PhoneSession.Off(() => client.GetAsync(phone.BackendUrl + "/api/public/whoami")).StatusCode);
    }

    [Fact]
    public void ARevokedUserTokenSignsTheUserOutOnTheNextCall()
    {
        using var phone = new PhoneSession();
        // The user token is revoked directly at the stub backend, outside the app.
        var userToken = PhoneSession.Off(() => phone.Services.GetRequiredService<IMobileAuthTokenProvider>().GetUserTokenAsync());
        using var client = new HttpClient();
        PhoneSession.Off(() => client.PostAsync(phone.BackendUrl + "/mobileauth/revoke",
            new StringContent($"{{\"userToken\":\"{userToken}\"}}", Encoding.UTF8, "application/json")));

        // The next call the app makes finds the token revoked and shows the sign-out sheet.
        Assert.Contains("Auth_LogoutBottomSheet_Continue", phone.Tab("Navigation_RoomBooking"));
        // Only the sign-out sheet is on the modal stack.
        Assert.Single(phone.Phone.Window.Navigation.ModalStack);

        Assert.Contains("Auth_LoginLandingPage_Login", phone.Tap("Auth_LogoutBottomSheet_Continue"));
    }

    [Fact]
    public void SleepingDuringStartUpStopsItsWorkAndResumingReloadsAStalePage()
    {
        using (var asleep = new PhoneSession(signIn: false, sleepAtStart: true))
        {
            // Start-up stopped before any config was saved.
            Assert.False(asleep.Services.GetRequiredService<ConfigRepository>().HasConfig());
            // The first session resumes before it is disposed.
            asleep.Do(asleep.Phone.Resume);
        }

        using var phone = new PhoneSession();
        // The app sleeps first, so the booking made next is not on home when it was loaded.
        phone.Do(phone.Phone.Sleep);
        BookTomorrow(phone);
        // The phone slept longer than a loaded page stays fresh.
        phone.Services.GetRequiredService<HomePageViewModel>().InitializedWhen -= TimeSpan.FromHours(1);

        // The resume finds the home page stale, reloads it and shows the booking.
        Assert.Contains("10:15 - 11:00", phone.Do(phone.Phone.Resume));
    }

    [Fact]
    public void TheStudyResultsTabShowsItsComingSoonPageWithoutALink()
    {
        using var phone = new PhoneSession();

        var page = phone.Tab("Navigation_StudyResults");

        Assert.Contains("ComingSoonPage_StudyResults_Text", page);
        // The coming-soon page shows its text but no link button.
        Assert.DoesNotContain("ComingSoonPage_StudyResults_ButtonLabel", page);
    }

    /// <summary>Books a room for tomorrow 10:15-11:00 as the signed-in student, elsewhere than on this phone's screen.</summary>
    private static void BookTomorrow(PhoneSession phone)
    {
        var tomorrow = DateTime.Today.AddDays(1);
        var booked = PhoneSession.Off(() => phone.Services.GetRequiredService<RoomBookingService>().BookRoomAsync("VA-B3",
            DateTimeMapper.MapWithoutTimeZone(tomorrow.AddHours(10).AddMinutes(15)), DateTimeMapper.MapWithoutTimeZone(tomorrow.AddHours(11))));
        // Only a successful booking is useful to the callers, so any other result fails the test
        // here.
        Assert.Equal(Prirobex.Business.Models.BookRoomResultCode.Success, booked!.BookRoomResultCode);
    }
}
