namespace Prirobex.Backend.Mock;

/// <summary>
/// Testing overrides sent to the backend: each non-null value goes out as a request header
/// (override_lin, override_date) on every authenticated call.
/// </summary>
public interface IBackendTestingService
{
    string? OverrideLin { get; }

    string? OverrideDateString { get; }
}
