/*
 * Starts StubBackendServer on a loopback address and builds the app's service graph around it,
 * with test implementations of storage, clock and platform services. Before each test it signs in
 * through the authorize redirect and the code exchange. The tests then drive the gateways and
 * services directly: logon token renewal and the end of the session, a room search followed by a
 * double booking, and exam registration on a full sitting and on an open one. Each Session owns
 * its server, service provider and temporary folder and releases them in DisposeAsync.
 */
using System.Web;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Rest;
using Prirobex.Backend;
using Prirobex.Backend.Extensions;
using Prirobex.Backend.Mock;
using Prirobex.Business;
using Prirobex.Business.Extensions;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Data;
using Prirobex.Data.Extensions;
using Prirobex.MobileAuth;
using Prirobex.MobileAuth.Extensions;
using Prirobex.Stubs.Backend;
using Prirobex.Tests.Backend;

namespace Prirobex.Tests.Jobs;

/// <summary>
/// The sign-in, room booking and exam jobs through the app's services and gateways, against the backend
/// stand-in started on a free loopback port and signed in to as the app does.
/// </summary>
public class BackendJobTests
{
    /// <summary>
    /// Only the date string is overridden. OverrideLin is always null, and the date stays null
    /// unless StartAsync is given one.
    /// </summary>
    private sealed class Overrides(string? date) : IBackendTestingService
    {
        public string? OverrideLin => null;
        public string? OverrideDateString => date;
    }

    private sealed class Session : IAsyncDisposable
    {
        /// <summary>
        /// Library hands this folder to the data layer, so each session's files stay apart and are
        /// deleted on dispose.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "prirobex-tests-" + Guid.NewGuid().ToString("N"));
        private WebApplication _server = null!;
        public ServiceProvider Services { get; private set; } = null!;
        public Storage Storage { get; } = new();
        public FailureHandler Failures { get; } = new();

        public static async Task<Session> StartAsync(TimeSpan? logonTokenLifetime = null, string? overrideDate = null)
        {
            // Port 0 asks the operating system for a free port, and the address the server reports
            // is read back in place of a fixed one.
            var session = new Session { _server = await StubBackendServer.StartAsync("http://127.0.0.1:0", logonTokenLifetime) };
            var baseUrl = session._server.Urls.Single().TrimEnd('/') + "/";
            // Storage is registered both as the token provider and as the secure storage, so the
            // tokens the sign-in stores are the ones the gateways read. Failures lets a test count
            // calls to the failure handler.
            session.Services = new ServiceCollection()
                .AddLogging()
                .AddConfig(baseUrl)
                .AddSingleton<IClock, Clock>()
                .AddSingleton<IAppInfoService, AppInfo>()
                .AddSingleton<IReportUtil, Reports>()
                .AddSingleton<IMobileAuthTokenProvider>(session.Storage)
                .AddSingleton<ISecureStorage>(session.Storage)
                .AddSingleton<IBackendApiTokenProvider, BackendApiTokenProvider>()
                .AddSingleton<IBackendTestingService>(new Overrides(overrideDate))
                .AddSingleton<IDocumentLibraryService>(new Library(session._root))
                .AddSingleton<IMobileAuthGatewayFailureHandler>(session.Failures)
                .AddPrirobexMobileAuth()
                .AddPrirobexBackend()
                .AddPrirobexData()
                .AddPrirobexBusiness()
                .BuildServiceProvider();

            // The sign-in page is redirected to the app's address with the code, which the app exchanges.
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var redirect = await browser.GetAsync($"{baseUrl}adfs/oauth2/authorize?response_type=code&client_id=prirobex-app&resource=urn:prirobex:mobileauth&redirect_uri=prirobex://oauth/callback");
            var code = HttpUtility.ParseQueryString(redirect.Headers.Location!.Query)["code"]!;
            // Asserting success here means every test starts from a signed-in session.
            Assert.True((await session.Services.GetRequiredService<AuthenticationService>().RequestAdfsAccessTokenAsync(code)).Success);
            return session;
        }

        /// <summary>
        /// The provider is disposed before the server it talks to, and the folder is deleted last.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            await Services.DisposeAsync();
            await _server.DisposeAsync();
            if (Directory.Exists(_root)) Directory.Delete(_root, true);
        }
    }

    [Fact]
    public async Task TheLogonTokenIsRenewedWhenRefusedAndARevokedUserTokenEndsTheSession()
    {
        // A one-second logon token lifetime lets the 1.5-second delay below outlast the first
        // token.
        await using var session = await Session.StartAsync(logonTokenLifetime: TimeSpan.FromSeconds(1));
        var whoAmI = session.Services.GetRequiredService<IPublicModelGateway>();
        var tokens = session.Services.GetRequiredService<IBackendApiTokenProvider>();
        var userToken = await session.Storage.GetUserTokenAsync();
        var first = await tokens.GetTokenAsync();

        Assert.Equal("annan123", (await whoAmI.GetWhoAmIAsync()).LiUid);
        await Task.Delay(TimeSpan.FromSeconds(1.5));
        Assert.Equal("annan123", (await whoAmI.GetWhoAmIAsync()).LiUid);
        // The second call could succeed only through a newly fetched logon token, which this
        // inequality confirms.
        Assert.NotEqual(first, await tokens.GetTokenAsync());

        var authentication = session.Services.GetRequiredService<AuthenticationService>();
        await authentication.LogoutAsync();
        await authentication.TryRevokePendingTokensAsync();
        // Restoring the user token from before logout makes the next call present a token that the
        // logout revoked.
        await session.Storage.SetUserTokenAsync(userToken);
        var refused = await Assert.ThrowsAsync<HttpOperationException>(() => whoAmI.GetWhoAmIAsync());
        // The refusal must surface as 401 and must reach the failure handler exactly once.
        Assert.Equal((System.Net.HttpStatusCode.Unauthorized, 1), (refused.Response.StatusCode, session.Failures.Calls));
    }

    [Fact]
    public async Task ARoomFoundFreeIsBookedOnceAndTheCollidingBookingIsRefused()
    {
        // Weekend days are skipped, and the overridden date string is 07:00 of that day, so the 10
        // to 11 slot lies ahead of it.
        var day = DateTime.Today;
        while (day.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday) day = day.AddDays(1);
        await using var session = await Session.StartAsync(overrideDate: DateTimeMapper.MapWithoutTimeZone(day.AddHours(7)));
        var rooms = session.Services.GetRequiredService<RoomBookingService>();
        var (start, end) = (day.AddHours(10), day.AddHours(11));

        // The last argument limits the result to 2, so HasMore shows that more rooms remain.
        var found = await rooms.FindRoomsAsync(new List<string> { "VA" }, null, start, end, null, null, 2);
        Assert.Equal(2, found.Items.Count);
        Assert.True(found.HasMore);
        Assert.All(found.Items, r => Assert.Equal("Valla", r.Campus));
        var room = found.Items[0].ExtId!;

        var booked = await rooms.BookRoomAsync(room, DateTimeMapper.MapWithoutTimeZone(start), DateTimeMapper.MapWithoutTimeZone(end));
        // Booking the same room and slot again collides with the first booking, and the refusal
        // lists that booking, which is checked by its start.
        var refused = await rooms.BookRoomAsync(room, DateTimeMapper.MapWithoutTimeZone(start), DateTimeMapper.MapWithoutTimeZone(end));
        Assert.Equal(BookRoomResultCode.Success, booked!.BookRoomResultCode);
        Assert.Equal(BookRoomResultCode.ErrorTimeEditError, refused!.BookRoomResultCode);
        Assert.Equal<DateTime?>(start, refused.Bookings!.Single().StartDateTime);
        // With a larger limit, the booked room must no longer appear as free for that hour.
        Assert.DoesNotContain((await rooms.FindRoomsAsync(new List<string> { "VA" }, null, start, end, null, null, 10)).Items, r => r.ExtId == room);
    }

    [Fact]
    public async Task AnExamWithPlacesLeftIsRegisteredAndAFullOneIsRefusedWithTheOtherSittings()
    {
        await using var session = await Session.StartAsync();
        var exams = session.Services.GetRequiredService<TalExamService>();

        // The full sitting 1002 is tried before 1001 is taken, and its refusal must list 1001
        // among the other sittings.
        var full = await exams.RegisterExamAsync(1002, "TEN1", "TATA24", false);
        var registered = await exams.RegisterExamAsync(1001, "TEN1", "TATA24", false);

        Assert.Equal(ExaminationRegisterResultCode.ErrorBookedMaxPlats, full.ExaminationRegisterResultCode);
        Assert.Null(full.BookedExam);
        Assert.Contains(full.OtherExamSuggestions!, e => e.Items.Single().EventId == 1001);
        Assert.Equal(ExaminationRegisterResultCode.DoneBookedStudent, registered.ExaminationRegisterResultCode);
        Assert.Equal<int?>(1001, registered.BookedExam!.Items.Single().EventId);
        // refresh: true rereads my exams, so the new registration must appear there.
        Assert.Contains((await exams.GetMyExamsAsync(refresh: true)).BookedExams, e => e.Items.Any(i => i.EventId == 1001));
    }
}
