namespace Prirobex.Backend.Models;

/// <summary>
/// What made a backend call fail.
/// </summary>
public enum BackendCommunicationExceptionCauses
{
    UnexpectedHttpError
}
