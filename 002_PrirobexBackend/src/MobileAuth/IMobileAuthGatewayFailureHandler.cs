namespace Prirobex.MobileAuth;

/// <summary>
/// Told by <see cref="MobileAuthGateway"/> when the mobile auth service refuses to turn the stored
/// user token into a logon token, i.e. the user has been signed out on the server side.
/// </summary>
public interface IMobileAuthGatewayFailureHandler
{
    void OnGetLogonTokenFailed();
}
