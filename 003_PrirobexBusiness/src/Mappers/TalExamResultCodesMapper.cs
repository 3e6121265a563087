using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using System;

namespace Prirobex.Business.Mappers
{
    /// <summary>
    /// Translates the exam service's result codes into the app's own codes. Each code is matched by
    /// Equals against the service's static instances, and the first match wins. Any code not
    /// listed, including a null one, falls through to the last return.
    /// </summary>
    public static class TalExamResultCodesMapper
    {
        /// <summary>
        /// Booking result. A student who is already booked counts as Success, the same as a fresh
        /// booking, so repeating a booking request reports success.
        /// </summary>
        public static ExaminationRegisterResultCode Map(TALBookingResultCode talBookingResultCode)
        {
            if (talBookingResultCode == null)
                return ExaminationRegisterResultCode.CustomError;

            if (TALBookingResultCode.DoneBookedStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.Success;

            if (TALBookingResultCode.ErrorAlreadyBooked.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.Success;

            if (TALBookingResultCode.ErrorExaminationIsCancelled.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ExaminationCancelled;

            if (TALBookingResultCode.ErrorExaminationIsToEarlyForBooking.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorExaminationIsToEarlyForBooking;

            if (TALBookingResultCode.ErrorExaminationIsToLateforBooking.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorExaminationIsToLateforBooking;

            if (TALBookingResultCode.ErrorBookedResultcode.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.RegisterFailedExaminationMarked;

            if (TALBookingResultCode.ErrorBookedLimited.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorBookedLimited;

            if (TALBookingResultCode.ErrorBookedMaxPlats.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorBookedMaxPlats;

            if (TALBookingResultCode.ErrorNotRegisteredStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorNotRegistered;

            if (TALBookingResultCode.ErrorMissingPrerequisitesStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.ErrorMissingPrerequisites;

            // Done and already-prebooked both map to Prebooked. The Confirm* codes instead become
            // RequestConfirm* codes, which ask the caller for a confirmation step.
            if (TALBookingResultCode.DonePreBookedStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.Prebooked;

            if (TALBookingResultCode.ErrorAlreadyPrebooked.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.Prebooked;

            if (TALBookingResultCode.ConfirmPreBookedStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.RequestConfirmPrebooking;

            if (TALBookingResultCode.DonePreBookedNotRegisteredStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.PrebookedNotRegistered;

            if (TALBookingResultCode.ConfirmPreBookNotRegisteredStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.RequestConfirmPrebookingNotRegistered;

            if (TALBookingResultCode.DonePreBookedMissingPrerequisitesStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.PrebookedMissingPrerequisites;

            if (TALBookingResultCode.ConfirmPreBookMissingPrerequisitesStudent.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.RequestConfirmPrebookingMissingPrerequisites;

            // Three different service errors (student missing, examination missing, booking not
            // allowed) are merged into DoesNotExist, so the caller cannot tell them apart.
            if (TALBookingResultCode.ErrorStudentDoesNotExistInLadok.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DoesNotExist;

            if (TALBookingResultCode.ErrorExaminationDoesNotExist.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DoesNotExist;

            if (TALBookingResultCode.ErrorBookedNotAllowed.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.DoesNotExist;

            if (TALBookingResultCode.ErrorTooOldVersionUpdatePrirobex.Equals(talBookingResultCode))
                return ExaminationRegisterResultCode.IncorrectVersion;

            // Unknown or newly added service codes end up here. Add a branch above if a new code
            // needs its own result.
            return ExaminationRegisterResultCode.CustomError;
        }

        /// <summary>
        /// Unbooking result. Already-unbooked counts as Success, so repeating an unbook request
        /// reports success.
        /// </summary>
        public static ExaminationUnregisterResultCode Map(TALUnbookingResultCode talUnbookingResultCode)
        {
            if (talUnbookingResultCode == null)
                return ExaminationUnregisterResultCode.CustomError;

            if (TALUnbookingResultCode.DoneUnbookedStudent.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.Success;

            if (TALUnbookingResultCode.ErrorAlreadyUnbooked.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.Success;

            if (TALUnbookingResultCode.ErrorExaminationIsCancelled.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.ExaminationCancelled;

            if (TALUnbookingResultCode.ErrorExaminationIsToLateforUnbooking.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.ErrorExaminationIsToLateforUnbooking;

            if (TALUnbookingResultCode.ErrorExaminationDoesNotExist.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.DoesNotExist;

            // Unbooking not allowed is reported as DoesNotExist, as with booking.
            if (TALUnbookingResultCode.ErrorUnbookedNotAllowed.Equals(talUnbookingResultCode))
                return ExaminationUnregisterResultCode.DoesNotExist;

            return ExaminationUnregisterResultCode.CustomError;
        }

        /// <summary>
        /// Computer booking result. Both InternalError and any unlisted code become CustomError.
        /// </summary>
        public static ExaminationComputerBookingResultCode Map(TALComputerBookingResultCode talComputerBookingResultCode)
        {
            if (talComputerBookingResultCode == null)
                return ExaminationComputerBookingResultCode.CustomError;

            if (TALComputerBookingResultCode.Ok.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.Success;

            if (TALComputerBookingResultCode.ErrorBookedNotAllowed.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.ErrorBookedNotAllowed;

            if (TALComputerBookingResultCode.ErrorNoComputerAvailable.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.ErrorNoComputerAvailable;

            if (TALComputerBookingResultCode.ErrorContactExaminationService.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.ErrorContactExaminationService;

            if (TALComputerBookingResultCode.InternalError.Equals(talComputerBookingResultCode))
                return ExaminationComputerBookingResultCode.CustomError;

            return ExaminationComputerBookingResultCode.CustomError;
        }

        /// <summary>
        /// Computer unbooking result. As with booking, InternalError and unlisted codes become
        /// CustomError.
        /// </summary>
        public static ExaminationComputerUnBookingResultCode Map(TALComputerUnbookingResultCode talComputerUnBookingResultCode)
        {
            if (talComputerUnBookingResultCode == null)
                return ExaminationComputerUnBookingResultCode.CustomError;

            if (TALComputerUnbookingResultCode.Ok.Equals(talComputerUnBookingResultCode))
                return ExaminationComputerUnBookingResultCode.Success;

            if (TALComputerUnbookingResultCode.ErrorBookedNotAllowed.Equals(talComputerUnBookingResultCode))
                return ExaminationComputerUnBookingResultCode.ErrorBookedNotAllowed;

            if (TALComputerUnbookingResultCode.InternalError.Equals(talComputerUnBookingResultCode))
                return ExaminationComputerUnBookingResultCode.CustomError;

            return ExaminationComputerUnBookingResultCode.CustomError;
        }

        /// <summary>
        /// Save-special-needs result. Unlike the other mappers, a null code, InternalError and any
        /// unlisted code all return Success here rather than an error code.
        /// </summary>
        public static ExaminationSaveSpecialNeedsResultCode Map(TALSaveExamSpecialNeedsResultCode talSaveExamSpecialNeedsResultCode)
        {
            if (talSaveExamSpecialNeedsResultCode == null)
                return ExaminationSaveSpecialNeedsResultCode.Success;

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
                return ExaminationSaveSpecialNeedsResultCode.Success;

            return ExaminationSaveSpecialNeedsResultCode.Success;
        }
    }
}
