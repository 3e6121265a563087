/*
 * Holds a reduced exam record of twenty members, which Json.NET maps to and from JSON through
 * their JsonProperty keys. Each member's name, key and type matches one on TALExamDTO, so JSON
 * written from a full exam can be read into this type. Under Json.NET's default missing-member
 * handling, the extra keys are ignored. TALMyExamsV2DTO uses this type for its PreBookings list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALExamLightDTO
    {
        /// <summary>
        /// Json.NET calls this during deserialization, and every member starts as null.
        /// </summary>
        public TALExamLightDTO()
        {
        }
        
        /// <summary>
        /// All twenty parameters default to null. Their order matches the tail of TALExamDTO's
        /// constructor, so a call can be carried over by dropping the leading arguments.
        /// </summary>
        public TALExamLightDTO(bool? isBookable = default(bool?), bool? isDigitalExamination = default(bool?), IList<int?> pnrPossibleSpecialNeedStudentIdResult = default(IList<int?>), IList<int?> pnrSavedSpecialNeedStudentIdResult = default(IList<int?>), bool? canRequestComputer = default(bool?), bool? showRequestComputer = default(bool?), bool? isPnrRequestingComputer = default(bool?), string cOURSECODE = default(string), int? eVENTID = default(int?), string kURSBENAMNE = default(string), string kURSBENAMNS = default(string), string kURSFAKULTET = default(string), string kURSINST = default(string), double? kURSPOANG = default(double?), string lOCALITY = default(string), string nEDLAGD = default(string), string pROVBENAMNE = default(string), string pROVBENAMNS = default(string), double? pROVPOANG = default(double?), string tESTCODE = default(string))
        {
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

        [JsonProperty(PropertyName = "IsBookable")]
        public bool? IsBookable { get; set; }

        [JsonProperty(PropertyName = "IsDigitalExamination")]
        public bool? IsDigitalExamination { get; set; }

        /// <summary>
        /// Both id lists are assigned by reference. Either may be null or may hold null ids.
        /// </summary>
        [JsonProperty(PropertyName = "PnrPossibleSpecialNeedStudentIdResult")]
        public IList<int?> PnrPossibleSpecialNeedStudentIdResult { get; set; }

        [JsonProperty(PropertyName = "PnrSavedSpecialNeedStudentIdResult")]
        public IList<int?> PnrSavedSpecialNeedStudentIdResult { get; set; }

        [JsonProperty(PropertyName = "CanRequestComputer")]
        public bool? CanRequestComputer { get; set; }

        [JsonProperty(PropertyName = "ShowRequestComputer")]
        public bool? ShowRequestComputer { get; set; }

        [JsonProperty(PropertyName = "IsPnrRequestingComputer")]
        public bool? IsPnrRequestingComputer { get; set; }

        [JsonProperty(PropertyName = "COURSECODE")]
        public string COURSECODE { get; set; }

        /// <summary>
        /// EVENTID is int?, so a payload without it reads as null and not as zero.
        /// </summary>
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
        /// KURSPOANG and PROVPOANG are double?, so fractional values are kept.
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
