/*
 * Carries one exam record across the JSON boundary of the backend API client. Json.NET reads or
 * writes each public property under the key given in its JsonProperty attribute. Nearly every
 * member is a nullable value, a string or a list, so a key missing from the payload leaves that
 * member null instead of failing. Json.NET uses the parameterless constructor when deserializing,
 * while the long constructor serves code that builds an instance by hand and only copies each
 * argument into its property. The TALMyExams response types use this type for their list elements.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Combines booking and status fields with the twenty members, IsBookable through TESTCODE,
    /// that TALExamLightDTO also declares under the same JSON keys and types.
    /// </summary>
    public class TALExamDTO
    {
        /// <summary>
        /// Leaves every property at its default, which is null for the nullable, string and list
        /// members. Json.NET calls this constructor and then sets the properties whose keys it
        /// finds.
        /// </summary>
        public TALExamDTO()
        {
        }
        
        /// <summary>
        /// All 53 parameters are optional and default to null or to default(TALPreBookType), so
        /// named arguments can set any subset. Positional calls must follow this exact order. Lists
        /// are stored by reference, so later changes the caller makes to a passed list show up in
        /// this object.
        /// </summary>
        public TALExamDTO(IList<TALExamAssignedRoomDTO> assignedRooms = default(IList<TALExamAssignedRoomDTO>), bool? isCachable = default(bool?), bool? isUnbookable = default(bool?), bool? isBookableInFuture = default(bool?), bool? isCancelled = default(bool?), bool? isFirstTimerExamination = default(bool?), bool? isPnrBooked = default(bool?), string pnrBookedDateTimeString = default(string), string pnrPossibleSN = default(string), string pnrSavedSN = default(string), bool? isPnrPreBooked = default(bool?), TALPreBookType preBookedType = default(TALPreBookType), string dATUM = default(string), string eNDDATE = default(string), int? gROUPNR = default(int?), int? iSFINAL = default(int?), int? iSFIRSTTIMER = default(int?), string lOCALE = default(string), string lOCALEMapLink = default(string), string lOCKED = default(string), int? mAXNUMBER = default(int?), bool? isFullyBooked = default(bool?), int? numberOfSeatsLeft = default(int?), string oNLYONE = default(string), string pAYFAK = default(string), string pAYINST = default(string), string pNR = default(string), string sTARTDATE = default(string), string sTUDENTINFO = default(string), int? tIMEFROM = default(int?), int? tIMETO = default(int?), int? pnrExtendedTimeInMinutes = default(int?), IList<int?> relatedExamIds = default(IList<int?>), bool? isBookable = default(bool?), bool? isDigitalExamination = default(bool?), IList<int?> pnrPossibleSpecialNeedStudentIdResult = default(IList<int?>), IList<int?> pnrSavedSpecialNeedStudentIdResult = default(IList<int?>), bool? canRequestComputer = default(bool?), bool? showRequestComputer = default(bool?), bool? isPnrRequestingComputer = default(bool?), string cOURSECODE = default(string), int? eVENTID = default(int?), string kURSBENAMNE = default(string), string kURSBENAMNS = default(string), string kURSFAKULTET = default(string), string kURSINST = default(string), double? kURSPOANG = default(double?), string lOCALITY = default(string), string nEDLAGD = default(string), string pROVBENAMNE = default(string), string pROVBENAMNS = default(string), double? pROVPOANG = default(double?), string tESTCODE = default(string))
        {
            AssignedRooms = assignedRooms;
            IsCachable = isCachable;
            IsUnbookable = isUnbookable;
            IsBookableInFuture = isBookableInFuture;
            IsCancelled = isCancelled;
            IsFirstTimerExamination = isFirstTimerExamination;
            IsPnrBooked = isPnrBooked;
            PnrBookedDateTimeString = pnrBookedDateTimeString;
            PnrPossibleSN = pnrPossibleSN;
            PnrSavedSN = pnrSavedSN;
            IsPnrPreBooked = isPnrPreBooked;
            PreBookedType = preBookedType;
            DATUM = dATUM;
            ENDDATE = eNDDATE;
            GROUPNR = gROUPNR;
            ISFINAL = iSFINAL;
            ISFIRSTTIMER = iSFIRSTTIMER;
            LOCALE = lOCALE;
            LOCALEMapLink = lOCALEMapLink;
            LOCKED = lOCKED;
            MAXNUMBER = mAXNUMBER;
            IsFullyBooked = isFullyBooked;
            NumberOfSeatsLeft = numberOfSeatsLeft;
            ONLYONE = oNLYONE;
            PAYFAK = pAYFAK;
            PAYINST = pAYINST;
            PNR = pNR;
            STARTDATE = sTARTDATE;
            STUDENTINFO = sTUDENTINFO;
            TIMEFROM = tIMEFROM;
            TIMETO = tIMETO;
            PnrExtendedTimeInMinutes = pnrExtendedTimeInMinutes;
            RelatedExamIds = relatedExamIds;
            IsBookable = isBookable;
            IsDigitalExamination = isDigitalExamination;
            PnrPossibleSpecialNeedStudentIdResult = pnrPossibleSpecialNeedStudentIdResult;
            PnrSavedSpecialNeedStudentIdResult = pnrSavedSpecialNeedStudentIdResult;
            CanRequestComputer = canRequestComputer;
            ShowRequestComputer = showRequestComputer;
            IsPnrRequestingComputer = isPnrRequestingComputer;
            COURSECODE = cOURSECODE;
            EVENTID = eVENTID;
            KURSBENAMNE = kURSBENAMNE;
            KURSBENAMNS = kURSBENAMNS;
            KURSFAKULTET = kURSFAKULTET;
            KURSINST = kURSINST;
            KURSPOANG = kURSPOANG;
            LOCALITY = lOCALITY;
            NEDLAGD = nEDLAGD;
            PROVBENAMNE = pROVBENAMNE;
            PROVBENAMNS = pROVBENAMNS;
            PROVPOANG = pROVPOANG;
            TESTCODE = tESTCODE;
        }

        /// <summary>
        /// Holds TALExamAssignedRoomDTO elements and is null when the key is absent, so check it
        /// before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "AssignedRooms")]
        public IList<TALExamAssignedRoomDTO> AssignedRooms { get; set; }

        [JsonProperty(PropertyName = "IsCachable")]
        public bool? IsCachable { get; set; }

        [JsonProperty(PropertyName = "IsUnbookable")]
        public bool? IsUnbookable { get; set; }

        /// <summary>
        /// This key and the next three start with a lower-case letter, unlike most keys here.
        /// Json.NET writes them exactly as spelled, so changing the attribute changes the wire
        /// format even if the C# name stays the same.
        /// </summary>
        [JsonProperty(PropertyName = "isBookableInFuture")]
        public bool? IsBookableInFuture { get; set; }

        [JsonProperty(PropertyName = "isCancelled")]
        public bool? IsCancelled { get; set; }

        [JsonProperty(PropertyName = "isFirstTimerExamination")]
        public bool? IsFirstTimerExamination { get; set; }

        [JsonProperty(PropertyName = "isPnrBooked")]
        public bool? IsPnrBooked { get; set; }

        /// <summary>
        /// Kept as the raw string from the payload. Nothing in this type parses it, so the caller
        /// handles its format.
        /// </summary>
        [JsonProperty(PropertyName = "PnrBookedDateTimeString")]
        public string PnrBookedDateTimeString { get; set; }

        [JsonProperty(PropertyName = "PnrPossibleSN")]
        public string PnrPossibleSN { get; set; }

        [JsonProperty(PropertyName = "PnrSavedSN")]
        public string PnrSavedSN { get; set; }

        [JsonProperty(PropertyName = "IsPnrPreBooked")]
        public bool? IsPnrPreBooked { get; set; }

        /// <summary>
        /// PreBookedType is the one scalar member whose type has no ?, so when it is unset it holds
        /// default(TALPreBookType) and not a nullable null.
        /// </summary>
        [JsonProperty(PropertyName = "PreBookedType")]
        public TALPreBookType PreBookedType { get; set; }

        /// <summary>
        /// DATUM, ENDDATE and STARTDATE are strings, not DateTime values, so comparing or sorting
        /// them works on text unless the caller parses them first.
        /// </summary>
        [JsonProperty(PropertyName = "DATUM")]
        public string DATUM { get; set; }

        [JsonProperty(PropertyName = "ENDDATE")]
        public string ENDDATE { get; set; }

        [JsonProperty(PropertyName = "GROUPNR")]
        public int? GROUPNR { get; set; }

        /// <summary>
        /// ISFINAL and ISFIRSTTIMER are integers, not booleans, so callers compare them with
        /// numbers. This type does not relate ISFIRSTTIMER to the bool? IsFirstTimerExamination.
        /// </summary>
        [JsonProperty(PropertyName = "ISFINAL")]
        public int? ISFINAL { get; set; }

        [JsonProperty(PropertyName = "ISFIRSTTIMER")]
        public int? ISFIRSTTIMER { get; set; }

        [JsonProperty(PropertyName = "LOCALE")]
        public string LOCALE { get; set; }

        /// <summary>
        /// The JSON key contains an underscore that the C# name drops. Only this attribute binds
        /// the two, so it must stay if the property is renamed.
        /// </summary>
        [JsonProperty(PropertyName = "LOCALE_MapLink")]
        public string LOCALEMapLink { get; set; }

        [JsonProperty(PropertyName = "LOCKED")]
        public string LOCKED { get; set; }

        /// <summary>
        /// MAXNUMBER, IsFullyBooked and NumberOfSeatsLeft arrive as separate values. This type
        /// derives none of them from the others, so they agree only as far as the sender keeps them
        /// in step.
        /// </summary>
        [JsonProperty(PropertyName = "MAXNUMBER")]
        public int? MAXNUMBER { get; set; }

        [JsonProperty(PropertyName = "IsFullyBooked")]
        public bool? IsFullyBooked { get; set; }

        [JsonProperty(PropertyName = "NumberOfSeatsLeft")]
        public int? NumberOfSeatsLeft { get; set; }

        [JsonProperty(PropertyName = "ONLYONE")]
        public string ONLYONE { get; set; }

        [JsonProperty(PropertyName = "PAYFAK")]
        public string PAYFAK { get; set; }

        [JsonProperty(PropertyName = "PAYINST")]
        public string PAYINST { get; set; }

        [JsonProperty(PropertyName = "PNR")]
        public string PNR { get; set; }

        [JsonProperty(PropertyName = "STARTDATE")]
        public string STARTDATE { get; set; }

        [JsonProperty(PropertyName = "STUDENTINFO")]
        public string STUDENTINFO { get; set; }

        /// <summary>
        /// TIMEFROM and TIMETO are plain integers, and this type fixes no unit or format for them.
        /// </summary>
        [JsonProperty(PropertyName = "TIMEFROM")]
        public int? TIMEFROM { get; set; }

        [JsonProperty(PropertyName = "TIMETO")]
        public int? TIMETO { get; set; }

        [JsonProperty(PropertyName = "PnrExtendedTimeInMinutes")]
        public int? PnrExtendedTimeInMinutes { get; set; }

        /// <summary>
        /// Elements are int?, so the list may contain null entries and may also be null itself.
        /// </summary>
        [JsonProperty(PropertyName = "RelatedExamIds")]
        public IList<int?> RelatedExamIds { get; set; }

        [JsonProperty(PropertyName = "IsBookable")]
        public bool? IsBookable { get; set; }

        [JsonProperty(PropertyName = "IsDigitalExamination")]
        public bool? IsDigitalExamination { get; set; }

        /// <summary>
        /// The possible and saved id lists are kept apart, and this type does not check how one
        /// relates to the other.
        /// </summary>
        [JsonProperty(PropertyName = "PnrPossibleSpecialNeedStudentIdResult")]
        public IList<int?> PnrPossibleSpecialNeedStudentIdResult { get; set; }

        [JsonProperty(PropertyName = "PnrSavedSpecialNeedStudentIdResult")]
        public IList<int?> PnrSavedSpecialNeedStudentIdResult { get; set; }

        /// <summary>
        /// CanRequestComputer, ShowRequestComputer and IsPnrRequestingComputer are three
        /// independent flags. A null flag means its key was missing, which is not the same as
        /// false.
        /// </summary>
        [JsonProperty(PropertyName = "CanRequestComputer")]
        public bool? CanRequestComputer { get; set; }

        [JsonProperty(PropertyName = "ShowRequestComputer")]
        public bool? ShowRequestComputer { get; set; }

        [JsonProperty(PropertyName = "IsPnrRequestingComputer")]
        public bool? IsPnrRequestingComputer { get; set; }

        /// <summary>
        /// From here to TESTCODE the members repeat TALExamLightDTO's with the same keys and types.
        /// A change to one type should be mirrored in the other to keep payloads interchangeable.
        /// </summary>
        [JsonProperty(PropertyName = "COURSECODE")]
        public string COURSECODE { get; set; }

        [JsonProperty(PropertyName = "EVENTID")]
        public int? EVENTID { get; set; }

        [JsonProperty(PropertyName = "KURSBENAMNE")]
        public string KURSBENAMNE { get; set; }

        [JsonProperty(PropertyName = "KURSBENAMNS")]
        public string KURSBENAMNS { get; set; }

        [JsonProperty(PropertyName = "KURSFAKULTET")]
        public string KURSFAKULTET { get; set; }

        [JsonProperty(PropertyName = "KURSINST")]
        public string KURSINST { get; set; }

        /// <summary>
        /// KURSPOANG and PROVPOANG are double?, so fractional values survive a round trip.
        /// </summary>
        [JsonProperty(PropertyName = "KURSPOANG")]
        public double? KURSPOANG { get; set; }

        [JsonProperty(PropertyName = "LOCALITY")]
        public string LOCALITY { get; set; }

        [JsonProperty(PropertyName = "NEDLAGD")]
        public string NEDLAGD { get; set; }

        [JsonProperty(PropertyName = "PROVBENAMNE")]
        public string PROVBENAMNE { get; set; }

        [JsonProperty(PropertyName = "PROVBENAMNS")]
        public string PROVBENAMNS { get; set; }

        [JsonProperty(PropertyName = "PROVPOANG")]
        public double? PROVPOANG { get; set; }

        [JsonProperty(PropertyName = "TESTCODE")]
        public string TESTCODE { get; set; }
    }
}
