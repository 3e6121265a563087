/*
 * On logon token failure, broadcasts a logged-out message on the UI dispatcher through the default
 * weak-reference messenger.
 */
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.MobileAuth;
using Prirobex.Presentation.Models;

namespace Prirobex.Business;

public class MobileAuthGatewayFailureHandler : IMobileAuthGatewayFailureHandler
{
    public void OnGetLogonTokenFailed()
    {
        // Application.Current must be set, or this throws before anything is dispatched.
        Application.Current!.Dispatcher.Dispatch(() =>
        {
            WeakReferenceMessenger.Default.Send(new UserWasLoggedOutByBackendMessage());
        });
    }
}
