/*
 * Builds the full provider from the mobile auth, backend, data and business layers, with test
 * doubles for the platform services and with scope and build validation on. It then resolves every
 * service type that AddPrirobexBusiness registers. The type list comes from a separate collection,
 * so the check covers whatever the business layer adds. ValidateOnBuild makes a registration with
 * an unresolvable dependency fail as soon as the provider is built.
 */
using Microsoft.Extensions.DependencyInjection;
using Prirobex.Backend;
using Prirobex.Backend.Extensions;
using Prirobex.Backend.Mock;
using Prirobex.Business;
using Prirobex.Business.Extensions;
using Prirobex.Commons;
using Prirobex.Data;
using Prirobex.Data.Extensions;
using Prirobex.MobileAuth;
using Prirobex.MobileAuth.Extensions;
using Prirobex.Tests.Backend;

namespace Prirobex.Tests.Business;

public class ServiceRegistrationTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), "prirobex-tests-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(_root)) Directory.Delete(_root, true);
    }

    [Fact]
    public void EveryBusinessServiceResolvesFromTheLayersRegistrations()
    {
        var storage = new Storage();
        var services = new ServiceCollection()
            .AddLogging()
            .AddConfig("http://127.0.0.1:5080/")
            .AddSingleton<IClock>(new FixedClock(DateTime.Now))
            .AddSingleton<IAppInfoService, AppInfo>()
            .AddSingleton<IReportUtil, Reports>()
            .AddSingleton<IMobileAuthTokenProvider>(storage)
            .AddSingleton<ISecureStorage>(storage)
            .AddSingleton<IBackendApiTokenProvider, BackendApiTokenProvider>()
            .AddTransient<IBackendTestingService, NoBackendTestingService>()
            .AddSingleton<IDocumentLibraryService>(new Library(_root))
            .AddTransient<IMobileAuthGatewayFailureHandler, FailureHandler>()
            .AddPrirobexMobileAuth()
            .AddPrirobexBackend()
            .AddPrirobexData()
            .AddPrirobexBusiness()
            .BuildServiceProvider(new ServiceProviderOptions { ValidateOnBuild = true, ValidateScopes = true });

        foreach (var descriptor in new ServiceCollection().AddPrirobexBusiness())
        {
            Assert.NotNull(services.GetRequiredService(descriptor.ServiceType));
        }
    }
}
