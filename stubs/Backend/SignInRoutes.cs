// Part of the backend stand-in (see Program.cs): the sign-in services. ADFS OAuth approves at once (authorize
// redirects with a fresh code) and exchanges its codes for access tokens; mobile auth exchanges an ADFS access
// token for a user token, a user token for a backend logon token, and revokes user tokens.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Prirobex.Stubs.Backend;

internal static class SignInRoutes
{
    public static void Map(WebApplication app, BackendState state)
    {
        app.MapGet("/adfs/oauth2/authorize", (HttpRequest request) =>
        {
            var query = request.Query;
            var redirectUri = query["redirect_uri"].ToString();
            if (query["client_id"] != state.Data.Adfs.ClientId || query["response_type"] != "code" || string.IsNullOrEmpty(redirectUri))
            {
                return Results.BadRequest(new { error = "invalid_request" });
            }

            var location = redirectUri + (redirectUri.Contains('?') ? "&" : "?") + "code=" + Uri.EscapeDataString(state.IssueCode(query["client_id"]!, redirectUri));
            if (!string.IsNullOrEmpty(query["state"]))
            {
                location += "&state=" + Uri.EscapeDataString(query["state"]!);
            }

            return Results.Redirect(location);
        });

        app.MapPost("/adfs/oauth2/token", async (HttpRequest request) =>
        {
            var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
            // Only the authorization code grant is accepted; ADFS also answers other grants, such
            // as refresh_token, which this stub turns away as unsupported_grant_type.
            if (form == null || form["grant_type"] != "authorization_code")
            {
                return Results.BadRequest(new { error = "unsupported_grant_type" });
            }

            var redirectUri = form["redirect_uri"].ToString();
            // No code_verifier is read here, and authorize never stores a code_challenge, so PKCE
            // is not checked, unlike ADFS, which verifies it when a challenge was sent.
            var accessToken = state.RedeemCode(form["code"].ToString(), form["client_id"].ToString(), string.IsNullOrEmpty(redirectUri) ? null : redirectUri);
            return accessToken == null
                ? Results.BadRequest(new { error = "invalid_grant" })
                : Results.Json(new { access_token = accessToken, token_type = "bearer", expires_in = (int)BackendState.AccessTokenLifetime.TotalSeconds });
        });

        app.MapPost("/mobileauth/authorize", async (HttpRequest request) =>
        {
            var userToken = state.IssueUserToken((await ReadAsync(request))?["adfsAccessToken"]?.ToString());
            return userToken != null
                ? Results.Json(new { userToken, forbidden = false, errorSv = (string?)null, errorEn = (string?)null })
                : Results.Json(new { userToken = (string?)null, forbidden = true, errorSv = "Inloggningen kunde inte verifieras.", errorEn = "The sign-in could not be verified." }, statusCode: StatusCodes.Status403Forbidden);
        });

        app.MapPost("/mobileauth/logontoken", async (HttpRequest request) =>
        {
            var logonToken = state.IssueLogonToken((await ReadAsync(request))?["userToken"]?.ToString());
            return logonToken != null ? Results.Json(new { logonToken }) : Results.Unauthorized();
        });

        app.MapPost("/mobileauth/revoke", async (HttpRequest request) =>
            state.Revoke((await ReadAsync(request))?["userToken"]?.ToString()) ? Results.NoContent() : Results.NotFound());
    }

    private static async Task<JObject?> ReadAsync(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body);
        var text = await reader.ReadToEndAsync();
        try
        {
            return string.IsNullOrWhiteSpace(text) ? null : JObject.Parse(text);
        }
        catch (Newtonsoft.Json.JsonReaderException)
        {
            return null;
        }
    }
}
