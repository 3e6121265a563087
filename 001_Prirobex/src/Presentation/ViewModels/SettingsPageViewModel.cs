/*
 * Settings screen state: the logged-in user's name, app name and version, a language toggle,
 * logout through a bottom sheet, and debug date and time overrides backed by TestingService when
 * one exists. InitializeAsync loads the user name into a new CurrentUserTask, which also serves as
 * InitTask. A login message resets initialization and starts PreloadAsync without awaiting it, and
 * logout clears the name. Override edits made on TestingService are relayed as notifications for
 * OverrideDate, OverrideTime and DateTimeNow.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Services;
using Prirobex.Mock;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;

namespace Prirobex.Presentation.ViewModels
{
    public partial class SettingsPageViewModel : LoginAwareViewModelBase
    {
        private readonly ILocalizationService _localizationService;
        private readonly IAppInfoService _appInfoService;
        private readonly BottomSheetService _bottomSheetService;
        private readonly AuthenticationService _authenticationService;
        private readonly UserSessionService _userSessionService;
        private readonly IClock _clock;

        /// <summary>
        /// Each new user value also raises a change for LoggedInText, so its bindings refresh.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(LoggedInText))]
        private string? _currentUser;

        /// <summary>
        /// InitTask follows whichever NotifyTaskCompletion InitializeAsync assigned last.
        /// </summary>
        public override NotifyTaskCompletion InitTask => CurrentUserTask;
        
        public LocalizedString LoggedInText { get; }

        public string AppName => _appInfoService.GetAppName() ?? "";

        public string AppVersion => _appInfoService.GetAppVersion() ?? "";

        [ObservableProperty]
        private NotifyTaskCompletion _currentUserTask = new();

        public SettingsPageViewModel(ILocalizationService localizationService, IAppInfoService appInfoService, BottomSheetService bottomSheetService, AuthenticationService authenticationService, UserSessionService userSessionService, IClock clock)
        {
            _localizationService = localizationService;
            _appInfoService = appInfoService;
            _bottomSheetService = bottomSheetService;
            _authenticationService = authenticationService;
            _userSessionService = userSessionService;
            _clock = clock;
            // With no TestingService, no handler is attached and the override setters do nothing.
            if (TestingService.Current != null) {
                TestingService.Current.PropertyChanged += (_, args) =>
                {
                    // This matches only when TestingService raises its own properties under these
                    // same names.
                    if (args.PropertyName == nameof(OverrideDate) || args.PropertyName == nameof(OverrideTime))
                    {
                        OnPropertyChanged(nameof(OverrideDate));
                        OnPropertyChanged(nameof(OverrideTime));
                        OnPropertyChanged(nameof(DateTimeNow));
                    }
                };
            }
            // The format function reads the backing field, so with no user the text is empty.
            // Otherwise the name fills the template: for example, "Logged in as {0}" with user
            // "user1" gives "Logged in as user1".
            LoggedInText = I18N.Translate("Settings_User_LoggedInText", s => _currentUser == null ? "" : string.Format(s, _currentUser));
        }

        /// <summary>
        /// This calls the parameterless base hook, which resets IsInitialized, and then starts
        /// PreloadAsync unawaited through Forget.
        /// </summary>
        protected override void OnUserDidLogin(object recipient, UserDidLoginMessage message)
        {
            base.OnUserDidLogin();
            PreloadAsync().Forget();
        }

        protected override void OnUserDidLogout()
        {
            base.OnUserDidLogout();
            CurrentUser = null;
        }

        public override async Task InitializeAsync()
        {
            try
            {
                // The task is assigned before it is awaited, so bindings see the running instance
                // at once.
                await (CurrentUserTask = new NotifyTaskCompletion(LoadCurrentUserName)).Task;
            }
            catch (Exception)
            {
                // Yes, we catch all exceptions here, because NotifyTaskCompletion will handle them. It makes no sense to pollute our InitTask with exceptions, as we get them anyway when checking the Exception property of the NotifyTaskCompletion..
            }
        }

        private Task LoadCurrentUserName()
        {
            // If GetWhoAmIAsync returns null, LoggedInText stays empty.
            return IsBusyFor(async () =>
            {
                // It's fine to not pass down the cancellation token, because TaskExtensions.Forget() is messing too much with that to make it work reliably.
                CurrentUser = await _userSessionService.GetWhoAmIAsync();
            });
        }

        [RelayCommand]
        public void ToggleLanguage()
        {
            _localizationService.ToggleLanguage();
        }

        [RelayCommand]
        private async Task LogoutAsync()
        {
            // A fresh sheet view model and view are built for each logout attempt.
            var bottomSheetModel = new LogoutBottomSheetViewModel(_bottomSheetService.BottomSheetSizeConstants, false, _authenticationService, _userSessionService);
            var bottomSheet = new LogoutContentView(bottomSheetModel);
            await _bottomSheetService.ShowAsync(bottomSheet, bottomSheetModel);
            // Sent only after ShowAsync's task completes; the sheet's outcome is not checked.
            WeakReferenceMessenger.Default.Send(new UserDidLogoutAndBottomSheetClosedMessage());
        }

        public bool ShowDebugMenus => TestingService.Current?.ShowDebugMenus ?? false;

        /// <summary>
        /// Falls back to the clock when there is no TestingService or it holds no override.
        /// </summary>
        public DateTime DateTimeNow => TestingService.Current?.OverrideDateTimeNow ?? _clock.Now;

        public DateTime? OverrideDate
        {
            // Without an override, the getter reports today's date.
            get => TestingService.Current?.OverrideDate ?? _clock.Today;
            set
            {
                if (TestingService.Current != null) {
                    TestingService.Current.OverrideDate = value;
                    // A date change notifies all three properties, while a time change notifies
                    // only OverrideTime and DateTimeNow.
                    OnPropertyChanged(nameof(OverrideDate));
                    OnPropertyChanged(nameof(OverrideTime));
                    OnPropertyChanged(nameof(DateTimeNow));
                }
            }
        }

        public TimeSpan? OverrideTime
        {
            // Without an override, the getter reports the clock's current time of day.
            get => TestingService.Current?.OverrideTime ?? _clock.Now.TimeOfDay;
            set
            {
                if (TestingService.Current != null) {
                    TestingService.Current.OverrideTime = value;
                    OnPropertyChanged(nameof(OverrideTime));
                    OnPropertyChanged(nameof(DateTimeNow));
                }
            }
        }
    }
}
