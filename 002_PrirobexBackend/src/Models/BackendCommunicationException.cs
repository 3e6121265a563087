/*
 * Exception that always carries a BackendCommunicationExceptionCauses value and, through the last
 * constructor only, an HTTP status code. All constructors are internal, so instances can only be
 * created inside this assembly.
 */
using System.Net;

namespace Prirobex.Backend.Models;

public class BackendCommunicationException : Exception
{
    public BackendCommunicationExceptionCauses Cause { get; }

    /// <summary>
    /// Left at the enum's default value of 0 by the first three constructors.
    /// </summary>
    public HttpStatusCode HttpStatusCode { get; }

    internal BackendCommunicationException(BackendCommunicationExceptionCauses cause)
    {
        Cause = cause;
    }

    internal BackendCommunicationException(BackendCommunicationExceptionCauses cause, string message)
        : base(message) =>
        Cause = cause;

    internal BackendCommunicationException(BackendCommunicationExceptionCauses cause, string message,
        Exception innerException)
        : base(message, innerException) =>
        Cause = cause;

    internal BackendCommunicationException(BackendCommunicationExceptionCauses cause, string message,
        HttpStatusCode httpStatusCode)
        : base(message)
    {
        Cause = cause;
        HttpStatusCode = httpStatusCode;
    }
}
