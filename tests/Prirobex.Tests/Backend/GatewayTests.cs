/*
 * Runs the backend gateways registered by AddPrirobexBackend against a LoopbackServer and checks
 * what goes on the wire and how responses and failures come back. Setup.Backend wires each test
 * with a Tokens double, so token fetches and refreshes can be counted alongside the recorded
 * requests. Together the tests cover routes, query encoding, auth and app headers, and a single
 * refresh-and-retry on 401. They also cover errors thrown without a refresh and calls that never
 * ask for the user token.
 */
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Rest;
using Newtonsoft.Json.Linq;
using Prirobex.Backend;
using Prirobex.Backend.Models;
using Prirobex.MobileAuth.Models;

namespace Prirobex.Tests.Backend;

public class GatewayTests
{
    [Fact]
    public async Task AuthenticatedCallsSendRouteQueryBodyTokenAndHeadersAndReadTheBody()
    {
        // GET requests get a course search result and everything else gets a booking result, so
        // one server answers both calls.
        using var server = new LoopbackServer(r => r.Method == "GET"
            ? (200, "{\"results\":[{\"ExtID\":\"C1\",\"CourseCode\":\"TATA24\"}]}")
            : (200, "{\"metadata\":{\"customResult\":{\"BookRoomResultCode\":{\"Name\":\"Success\"}}}}"));
        var services = Setup.Backend(server.BaseUrl, new Tokens(), overrideLin: "lin-1");

        var found = await services.GetRequiredService<IScheduleGateway>().SearchCourseAsync("TATA 24", 10, 5);
        var booked = await services.GetRequiredService<IRoomBookingGateway>().BookRoomAsync("R1", "2024-05-02T10:00:00", "2024-05-02T11:00:00");

        Assert.Equal("TATA24", found!.Results.Single().CourseCode);
        Assert.Equal("Success", booked.Metadata.CustomResult.BookRoomResultCode.Name);
        var (search, book) = (server.Requests[0], server.Requests[1]);
        // The space in the search term is percent-encoded as %20.
        Assert.Equal("GET /api/schedule/courseevents/search?searchTerm=TATA%2024&skip=10&take=5", $"{search.Method} {search.PathAndQuery}");
        // Tokens starts with "old", so this shows the bearer token came from the provider.
        Assert.Equal("Bearer old", search.Headers["Authorization"]);
        // 1.2.3 is the version AppInfo reports, and override_lin carries the Testing double's
        // value.
        Assert.Equal("1.2.3", search.Headers["X-prirobex-client-app-version"]);
        Assert.Equal("lin-1", search.Headers["override_lin"]);
        Assert.Equal("POST /api/studentroombooking/book", $"{book.Method} {book.PathAndQuery}");
        Assert.Equal("R1", (string?)JObject.Parse(book.Body)["RoomExtId"]);
    }

    [Fact]
    public async Task AnUnauthorizedCallRefreshesTheTokenAndIsRetriedOnce()
    {
        // Only the refreshed token "new" is accepted; every other request gets a 401 with no body.
        using var server = new LoopbackServer(r => r.Headers["Authorization"] == "Bearer new" ? (200, "{\"FullName\":\"A\"}") : (401, null));

        var tokens = new Tokens(new TokenResult { LoggedIn = true, LogonToken = "new" });
        var who = await Setup.Backend(server.BaseUrl, tokens).GetRequiredService<IPublicModelGateway>().GetWhoAmIAsync();
        Assert.Equal("A", who.FullName);
        // One refresh and two requests: the first is refused with "old" and the retry is accepted
        // with "new".
        Assert.Equal((1, 2), (tokens.Refreshes, server.Requests.Count));

        // Still refused after a successful refresh: no second refresh.
        tokens = new Tokens(new TokenResult { LoggedIn = true, LogonToken = "other" });
        var refused = await Assert.ThrowsAsync<BackendCommunicationException>(() => Setup.Backend(server.BaseUrl, tokens).GetRequiredService<IPublicModelGateway>().GetWhoAmIAsync());
        // When the retry is also refused, the 401 is wrapped as a BackendCommunicationException
        // and the refresh count stays at one.
        Assert.Equal((BackendCommunicationExceptionCauses.UnexpectedHttpError, HttpStatusCode.Unauthorized, 1), (refused.Cause, refused.HttpStatusCode, tokens.Refreshes));

        // The refresh finds the user logged out: the first 401 is thrown.
        tokens = new Tokens(new TokenResult { LoggedIn = false });
        var loggedOut = await Assert.ThrowsAsync<HttpOperationException>(() => Setup.Backend(server.BaseUrl, tokens).GetRequiredService<IPublicModelGateway>().GetWhoAmIAsync());
        Assert.Equal(HttpStatusCode.Unauthorized, loggedOut.Response.StatusCode);
        // Five requests in all: two in the first case, two in the second, and one here, because no
        // retry follows a logged-out refresh.
        Assert.Equal(5, server.Requests.Count);
    }

    [Fact]
    public async Task OtherFailuresAreThrownWithoutRefreshAndAMissingScheduleEventIsNull()
    {
        // Schedule event lookups get a 404 and every other path gets a 500.
        using var server = new LoopbackServer(r => r.PathAndQuery.StartsWith("/api/schedule/events/") ? (404, null) : (500, null));
        var tokens = new Tokens();
        var services = Setup.Backend(server.BaseUrl, tokens);

        // The 404 becomes null instead of an exception, and the space in the id is escaped in the
        // path.
        Assert.Null(await services.GetRequiredService<IScheduleGateway>().GetScheduleEventAsync("e 1"));
        var failed = await Assert.ThrowsAsync<HttpOperationException>(() => services.GetRequiredService<ITalExamGateway>().GetMyExamsAsync());

        Assert.Equal(HttpStatusCode.InternalServerError, failed.Response.StatusCode);
        Assert.Equal("/api/schedule/events/e%201", server.Requests[0].PathAndQuery);
        // Neither the 404 nor the 500 triggered a token refresh.
        Assert.Equal(0, tokens.Refreshes);
    }

    [Fact]
    public async Task NoAuthCallsUseThePlaceholderTokenAndNoTestingOverrides()
    {
        using var server = new LoopbackServer(_ => (200, "{\"AppConfig\":{}}"));
        var tokens = new Tokens();

        // overrideLin is set here so that its absence below shows config calls skip the testing
        // headers.
        var config = await Setup.Backend(server.BaseUrl, tokens, overrideLin: "lin-1").GetRequiredService<IConfigGateway>().GetConfigAsync();

        Assert.NotNull(config.AppConfig);
        var request = server.Requests.Single();
        Assert.Equal("/api/config", request.PathAndQuery);
        // The fixed bearer value is sent without asking the provider, as TokenRequests staying at
        // zero confirms.
        Assert.Equal("Bearer eyCCf94zTwlqCk8=", request.Headers["Authorization"]);
        Assert.Null(request.Headers["override_lin"]);
        Assert.Equal(0, tokens.TokenRequests);
    }
}
