/*
 * Builds the app's dependency injection setup and its MAUI handler table. AddPrirobex is the entry
 * point: it registers core, device, auth, storage, localization and preference services, then runs
 * the config, backend, data and business layer registrations, and last AddPrirobexPresentation,
 * which fans out into models, view models, mappers, pages and presentation services. Each method
 * returns the collection it was given, so the calls chain onto one IServiceCollection.
 * UseCustomHandlers works on the MauiAppBuilder instead and maps the Pressable control and the map
 * controls to custom handlers.
 */
using Prirobex.Backend;
using Prirobex.Backend.Extensions;
using Prirobex.Mock;
using Prirobex.MobileAuth;
using Prirobex.MobileAuth.Extensions;
using Prirobex.Platforms.Android.Extensions;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Components.Maps;
using Prirobex.Presentation.Handlers.Pressable;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages.CampusBus;
using Prirobex.Presentation.Pages.Demo;
using Prirobex.Presentation.Pages.Examinations;
using Prirobex.Presentation.Pages.Home;
using Prirobex.Presentation.Pages.Login;
using Prirobex.Presentation.Pages.Maps;
using Prirobex.Presentation.Pages.RoomBooking;
using Prirobex.Presentation.Pages.Schedule;
using Prirobex.Presentation.Pages.Settings;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;
using Prirobex.Util;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Hosting;
using Prirobex.Backend.Mock;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Commons.Extensions;
using Prirobex.Data;
using Prirobex.Data.Extensions;
using Prirobex.I18n;
using Prirobex.Business.Extensions;

namespace Prirobex.Extensions;

public static class PrirobexExtensions
{
    /// <summary>
    /// Order in this chain only changes the outcome where two steps register the same service type,
    /// because resolving a single service then returns the last registration.
    /// SecureStorageRepository is registered as transient under both IMobileAuthTokenProvider and
    /// ISecureStorage, so each resolution of either interface builds a separate instance and no
    /// field state is shared between them. The configuration is passed only to AddPrirobexConfig.
    /// </summary>
    public static IServiceCollection AddPrirobex(this IServiceCollection services, IConfiguration configuration)
        => services
            .AddTransient<IClock, Clock>()

            // Testing
            .AddSingleton<ITestingService, NoTestingService>()

            // Platform
            .AddPrirobexPlatform()
            // Essentials
            .AddEssentials()

            .AddTransient<IReportUtil, ReportUtilProxy>()

            // Mobile Auth
            .AddTransient<IMobileAuthGatewayFailureHandler, MobileAuthGatewayFailureHandler>()
            .AddPrirobexMobileAuth()

            // Webauth + Backend
            .AddTransient<IMobileAuthTokenProvider, SecureStorageRepository>()
            .AddTransient<Prirobex.Business.ISecureStorage, SecureStorageRepository>()

            // Backend
            .AddSingleton<IBackendApiTokenProvider, BackendApiTokenProvider>()

            // Localization
            .AddSingleton<ILocalizationService, LocalizationService>()

            // Preferences
            .AddSingleton<IPreferenceService, PreferenceService>()

            // Filter for bookings
            .AddSingleton<RoomBookingLocationFilterService>()

            // Add the configuration, config files, data and business layers
            .AddPrirobexConfig(configuration)
            .AddPrirobexBackendTesting()
            .AddPrirobexBackend()
            .AddPrirobexDataLayer()
            .AddPrirobexBusinessLayer()

            // Pages, ViewModels and Services
            .AddPrirobexPresentation()
            ;

    /// <summary>
    /// Binds IBackendTestingService to NoBackendTestingService as a transient; to use another
    /// implementation, register it after this call so it becomes the last registration.
    /// </summary>
    public static IServiceCollection AddPrirobexBackendTesting(this IServiceCollection services) =>
        services
            // Backend testing
            .AddTransient<IBackendTestingService, NoBackendTestingService>();

    /// <summary>
    /// Registers this layer's own services next to the ones from AddPrirobexData.
    /// </summary>
    public static IServiceCollection AddPrirobexDataLayer(this IServiceCollection services) =>
        services
            .AddTransient<IDocumentLibraryService, DocumentLibraryService>()

            // Data
            .AddPrirobexData();

    /// <summary>
    /// DateTimeLocalizationService is registered under its concrete type, so consumers must request
    /// the class itself rather than an interface.
    /// </summary>
    public static IServiceCollection AddPrirobexBusinessLayer(this IServiceCollection services) =>
        services
            .AddTransient<DateTimeLocalizationService>()

            // Services
            .AddPrirobexBusiness();

    /// <summary>
    /// None of these five steps needs another to run first, since the container only builds
    /// dependencies when a service is requested, not when it is added.
    /// </summary>
    public static IServiceCollection AddPrirobexPresentation(this IServiceCollection services) =>
        services
            // Models
            .AddPrirobexPresentationModels()

            // ViewModels
            .AddPrirobexPresentationViewModels()

            // Mappers
            .AddPrirobexPresentationMappers()

            // Views
            .AddPrirobexPresentationViews()

            // Services
            .AddPrirobexPresentationServices();

    public static IServiceCollection AddPrirobexPresentationModels(this IServiceCollection services) =>
        services
            // BottomSheet config constants
            .AddSingleton<BottomSheetSizeConstants>();

    /// <summary>
    /// Lifetime decides how long view model state lives: a singleton is built once and handed to
    /// every resolver, so its fields keep their values across page visits, while a transient is
    /// built anew each time. Resolving ScheduleStartPageViewModel twice yields one object;
    /// resolving ScheduleManagePageViewModel twice yields two. Changing a lifetime here changes
    /// whether state survives navigation.
    /// </summary>
    public static IServiceCollection AddPrirobexPresentationViewModels(this IServiceCollection services) =>
        services
            // Lifecycle: App
            .AddSingleton<HomePageViewModel>()

            // Lifecycle: Some
            .AddTransient<LoginPageViewModel>()
            .AddTransient<ExaminationsSearchPagePageViewModel>()

            // Lifecycle: Auth (not necessary to be singleton, but easier for Shell to handle)
            .AddSingleton<SettingsPageViewModel>()

            // Room booking
            .AddSingleton<RoomBookingAvailableRoomsPageViewModel>()
            .AddSingleton<RoomBookingMyBookingsPageViewModel>()
            .AddTransient<RoomBookingRoomDetailsPageViewModel>()

            // Examinations
            .AddSingleton<ExaminationsStartPageViewModel>()
            .AddTransient<ExaminationsDetailsPageViewModel>()

            // Schedule
            .AddSingleton<ScheduleStartPageViewModel>()
            .AddTransient<ScheduleManagePageViewModel>()
            .AddTransient<ScheduleAddMyCoursesPageViewModel>()
            .AddTransient<ScheduleAddMyGroupsPageViewModel>()
            .AddTransient<ScheduleSearchCoursePageViewModel>()
            .AddTransient<ScheduleSearchGroupPageViewModel>()
            .AddTransient<ScheduleCourseDetailsPageViewModel>()
            .AddTransient<ScheduleGroupDetailsPageViewModel>()
            .AddTransient<ScheduleEventDetailPageViewModel>()

            // Maps
            .AddTransient<EvdevanMapsStartPageViewModel>()

            // CampusBus
            .AddTransient<CampusBusTimeTableModalPageViewModel>()
            .AddTransient<CampusBusTrafficInformationPageViewModel>()
            .AddTransient<CampusBusStartPageViewModel>()
            .AddTransient<CampusBusMapPageViewModel>()
            ;

    /// <summary>
    /// Mappers are transient, so each consumer gets its own instance and any state a mapper holds
    /// is not shared.
    /// </summary>
    public static IServiceCollection AddPrirobexPresentationMappers(this IServiceCollection services) =>
        services
            // RoomBooking
            .AddTransient<RoomBookingDateTimeMapper>()
            .AddTransient<ExaminationViewModelsMapper>()
            .AddTransient<ScheduleViewModelMapper>();

    /// <summary>
    /// Every page is transient, so each resolution gives a new page object; a page that receives a
    /// singleton view model still gets the same shared instance every time.
    /// </summary>
    public static IServiceCollection AddPrirobexPresentationViews(this IServiceCollection services)
        => services
            // Home
            .AddTransient<HomePage>()

            // Login
            .AddTransient<LoginPage>()

            // Settings
            .AddTransient<SettingsPage>()

            // RoomBooking
            .AddTransient<RoomBookingAvailableRoomsPage>()
            .AddTransient<RoomBookingMyBookingsPage>()
            .AddTransient<RoomBookingRoomDetailsPage>()

            // Examinations
            .AddTransient<ExaminationsStartPage>()
            .AddTransient<ExaminationsSearchPage>()
            .AddTransient<ExaminationsDetailsPage>()

            // Schedule
            .AddTransient<ScheduleStartPage>()
            .AddTransient<ScheduleSearchCoursePage>()
            .AddTransient<ScheduleSearchGroupPage>()
            .AddTransient<ScheduleEventDetailPage>()

            // Maps
            .AddTransient<EvdevanMapsStartPage>()

            // CampusBus
            .AddTransient<CampusBusStartPage>()
            .AddTransient<CampusBusMapPage>()

            // Demo
            .AddTransient<BottomSheetExamplePage>();

    /// <summary>
    /// The three singletons here hold app-wide state for the app's lifetime, while
    /// CampusBusHtmlService is rebuilt on each resolution.
    /// </summary>
    public static IServiceCollection AddPrirobexPresentationServices(this IServiceCollection services) =>
        services
            // Lifecycle: App
            .AddSingleton<BottomSheetService>()
            .AddTransient<CampusBusHtmlService>()
            .AddSingleton<ScheduleColorService>()
            .AddSingleton<PresentationInitializationService>();

    /// <summary>
    /// Registers the existing objects from DeviceInfo.Current and DeviceDisplay.Current as
    /// singleton instances, so the container does not construct them and injected consumers get the
    /// same objects the static accessors return.
    /// </summary>
    public static IServiceCollection AddEssentials(this IServiceCollection services) =>
        services
            .AddSingleton<IDeviceInfo>(DeviceInfo.Current)
            .AddSingleton<IDeviceDisplay>(DeviceDisplay.Current);

    /// <summary>
    /// The Android registration is called here with no condition.
    /// </summary>
    public static IServiceCollection AddPrirobexPlatform(this IServiceCollection services) =>
        services
            // Android
            .AddPrirobexPlatformAndroid();

    public static MauiAppBuilder UseCustomHandlers(this MauiAppBuilder builder)
    {
        // The delegate receives MAUI's handler collection; AddHandler returns that collection,
        // which lets the map registrations chain onto it.
        builder.ConfigureMauiHandlers(handlers =>
        {
            // with this, you can modify and add mappers for Maps and other stuff
            handlers.AddHandler<Pressable, PressableHandler>()
                // custom map handler
                .AddMapHandlers();
        });
        return builder;
    }

    /// <summary>
    /// Maps both MapBase and the MAUI Map control to CustomMapHandler, so a view of either type
    /// gets this handler.
    /// </summary>
    private static IMauiHandlersCollection AddMapHandlers(this IMauiHandlersCollection handlers)
    {
        handlers.AddHandler<MapBase, CustomMapHandler>();
        handlers.AddHandler<Map, CustomMapHandler>();
        return handlers;
    }
}
