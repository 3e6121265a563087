/*
 * Translates result codes from the backend exam service into the business layer's own result
 * codes. There is one overload for each operation: exam booking, exam unbooking, computer booking,
 * computer unbooking and saving special needs. Each overload checks for null first, then compares
 * the input against the backend's static code values with Equals, returning on the first match. A
 * null or unmatched code becomes InternalError, so every call returns a defined value. Several
 * overloads fold distinct backend codes into one business code, treating repeats as success and
 * grouping refusals under DoesNotExist.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using System;

namespace Prirobex.Business.Mappers
{
    public static class TalExamResultCodesMapper
    {
        /// <summary>
        /// Maps an exam booking result. The Done and Confirm variants of the pre-booking codes each
        /// map to their own business code rather than being merged.
        /// </summary>
        public static ExaminationRegisterResultCode Map(TALBookingResultCode talBookingResultCode)
        {
            // Checked before any Equals call, so a missing code maps to InternalError instead of
            // running through the comparisons.
            if (talBookingResultCode == null)
                return ExaminationRegisterResultCode.InternalError;

            if (TALBookingResultCode.DoneBookedStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DoneBookedStudent;

            // A booking that already exists is reported as a successful booking, so a repeated
            // request looks the same to the caller as the first one.
            if (TALBookingResultCode.ErrorAlreadyBooked.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DoneBookedStudent;

            if (TALBookingResultCode.ErrorExaminationIsCancelled.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorExaminationIsCancelled;

            // The early and late booking windows stay separate business codes.
            if (TALBookingResultCode.ErrorExaminationIsToEarlyForBooking.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorExaminationIsToEarlyForBooking;

            // The backend name writes "for" in lower case, while the business name capitalizes it.
            if (TALBookingResultCode.ErrorExaminationIsToLateforBooking.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorExaminationIsToLateForBooking;

            // The backend code for an existing result on the booking is reported as
            // RegisterFailedExaminationMarked.
            if (TALBookingResultCode.ErrorBookedResultcode.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.RegisterFailedExaminationMarked;

            // The limit-related refusals ErrorBookedLimited and ErrorBookedMaxPlats pass through
            // under their own names.
            if (TALBookingResultCode.ErrorBookedLimited.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorBookedLimited;

            if (TALBookingResultCode.ErrorBookedMaxPlats.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorBookedMaxPlats;

            if (TALBookingResultCode.ErrorNotRegisteredStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorNotRegisteredStudent;

            if (TALBookingResultCode.ErrorMissingPrerequisitesStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorMissingPrerequisitesStudent;

            if (TALBookingResultCode.DonePreBookedStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DonePreBookedStudent;

            // As with ErrorAlreadyBooked, an existing pre-booking maps to the success code
            // DonePreBookedStudent.
            if (TALBookingResultCode.ErrorAlreadyPrebooked.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DonePreBookedStudent;

            if (TALBookingResultCode.ConfirmPreBookedStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ConfirmPreBookedStudent;

            if (TALBookingResultCode.DonePreBookedNotRegisteredStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DonePreBookedNotRegisteredStudent;

            if (TALBookingResultCode.ConfirmPreBookNotRegisteredStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ConfirmPreBookNotRegisteredStudent;

            if (TALBookingResultCode.DonePreBookedMissingPrerequisitesStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DonePreBookedMissingPrerequisitesStudent;

            if (TALBookingResultCode.ConfirmPreBookMissingPrerequisitesStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ConfirmPreBookMissingPrerequisitesStudent;

            // Three different refusals (unknown student, unknown examination, booking not allowed)
            // all collapse to DoesNotExist. Callers cannot tell them apart from the business code
            // alone.
            if (TALBookingResultCode.ErrorStudentDoesNotExistInLadok.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DoesNotExist;

            if (TALBookingResultCode.ErrorExaminationDoesNotExist.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DoesNotExist;

            if (TALBookingResultCode.ErrorBookedNotAllowed.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DoesNotExist;

            // The outdated-client code passes through, so the caller can report it separately.
            if (TALBookingResultCode.ErrorTooOldVersionUpdatePrirobex.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorTooOldVersionUpdatePrirobex;

            // Any backend value not listed above ends here.
            return ExaminationRegisterResultCode.InternalError;
        }

        /// <summary>
        /// Maps an exam unbooking result using the same pattern as booking: null first, then Equals
        /// checks, with InternalError as the fallback.
        /// </summary>
        public static ExaminationUnregisterResultCode Map(TALUnbookingResultCode talUnbookingResultCode)
        {
            if (talUnbookingResultCode == null)
                return ExaminationUnregisterResultCode.InternalError;

            if (TALUnbookingResultCode.DoneUnbookedStudent.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.DoneUnbookedStudent;

            // Unbooking something already unbooked counts as success, mirroring ErrorAlreadyBooked
            // in the booking map.
            if (TALUnbookingResultCode.ErrorAlreadyUnbooked.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.DoneUnbookedStudent;

            if (TALUnbookingResultCode.ErrorExaminationIsCancelled.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.ErrorExaminationIsCancelled;

            if (TALUnbookingResultCode.ErrorExaminationIsToLateforUnbooking.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.ErrorExaminationIsToLateForUnbooking;

            // An unknown examination and a refused unbooking both become DoesNotExist, as in the
            // booking map.
            if (TALUnbookingResultCode.ErrorExaminationDoesNotExist.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.DoesNotExist;

            if (TALUnbookingResultCode.ErrorUnbookedNotAllowed.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.DoesNotExist;

            // Any other backend value maps to InternalError.
            return ExaminationUnregisterResultCode.InternalError;
        }

        /// <summary>
        /// Computer booking result. Both InternalError and any unlisted code become InternalError.
        /// </summary>
        public static ExaminationComputerBookingResultCode Map(TALComputerBookingResultCode talComputerBookingResultCode)
        {
            // A null code also becomes InternalError, alongside the two cases named in the
            // summary.
            if (talComputerBookingResultCode == null)
                return ExaminationComputerBookingResultCode.InternalError;

            // Each remaining check maps a backend code to the business code of the same name.
            if (TALComputerBookingResultCode.Ok.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.Ok;

            if (TALComputerBookingResultCode.ErrorBookedNotAllowed.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.ErrorBookedNotAllowed;

            if (TALComputerBookingResultCode.ErrorNoComputerAvailable.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.ErrorNoComputerAvailable;

            if (TALComputerBookingResultCode.ErrorContactExaminationService.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.ErrorContactExaminationService;

            if (TALComputerBookingResultCode.InternalError.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.InternalError;

            return ExaminationComputerBookingResultCode.InternalError;
        }

        /// <summary>
        /// Computer unbooking result. As with booking, InternalError and unlisted codes become
        /// InternalError.
        /// </summary>
        public static ExaminationComputerUnBookingResultCode Map(TALComputerUnbookingResultCode talComputerUnBookingResultCode)
        {
            // Null is handled as in the other overloads. Only Ok and ErrorBookedNotAllowed map to
            // codes other than InternalError.
            if (talComputerUnBookingResultCode == null)
                return ExaminationComputerUnBookingResultCode.InternalError;

            if (TALComputerUnbookingResultCode.Ok.Equals(talComputerUnBookingResultCode))
                return ExaminationComputerUnBookingResultCode.Ok;

            if (TALComputerUnbookingResultCode.ErrorBookedNotAllowed.Equals(talComputerUnBookingResultCode))
                return ExaminationComputerUnBookingResultCode.ErrorBookedNotAllowed;

            if (TALComputerUnbookingResultCode.InternalError.Equals(talComputerUnBookingResultCode))
                return ExaminationComputerUnBookingResultCode.InternalError;

            // Reached for any value other than the three listed.
            return ExaminationComputerUnBookingResultCode.InternalError;
        }

        /// <summary>
        /// Save-special-needs result. As with the other mappers, a null code, InternalError and any
        /// unlisted code become InternalError.
        /// </summary>
        public static ExaminationSaveSpecialNeedsResultCode Map(TALSaveExamSpecialNeedsResultCode talSaveExamSpecialNeedsResultCode)
        {
            if (talSaveExamSpecialNeedsResultCode == null)
                return ExaminationSaveSpecialNeedsResultCode.InternalError;

            // Each listed code maps to the business code of the same name. The warning code passes
            // through unchanged rather than being folded into an error.
            if (TALSaveExamSpecialNeedsResultCode.Saved.Equals(talSaveExamSpecialNeedsResultCode))
                return ExaminationSaveSpecialNeedsResultCode.Saved;

            if (TALSaveExamSpecialNeedsResultCode.ErrorNoBooking.Equals(talSaveExamSpecialNeedsResultCode))
                return ExaminationSaveSpecialNeedsResultCode.ErrorNoBooking;

            if (TALSaveExamSpecialNeedsResultCode.ErrorExaminationIsCancelled.Equals(talSaveExamSpecialNeedsResultCode))
                return ExaminationSaveSpecialNeedsResultCode.ErrorExaminationIsCancelled;

            if (TALSaveExamSpecialNeedsResultCode.ErrorExaminationIsClosedForBooking.Equals(talSaveExamSpecialNeedsResultCode))
                return ExaminationSaveSpecialNeedsResultCode.ErrorExaminationIsClosedForBooking;

            if (TALSaveExamSpecialNeedsResultCode.ErrorNoSpecialNeedsTimePeriod.Equals(talSaveExamSpecialNeedsResultCode))
                return ExaminationSaveSpecialNeedsResultCode.ErrorNoSpecialNeedsTimePeriod;

            if (TALSaveExamSpecialNeedsResultCode.WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved.Equals(talSaveExamSpecialNeedsResultCode))
                return ExaminationSaveSpecialNeedsResultCode.WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved;

            if (TALSaveExamSpecialNeedsResultCode.InternalError.Equals(talSaveExamSpecialNeedsResultCode))
                return ExaminationSaveSpecialNeedsResultCode.InternalError;

            // Fallback for any other backend value.
            return ExaminationSaveSpecialNeedsResultCode.InternalError;
        }
    }
}
