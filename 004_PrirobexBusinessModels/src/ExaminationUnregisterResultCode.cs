/*
 * Lists the outcomes of cancelling a student's examination booking, with success first.
 */
namespace  Prirobex.Business.Models;

public enum ExaminationUnregisterResultCode
{
  DoneUnbookedStudent, 
  
  ErrorExaminationIsCancelled, 
  ErrorExaminationIsToLateForUnbooking,
  ErrorContactAdministration,
  
  InternalError,

  DoesNotExist
}
