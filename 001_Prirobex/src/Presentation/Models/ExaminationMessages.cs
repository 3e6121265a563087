namespace Prirobex.Presentation.Models;

/// <summary>
/// Carries no exam id, so receivers cannot tell which examination changed.
/// </summary>
public class ExaminationUserDidRegisterOrUnregister;

public class ExaminationUserDidBookOrUnbookComputer;

/// <summary>
/// EventId identifies the exam event whose special needs were saved.
/// </summary>
public class ExaminationUserSavedSpecialNeeds(int eventId)
{
    public int EventId { get; } = eventId;
}

/// <summary>
/// Received after an error when attempting to get more data for examination dates, so the examination detail page can
/// re-fetch itself and update
/// </summary>
public class ExaminationDetailInvalidateDataAfterRegisterError(int eventId)
{
    public int EventId { get; } = eventId;
}
