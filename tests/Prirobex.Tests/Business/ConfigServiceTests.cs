/*
 * Checks the order in which ConfigService finds its configuration, using a real repository on a
 * per-test temp directory, a stub gateway and a settable clock. One service is walked through the
 * embedded file, a backend result, a copy saved the same day, and a failed backend call the next
 * day. A second service then restarts on the stale copy.
 */
using Prirobex.Backend;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Data;
using Prirobex.Tests.Backend;

namespace Prirobex.Tests.Business;

public class ConfigServiceTests : IDisposable
{
    /// <summary>
    /// Unique for each test instance; Dispose deletes it.
    /// </summary>
    private readonly string _root = Path.Combine(Path.GetTempPath(), "prirobex-tests-" + Guid.NewGuid().ToString("N"));

    private sealed class Gateway : IConfigGateway
    {
        public ConfigDTO? Next { get; set; }
        public int Calls { get; private set; }

        public Task<ConfigDTO> GetConfigAsync(CancellationToken cancellationToken = default)
        {
            Calls++;
            // Next may be null, which lets the stub stand for a backend that returns no config.
            return Task.FromResult(Next)!;
        }
    }

    public void Dispose()
    {
        if (Directory.Exists(_root)) Directory.Delete(_root, true);
    }

    [Fact]
    public async Task ConfigComesFromTodaysCopyThenTheBackendThenAStaleCopyThenTheEmbeddedFile()
    {
        var clock = new FixedClock(new DateTime(2024, 5, 2, 12, 0, 0, DateTimeKind.Local));
        var gateway = new Gateway();
        var wrapper = new ConfigWrapper();
        var service = new ConfigService(new ConfigRepository(new FileSystemService(new Library(_root))), gateway, new ConfigMapper(clock), wrapper, clock);

        // There is no saved copy and the backend returns nothing, so the embedded file supplies
        // the campuses VA and NO. The result is also placed in the wrapper.
        var embedded = await service.GetConfigAsync();
        Assert.Equal(new[] { "VA", "NO" }, embedded.RoomBookingConfig.Campuses!.Select(x => x.Code));
        Assert.Same(embedded, wrapper.Config);

        gateway.Next = new ConfigDTO
        {
            AppConfig = new AppConfigDTO(),
            StudentRoomBookingConfig = new StudentRoomBookingConfigDTO { Campuses = new List<CampusDTO> { new("XX") } },
            CampusBusV3Config = new CampusBusV3ConfigDto()
        };
        Assert.Equal("XX", (await service.GetConfigAsync()).RoomBookingConfig.Campuses!.Single().Code);

        // Saved today: the backend is not asked. The saved copy has no bus campuses, so those
        // come from the embedded file.
        var saved = await service.GetConfigAsync();
        // Still two: the first and second calls went to the backend, and this one was served from
        // the saved copy.
        Assert.Equal(2, gateway.Calls);
        Assert.Equal("XX", saved.RoomBookingConfig.Campuses!.Single().Code);
        Assert.Equal(2, saved.CampusBusConfig!.Campuses.Count);

        // A day later the saved copy is stale, so the backend is asked again. It returns null, and
        // the stale copy is used.
        clock.Now = clock.Now.AddDays(1);
        gateway.Next = null;
        Assert.Equal("XX", (await service.GetConfigAsync()).RoomBookingConfig.Campuses!.Single().Code);
        Assert.Equal(3, gateway.Calls);
        // GetConfigNoBackend returns the same stale copy without a backend call.
        Assert.Equal("XX", service.GetConfigNoBackend().RoomBookingConfig.Campuses!.Single().Code);

        // Started the next day with no config from the backend: the app runs on the stale copy.
        var restarted = new ConfigWrapper();
        await new ConfigService(new ConfigRepository(new FileSystemService(new Library(_root))), gateway, new ConfigMapper(clock), restarted, clock).GetConfigAsync();
        Assert.Equal("XX", restarted.Config.RoomBookingConfig.Campuses!.Single().Code);
    }
}
