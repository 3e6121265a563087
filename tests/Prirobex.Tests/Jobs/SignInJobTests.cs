namespace Prirobex.Tests.Jobs;

[Collection(PhoneCollection.Name)]
public class SignInJobTests
{
    [Fact]
    public void SigningInFromTheLandingPageShowsTheHomeTab()
    {
        using var phone = new PhoneSession(signIn: false);
        Assert.Contains("Auth_LoginLandingPage_Login", phone.Show());

        var home = phone.Tap("Auth_LoginLandingPage_Login");

        Assert.DoesNotContain("LoginLandingPage", home);
        Assert.Contains("Home_Schedule", home);
    }
}
