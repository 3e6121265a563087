/*
 * Builds the MAUI app from the shared fixture and checks that the application, its first window
 * and shell, and two named resources resolve. It also checks that every page and view-model type
 * registered by AddPrirobex resolves from the container. The type list comes from a fresh
 * ServiceCollection filtered by namespace, so the check follows whatever AddPrirobex registers.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Prirobex.Extensions;
using Prirobex.Presentation.Shells;

namespace Prirobex.Tests.App;

[Collection(AppCollection.Name)]
public class StartTests(AppFixture fixture)
{
    [Fact]
    public void CreateMauiAppResolvesTheAppAndEveryRegisteredPageAndViewModel()
    {
        var services = fixture.MauiApp.Services;

        var app = Assert.IsType<Prirobex.App>(services.GetRequiredService<IApplication>());
        // The window, as the platform creates it, makes the shell current (modal headers read it).
        var window = ((IApplication)app).CreateWindow(new ActivationState(new MauiContext(services)));
        Assert.IsType<MainShell>(Assert.IsType<Window>(window).Page);
        Assert.Same(window.Content, Shell.Current);
        Assert.True(app.Resources.TryGetValue("EvdevanCard", out _));
        Assert.True(app.Resources.TryGetValue("ButtonPrimary", out _));

        var registered = new ServiceCollection()
            .AddPrirobex(new ConfigurationBuilder().Build())
            .Select(d => d.ServiceType)
            .Where(t => t.Namespace is "Prirobex.Presentation.ViewModels" || t.Namespace?.StartsWith("Prirobex.Presentation.Pages") == true)
            .Distinct()
            .ToList();

        // Guards the namespace filter: if it matched nothing, the loop below would pass without
        // checking anything.
        Assert.Contains(registered, t => t.Name == "HomePage");
        Assert.Contains(registered, t => t.Name == "HomePageViewModel");
        foreach (var type in registered)
        {
            Assert.NotNull(services.GetRequiredService(type));
        }
    }
}
