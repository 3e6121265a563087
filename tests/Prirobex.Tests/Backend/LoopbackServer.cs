/*
 * Starts an HttpListener on a loopback port, found by briefly binding a TcpListener to port 0, and
 * serves requests on a background loop until disposed. Each request body is read in full and the
 * request is recorded under a lock before the handler sees it. The handler's status and optional
 * body become the response.
 */
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Prirobex.Tests.Backend;

/// <summary>
/// A small HTTP server on 127.0.0.1 (a free port) that answers each request with the handler's
/// status and JSON body and records what it received.
/// </summary>
public sealed class LoopbackServer : IDisposable
{
    public sealed record Request(string Method, string PathAndQuery, NameValueCollection Headers, string Body);

    private readonly HttpListener _listener = new();
    private readonly Func<Request, (int Status, string? Body)> _handler;
    private readonly List<Request> _requests = new();

    public string BaseUrl { get; }

    public IReadOnlyList<Request> Requests
    {
        // Returns a copy taken under the lock, so tests can enumerate it while the serve loop
        // keeps adding.
        get { lock (_requests) return _requests.ToList(); }
    }

    public LoopbackServer(Func<Request, (int Status, string? Body)> handler)
    {
        _handler = handler;
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        // The probe is stopped before the listener claims the port, so the port is free but not
        // reserved in between.
        probe.Stop();
        BaseUrl = $"http://127.0.0.1:{port}/";
        _listener.Prefixes.Add(BaseUrl);
        _listener.Start();
        // The serve loop runs without being awaited and ends when Dispose closes the listener.
        _ = Task.Run(ServeAsync);
    }

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            // GetContextAsync throws once the listener is closed, which ends the loop.
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) { return; }
            using var reader = new StreamReader(context.Request.InputStream);
            var request = new Request(context.Request.HttpMethod, context.Request.Url!.PathAndQuery, context.Request.Headers, await reader.ReadToEndAsync());
            lock (_requests) _requests.Add(request);
            var (status, body) = _handler(request);
            context.Response.StatusCode = status;
            // A null body leaves the response empty with no content type, which is how the 401,
            // 404 and 204 answers in these tests are sent.
            if (body != null)
            {
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(body));
            }
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}
