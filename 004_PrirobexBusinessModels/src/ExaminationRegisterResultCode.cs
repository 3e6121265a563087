/*
 * Lists the outcomes an examination registration can report: booked or pre-booked results,
 * confirmation prompts, and errors. Members have implicit values counting from zero, so inserting
 * or reordering members shifts the number of every later member.
 */
namespace  Prirobex.Business.Models;

public enum  ExaminationRegisterResultCode
{
  DoneBookedStudent,
  ErrorExaminationIsCancelled,
  ErrorExaminationIsToEarlyForBooking, 
  ErrorExaminationIsToLateForBooking,
  ErrorAlreadyBookedWithOtherCodes, 
  ErrorBookedLimited, 
  ErrorBookedMaxPlats,
  
  DonePreBookedStudent, 
  
  ConfirmPreBookedStudent, 
  
  ErrorNotRegisteredStudent, 
  ConfirmPreBookNotRegisteredStudent, 
  DonePreBookedNotRegisteredStudent,
  
  ErrorMissingPrerequisitesStudent, 
  ConfirmPreBookMissingPrerequisitesStudent, 
  DonePreBookedMissingPrerequisitesStudent,
  
  ErrorContactAdministration, 
  ErrorTooOldVersionUpdatePrirobex,
  
  InternalError,

  RegisterFailedExaminationMarked,
  DoesNotExist
}
