namespace Prirobex.Mock;

/// <summary>
/// A user to act as in tests, named by the person identifier the backend knows them by.
/// </summary>
public class TestIdentity
{
    public string? NorEduPersonLin { get; set; }
}
