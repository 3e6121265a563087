using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Util;

namespace Prirobex.Presentation.Services;

public class PresentationInitializationService
{
    private readonly Prirobex.Business.ISecureStorage _secureStorage;
    private DateTime? _lastNotifyUserClearAppStorageData = null;

    public PresentationInitializationService(Prirobex.Business.ISecureStorage secureStorage)
    {
        _secureStorage = secureStorage;
    }

    public void Initialize()
    {
        InitializeAsync().Forget();
    }

    /// <summary>
    /// Currently completes immediately; Initialize only starts it without awaiting.
    /// </summary>
    private async Task InitializeAsync()
    {
        await Task.CompletedTask;
    }

    // Needed to ensure the UI is initialized for showing dialogs (error testing on Android showed
    // that this could easily be the case if this was done inside `Initialize()`)
    public void InitializeStartDialogs()
    {
        if (_secureStorage.HasAndroidStorageError())
        {
            NotifyUserClearAppStorageData();
        }
    }

    private void NotifyUserClearAppStorageData()
    {
        // We reset here because otherwise the following scenario might cause unwanted consequences:
        // - User opens the app after phone restart: Both setting storage and login storage fail to retrieve its data
        //   --> The user is prompted twice, but gets logged out the first time which prevents him from choosing "cancel"
        if (_lastNotifyUserClearAppStorageData != null && DateTime.Now - _lastNotifyUserClearAppStorageData.Value < TimeSpan.FromSeconds(20))
        {
            return;
        }
        // The timestamp is set before the alert is shown, so a failed alert still suppresses
        // repeat attempts for 20 seconds.
        _lastNotifyUserClearAppStorageData = DateTime.Now;
        
        try
        {
            // The returned task is not awaited, so only exceptions raised synchronously, for
            // example when there is no current page, reach this catch.
            Shell.Current.CurrentPage.DisplayAlert(":(", I18N.Translate("Common_AndroidClearSecureStorageError").Text, I18N.Translate("Common_Close").Text);
        }
        catch (Exception e)
        {
            ReportUtil.ReportException(e, ReportUtil.CreateProperties("SecureStorage-NotifyUserClearAppStorageData"));
        }
    }
}
