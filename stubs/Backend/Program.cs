// Stand-in for the Prirobex backend (the REST API that the generated client of 002 calls) and for the two
// sign-in services the app uses (ADFS OAuth and mobile auth), which can't be had here. It is an ASP.NET Core
// minimal API on a loopback address (--urls, default http://127.0.0.1:5080) with in-memory state seeded from
// data.json; it filters, books, registers and saves from that state and the request, and its sign-in part
// approves at once and exchanges only the codes and tokens it issued. The routes are those the client's operations
// call, served by SignInRoutes, RoomBookingRoutes, ExamRoutes, ScheduleRoutes and CampusBusRoutes.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Prirobex.Stubs.Backend;

/// <summary>
/// Builds, starts and runs the stand-in server.
/// </summary>
public static class StubBackendServer
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    /// <summary>
    /// Paths under /api/ that the client calls without sign-in.
    /// </summary>
    private static readonly string[] NoAuthPrefixes = { "/api/config", "/api/campusbuss/", "/api/scheduleproxy/" };

    public static Task Main(string[] args)
    {
        return Build(args, null, logToConsole: true).RunAsync();
    }

    /// <summary>
    /// Starts the stand-in in-process on the given address (port 0 picks a free port; the bound address is in
    /// the returned app's Urls). Logon tokens live for logonTokenLifetime (default one hour).
    /// </summary>
    public static async Task<WebApplication> StartAsync(string url, TimeSpan? logonTokenLifetime = null)
    {
        var app = Build(new[] { "--urls", url }, logonTokenLifetime, logToConsole: false);
        await app.StartAsync();
        return app;
    }

    private static WebApplication Build(string[] args, TimeSpan? logonTokenLifetime, bool logToConsole)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
        {
            builder.WebHost.UseUrls(DefaultUrl);
        }

        if (!logToConsole)
        {
            builder.Logging.ClearProviders();
        }

        var state = new BackendState(BackendData.Load(builder.Configuration["data"]), DateTime.Today, logonTokenLifetime ?? TimeSpan.FromHours(1));
        var app = builder.Build();

        // The client joins "{BaseUrl}/api/..." with a BaseUrl that ends in '/', so repeated slashes are one.
        app.Use((context, next) =>
        {
            var path = context.Request.Path.Value;
            if (path != null && path.Contains("//"))
            {
                while (path.Contains("//"))
                {
                    path = path.Replace("//", "/");
                }

                context.Request.Path = path;
            }

            return next(context);
        });
        app.UseRouting();

        // Backend routes need a logon token this server issued, except the NoAuth ones; the student is the
        // token's, or the one override_lin names.
        app.Use(async (context, next) =>
        {
            var path = context.Request.Path.Value ?? "";
            if (path.StartsWith("/api/", StringComparison.OrdinalIgnoreCase) &&
                !NoAuthPrefixes.Any(p => path.StartsWith(p, StringComparison.OrdinalIgnoreCase)))
            {
                var authorization = context.Request.Headers.Authorization.ToString();
                var token = authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? authorization.Substring(7).Trim() : null;
                var student = state.StudentForLogonToken(token);
                if (student == null)
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }

                context.Items[Http.StudentKey] = state.StudentForOverrideLin(context.Request.Headers["override_lin"].ToString()) ?? student;
            }

            context.Items[Http.NowKey] = Http.ParseOverrideDate(context.Request.Headers["override_date"].ToString(), DateTime.Now);
            await next(context);
        });

        SignInRoutes.Map(app, state);
        RoomBookingRoutes.Map(app, state);
        ExamRoutes.Map(app, state);
        ScheduleRoutes.Map(app, state);
        CampusBusRoutes.Map(app, state);
        return app;
    }
}
