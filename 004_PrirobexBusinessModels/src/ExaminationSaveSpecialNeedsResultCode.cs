/*
 * Lists the outcomes of saving special needs for an examination booking.
 */
namespace  Prirobex.Business.Models;
// https://stackoverflow.com/questions/72599998/why-does-the-non-default-value-in-an-enum-need-a-zero-value
public enum ExaminationSaveSpecialNeedsResultCode
{
  /// <summary>
  /// As the first member, this has value zero, so a default or unset result reads as InternalError.
  /// </summary>
  InternalError,
  
  Saved,
  ErrorNoBooking,
  ErrorExaminationIsCancelled,
  ErrorExaminationIsClosedForBooking, 
  ErrorNoSpecialNeedsTimePeriod,
  WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved
}
