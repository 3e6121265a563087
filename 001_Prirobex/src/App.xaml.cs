/*
 * Sets up the running app and reacts to the user's session. The constructor stores the injected
 * services, merges the style dictionaries and picks the shell for the platform. OnStart subscribes
 * to the login and logout messages and starts three things: showing the login modal when no
 * session exists, business initialization (which OnSleep can cancel), and presentation
 * initialization. A login pops every modal page and reinitializes the current page. A logout
 * reinitializes the current page and pushes a new login page.
 */
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Extensions;
using Prirobex.Presentation;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages;
using Prirobex.Presentation.Pages.Login;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.Shells;

namespace Prirobex;

public partial class App : Application
{
    private readonly UserSessionService _userSessionService;
    private readonly PresentationInitializationService _presentationInitializationService;
    private readonly BusinessInitializationService _businessInitializationService;
    private readonly IReportUtil _reportUtil;
    /// <summary>
    /// Static so that code outside dependency injection can reach the service, such as the Android
    /// activity that forwards permission results to it; the constructor sets it.
    /// </summary>
    public static ILocationService LocationService;
    /// <summary>
    /// Non-null only while InitBusinessAsync runs. OnSleep cancels, disposes and clears it, and so
    /// does the finally block there, which is why that block uses ?. for the case where OnSleep got
    /// there first.
    /// </summary>
    private CancellationTokenSource _initCancellationTokenSource;


    public App(
        UserSessionService userSessionService,
        PresentationInitializationService presentationInitializationService,
        BusinessInitializationService businessInitializationService, 
        IReportUtil reportUtil, ILocationService locationService)
    {
        LocationService = locationService;
        _userSessionService = userSessionService;
        _presentationInitializationService = presentationInitializationService;
        _businessInitializationService = businessInitializationService;
        _reportUtil = reportUtil;
        InitializeComponent();
        // The style dictionaries look up colours and each other's styles in the application's
        // resources, so they are merged after App.xaml's dictionaries are in place, in this order.
        Resources.MergedDictionaries.Add(new Presentation.Styles.PrirobexStyles());
        Resources.MergedDictionaries.Add(new Presentation.Styles.EvdevanButtonStyles());

        MainPage = CreateMainShell(reportUtil);
    }

    private Shell CreateMainShell(IReportUtil reportUtil)
    {
        // Every platform except iOS gets MainShell; iOS gets its own shell type.
        if (DeviceInfo.Platform != DevicePlatform.iOS)
        {
            return new MainShell(reportUtil);
        }

        return new MainShelliOS(reportUtil);
    }

    protected override void OnStart()
    {
        base.OnStart();
        // base.OnResume does not get called on every "pull down" action on a Bottom sheet. so we move this part to App.OnStart()
        WeakReferenceMessenger.Default.Register<UserDidLoginMessage>(this, OnUserDidLogin);
        WeakReferenceMessenger.Default.Register<UserDidLogoutAndBottomSheetClosedMessage>(this, OnUserDidLogout);


        // The session check and business initialization are started without being awaited, so
        // OnStart goes on before either finishes.
        ShowLoginPageIfNotLoggedInAsync().Forget();
        _reportUtil.ReportEvent("App-Start");
        InitBusinessAsync().Forget();
        _presentationInitializationService.Initialize();
        // Dispatched so the start dialogs come after the shell is on screen.
        Dispatcher.Dispatch(_presentationInitializationService.InitializeStartDialogs);
    }

    protected override void OnResume()
    {
        base.OnResume();
        // Only a current page deriving from ContentPageBase is told about the resume; any other
        // page is left alone.
        if (MainPage is Shell { CurrentPage: ContentPageBase contentPage })
        {
            contentPage.OnResume();
        }
    }

    protected override void OnSleep()
    {
        base.OnSleep();

        if (_initCancellationTokenSource is not null)
        {
            _initCancellationTokenSource.Cancel();
            _initCancellationTokenSource.Dispose();
            _initCancellationTokenSource = null;
        }
    }

    /// <summary>
    /// The method is async void because the messenger takes a void handler, so no caller observes
    /// the pops or any exception from them.
    /// </summary>
    private async void OnUserDidLogin(object recipient, UserDidLoginMessage message)
    {
        _reportUtil.ReportEvent("App-OnUserDidLogin");

        // Pop any login view on the stack. This happens when the user minimizes an Entire Login page or in other flow when
        // The login view is not popped properly.
        if (MainPage != null)
        {
            var loginViewFromNavigationStack = MainPage.Navigation.ModalStack.OfType<LoginLandingPage>().FirstOrDefault();

            if (loginViewFromNavigationStack != null)
            {
                // Hiding the login page first keeps it from showing while the modal stack is
                // popped one page at a time.
                loginViewFromNavigationStack.Opacity = 0;
            }

            // The loop pops until the modal stack is empty, so every modal page is removed, not
            // only login pages.
            while (MainPage.Navigation.ModalStack.Any())
            {
                await MainPage.Navigation.PopModalAsync();
            }
        }

        if (MainPage is Shell { CurrentPage: ContentPageBase contentPage })
        {
            contentPage.ReInit();
        }
    }
    
    private void OnUserDidLogout(object recipient, UserDidLogoutAndBottomSheetClosedMessage message)
    {
        _reportUtil.ReportEvent("App-OnUserDidLogout");
        if (MainPage is Shell { CurrentPage: ContentPageBase contentPage })
        {
            contentPage.ReInit();
        }
        // The page underneath is reinitialized first and is then covered by an animated login
        // modal.
        ShowLoginPageInternal(true);
    }

    /// <summary>
    /// This static entry lets other code open the login page without an App reference; it does
    /// nothing when the current application is not an App.
    /// </summary>
    public static void ShowLoginPage(bool animated = false)
    {
        if (Current is App app)
        {
            app.ShowLoginPageInternal(animated);
        }
    }

    private void ShowLoginPageInternal(bool animated = false)
    {
        var landingPage = new LoginLandingPage();
        // The push is not awaited, so this returns before the modal is on screen.
        MainPage!.Navigation.PushModalAsync(landingPage, animated);
    }

    /// <summary>
    /// Unlike ShowLoginPageInternal, this awaits both the session check and the push, and it pushes
    /// only when there is no session.
    /// </summary>
    private async Task ShowLoginPageIfNotLoggedInAsync(bool animated = false)
    {
        if (!await _userSessionService.IsLoggedInAsync())
        {
            _reportUtil.ReportEvent("App-OpenLoginLandingPage");
            var landingPage = new LoginLandingPage();
            await MainPage!.Navigation.PushModalAsync(landingPage, animated);
        }
    }

    private async Task InitBusinessAsync()
    {
        // Each call gets a fresh source, and its token is what OnSleep cancels.
        _initCancellationTokenSource = new CancellationTokenSource();

        try
        {
            await _businessInitializationService.InitializeAsync(_initCancellationTokenSource.Token);
        }
        finally
        {
            _initCancellationTokenSource?.Dispose();
            _initCancellationTokenSource = null;
        }
    }
}
