/*
 * Supplies canned exam data through ITalExamGateway, using in-memory lists that are rebuilt on
 * each call. GetAllMockItems picks one of two data sets from MockCommons.IsScreenshotsData, and
 * the query methods filter that list. GetMyExamsAsync splits it by EVENTID range and booking
 * flags, GetExamByIdAsync expands an id into its group through RelatedExamIds, and the search
 * returns the whole set. Every exam is built by the static Create factory, whose dates count from
 * DateTime.Today. The group helpers number ids consecutively and store the group's id list only on
 * the first member.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Microsoft.Rest;

namespace Prirobex.Backend.Mock;

public class MockTalExamGateway : ITalExamGateway
{
    public async Task<TALMyExamsV3DTO> GetMyExamsAsync(CancellationToken cancellationToken = default)
    {
        // The list is rebuilt on every call, so no state is kept between calls and all dates
        // reflect the day of the call.
        var allMock = await GetAllMockItems();

        // The EVENTID range picks the bucket. Items below 1000 are suggested whatever their flags,
        // items from 1000 to 1999 count only when IsPnrBooked is true, and items from 2000 up
        // count only when IsPnrPreBooked is true; other items in those ranges appear in no list.
        // Example with the max-plats data: group 1300–1302 booked at index 1 puts only 1301 in
        // BookedExams, and group 2500–2502 puts only 2501 in PreBookings.
        var suggested = allMock.Where(x => x.EVENTID < 1000).ToList();
        var booked = allMock.Where(x => x.EVENTID >= 1000 && x.EVENTID < 2000 && x.IsPnrBooked == true).ToList();
        var prebooked = allMock.Where(x => x.EVENTID >= 2000 && x.IsPnrPreBooked == true).ToList();

        return new TALMyExamsV3DTO
        {
            SuggestedExams = suggested,
            BookedExams = booked,
            PreBookings = prebooked
        };
    }

    public async Task<GenericRestResponseDTOTALExamDTOObject?> GetExamByIdAsync(int eventId,
        CancellationToken cancellationToken = default)
    {
        var allMock = await GetAllMockItems();
        // Group members are found through the id list on the group's first item, so asking for any
        // member returns the whole group. Example with the GetMockItems data: eventId 401 matches
        // item 400, whose list is [400, 401, 402], so all three are returned.
        var item = allMock.FirstOrDefault(x => x.RelatedExamIds.Contains(eventId));
        IList<int?>? idsToReturn = item?.RelatedExamIds;
        // When no item lists the id, the id alone is used; if no item has that EVENTID either,
        // Results is empty.
        if (idsToReturn == null)
        {
            idsToReturn = new List<int?>();
            idsToReturn.Add(eventId);
        }

        var toReturn = allMock.Where(x => idsToReturn.Contains(x.EVENTID)).ToList();

        return new GenericRestResponseDTOTALExamDTOObject
        {
            Results = toReturn
        };
    }

    public async Task<GenericRestResponseDTOTALExamDTOObject?> SearchExamByCourseCodeAsync(string searchQuery,
        int offset, int limit,
        CancellationToken cancellationToken = default)
    {
        var allMock = await GetAllMockItems();

        // Returns every mock item whatever searchQuery and limit are. Offset is only echoed into
        // the metadata, and Count and TotalResultCount both equal the full list size.
        return new GenericRestResponseDTOTALExamDTOObject
        {
            Results = allMock,
            Metadata = new GenericRestResponseDTOMetadataObject
            {
                Resultset = new GenericRestResponseDTOMetadataResultset
                {
                    Offset = offset,
                    Count = allMock.Count,
                    TotalResultCount = allMock.Count
                }
            }
        };
    }

    /// <summary>
    /// Two rooms with map links, attached to several exams in GetMockItems.
    /// </summary>
    readonly List<TALExamAssignedRoomDTO> _rooms = new()
    {
        new TALExamAssignedRoomDTO
        {
            Room = "TER1",
            RoomMapLink = "https://maps.campus.example/karta/karta?l=sv&px_type=2&px_id=883"
        },
        new TALExamAssignedRoomDTO
        {
            Room = "TER2",
            RoomMapLink = "https://maps.campus.example/karta/karta?l=sv&px_type=2&px_id=219"
        },
    };

    /// <summary>
    /// A single room with a map link, attached to the booked exam in the screenshot data.
    /// </summary>
    readonly List<TALExamAssignedRoomDTO> _rooms2 = new()
    {
        new TALExamAssignedRoomDTO
        {
            Room = "TER1",
            RoomMapLink =
                "https://maps.campus.example/karta/karta?l=sv&px_type=2&px_id=883"
        },
    };

    /// <summary>
    /// Five rooms without map links, attached to the long-named multi-city exams in GetMockItems.
    /// </summary>
    List<TALExamAssignedRoomDTO> _rooms3 = new()
    {
        new TALExamAssignedRoomDTO
        {
            Room = "Room1",
        },
        new TALExamAssignedRoomDTO
        {
            Room = "Room2",
        },
        new TALExamAssignedRoomDTO
        {
            Room = "Room3"
        },
        new TALExamAssignedRoomDTO
        {
            Room = "Room4"
        },
        new TALExamAssignedRoomDTO
        {
            Room = "Room5"
        }
    };

    /// <summary>
    /// Builds one bookable exam per city with consecutive ids from startId, all 31 days out.
    /// bookedByMe is a zero-based index that selects the one booked member; null books none.
    /// </summary>
    private List<TALExamDTO> CreateMultiCityGroup(
        int startId, string name, string[] cities, int? bookedByMe = null)
    {
        var multicityItems = new List<TALExamDTO>();
        for (int i = 0; i < cities.Length; i++)
        {
            var city = cities[i];
            var eventId = startId + i;
            // Example: startId 1700 with three cities gives 1700, 1701 and 1702, and index 2 marks
            // 1702 as booked. GROUPNR and MAXNUMBER keep Create's zero values here.
            var newItem = Create(eventId, 31, city, name, bookable: true, bookedByMe: bookedByMe == i);
            multicityItems.Add(newItem);
        }

        // Only the first item carries the id list, which GetExamByIdAsync relies on to expand a
        // member id into the whole group. An empty cities array makes this index throw.
        multicityItems[0].RelatedExamIds = multicityItems.Select(x => x.EVENTID).ToList();
        return multicityItems;
    }


    public async Task<List<TALExamDTO>> GetAllMockItems()
    {
        // When the flag is true, the small fixed set is returned; otherwise the seat-limit
        // scenarios are returned.
        if (MockCommons.IsScreenshotsData)
        {
            return await GetMockItemsForScreenshots();
        }

        return await GetAllMaxPlatsScenario();
    }

    public async Task<List<TALExamDTO>> GetMockItems()
    {
        // Waits 500 ms before building the list.
        await Task.Delay(500);
        var courseName = "Teoretiska perspektiv på interprofessionell utbildning, lärande och samverkan inom hälso- och sjukvårdens praktik samt socialtjänsten";
        var longExamName = "Skriftlig tentament med digitala moment, men framförallt ett lång namn";
        // Items are grouped by hundreds, and one member of each group holds the related ids. Group
        // 300–301 puts the list on its second item, which GetExamByIdAsync still finds because it
        // scans every item. Ids 1100, 1700 and 1701 fall in the booked range, where only items
        // with bookedByMe set reach BookedExams. Item 1100 has no offset and is not bookable, so
        // it lands 40 days out.
        List<TALExamDTO> ret =
        [
            Create(1, 10, name: "Vanlig öppen 1", bookable: true),
            Create(2, 12, name: "Vanlig öppen 2", bookable: true, rooms: _rooms),
            Create(3, 31, name: "Vanlig framtida 3"),
            Create(4, 32, name: "Vanlig framtida 4"),

            Create(100, 10, name: "Olika start öppen", bookable: true, related: [100, 101]),
            Create(101, 12, name: "Olika start öppen", bookable: true),

            Create(200, 32, name: "Olika start delar öppen", related: [200, 201, 202]),
            Create(201, 31, name: "Olika start delar öppen", bookable: true),
            Create(202, 30, name: "Olika start delar öppen", bookable: true),

            Create(300, 31, name: "Olika start framtida"),
            Create(301, 32, name: "Olika start framtida", related: [300, 301]),

            Create(400, 10, name: "Olika orter", bookable: true, related: [400, 401, 402]),
            Create(401, 10, city: "Norrköping", name: "Olika orter", bookable: true),
            Create(402, 10, city: "Jönköping", name: "Olika orter", bookable: true),

            Create(500, 60, city: "Linköping", name: longExamName, courseName: courseName,
                related: [500, 501, 502, 503, 504], rooms: _rooms3),
            Create(501, 61, city: "Norrköping", name: longExamName, courseName: courseName,
                rooms: _rooms3),
            Create(502, 61, city: "Nyköping", name: longExamName, courseName: courseName,
                rooms: _rooms3),
            Create(503, 65, city: "Jönköping", name: longExamName, courseName: courseName,
                rooms: _rooms3),
            Create(504, 67, city: "Entillköping", name: longExamName, courseName: courseName,
                rooms: _rooms3),
            Create(600, 10, city: "Linköping", name: longExamName, courseName: courseName, bookable: true,
                related: [600, 601, 602, 603, 604],
                rooms: _rooms3),
            Create(601, 11, city: "Norrköping", name: longExamName, courseName: courseName, bookable: true,
                rooms: _rooms3),
            Create(602, 20, city: "Nyköping", name: longExamName, courseName: courseName, bookable: true,
                rooms: _rooms3),
            Create(603, 20, city: "Jönköping", name: longExamName, courseName: courseName, bookable: true,
                rooms: _rooms3),
            Create(604, 25, city: "Entillköping", name: longExamName, courseName: courseName, bookable: true,
                rooms: _rooms3),
            
            Create(1700, 10, name: "Olika start delvis bokad", bookable: true, related: [1700, 1701], rooms: _rooms),
            Create(1701, 12, name: "Olika start delvis bokad", bookable: true, bookedByMe: true, rooms: _rooms, locale: "TER3"),

            Create(1100, name: "En jag anmält mig till", bookedByMe: true, rooms: _rooms, locale: "TER2"),
        ];

        return ret;
    }

    public async Task<List<TALExamDTO>> GetMockItemsForScreenshots()
    {
        // Names keep no id suffix because Create checks the same flag that routes GetAllMockItems
        // here. Item 1001 is booked and lands in BookedExams, and the items below 1000 land in
        // SuggestedExams. Its offset of 1 puts its booking window entirely in the past.
        await Task.Delay(100);
        var ret = new List<TALExamDTO>()
        {
            
            Create(1001, 1, name: "Digital salstentamen", testPoints: 4.5f, bookedByMe: true, rooms: _rooms2, locale: "TER1"),
            Create(1, 12, testCode: "DUG1", name: "Skriftlig dugga", testPoints: 4.5f, bookable: true),
            Create(2, 31, testCode: "KTR1", name: "Kontrollskrivning"),
            Create(2, 35, testCode: "TEN1", name: "Skriftlig tentamen", testPoints: 6, courseCode: "TATA41", courseName: "Envariabelanalys 1")
        };
        return ret;
    }


    /// <summary>
    /// Lays out the seat-limit cases by EVENTID so that GetMyExamsAsync sorts them. Ids 100–599 and
    /// 700–702 are not registered, ids 1100–1502 and 1700–1702 hold the booked cases, and ids
    /// 2200–2502 hold the pre-booked cases.
    /// </summary>
    public async Task<List<TALExamDTO>> GetAllMaxPlatsScenario()
    {
        await Task.Delay(500);
        var retSingleSeat = new List<TALExamDTO>();

        // Enkel lediga
        retSingleSeat.Add(Create(100, 30, name: "Enkel", bookable: true,
            bookedByMe: false, preBookedByMe: false));

        // Enkel fullbokad
        retSingleSeat.Add(Create(200, 30, name: "Enkel - full", bookable: true,
            bookedByMe: false, preBookedByMe: false, fullyBooked: true));

        // Grupp lediga
        retSingleSeat.AddRange(CreateMaxPlatsGroup(3, 300, "Grupp", null));

        // Grupp halvfulla
        retSingleSeat.AddRange(CreateMaxPlatsGroup(3, 400, "Grupp - halvfull", [0, 2]));

        // Grupp fulla
        retSingleSeat.AddRange(CreateMaxPlatsGroup(3, 500, "Grupp - full", [0, 1, 2]));

        // Enkel anmäld
        retSingleSeat.Add(Create(1100, 30, name: "Enkel - anmäld", bookable: true, bookedByMe: true));
        retSingleSeat.Add(Create(1200, 30, name: "Enkel - full - anmäld ", bookable: true, bookedByMe: true, fullyBooked: true));

        // Grupp lediga
        retSingleSeat.AddRange(CreateMaxPlatsGroup(3, 1300, "Grupp - anmäld", null,  1));

        // Grupp halvfulla
        retSingleSeat.AddRange(CreateMaxPlatsGroup(3, 1400, "Grupp - halvfull - anmäld", [0, 2], 1));

        // Grupp fulla
        retSingleSeat.AddRange(CreateMaxPlatsGroup(3, 1500, "Grupp - full - anmäld", [0, 1, 2], 1));
        
        
        // These are the only items at 2000 and above, so they alone can fill PreBookings. In the
        // group, only 2501 is pre-booked.
        retSingleSeat.Add(Create(2200, 30, name: "Enkel - full - föranmäld ", bookable: true, fullyBooked: true, preBookedByMe: true));
        retSingleSeat.AddRange(CreateMaxPlatsGroup(3, 2500, "Grupp - full - föranmäld", [0, 1, 2], preBookedByMe:1));
        
        
        
        // Flera orter
        retSingleSeat.AddRange(CreateMultiCityGroup(700, "Flera orter", new[] { "Linköping", "Norrköping", "Jönköping" }));
        // Index 2 books 1702, so only 1702 of this group reaches BookedExams.
        retSingleSeat.AddRange(CreateMultiCityGroup(1700, "Flera orter - anmäld", new[] { "Linköping", "Norrköping", "Jönköping" }, 2));

        return retSingleSeat;
    }

    /// <summary>
    /// Builds count seat-limited exams, one day apart from 31 days out. fullyBookedIndex,
    /// bookedByMe and preBookedByMe are zero-based indexes into the group.
    /// </summary>
    List<TALExamDTO> CreateMaxPlatsGroup(int count, int startId, string name, int[]? fullyBookedIndex = null,
        int? bookedByMe = null, int? preBookedByMe = null)
    {
        var exams = new List<TALExamDTO>();

        for (int i = 0; i < count; i++)
        {
            int eventId = startId + i;

            // Example: count 3, startId 400 and fullyBookedIndex [0, 2] give 400 full at offset
            // 31, 401 open at 32 and 402 full at 33.
            var exam = Create(
                eventId,
                dateOffset: 31 + i,
                name: name,
                bookable: true,
                fullyBooked: fullyBookedIndex is not null && fullyBookedIndex.Contains(i),
                bookedByMe: bookedByMe == i,
                preBookedByMe: preBookedByMe == i);

            // These are set after Create, which writes 0 for both. GROUPNR takes startId so that
            // all members share a group number.
            exam.MAXNUMBER = 5;
            exam.GROUPNR = startId;

            exams.Add(exam);
        }

        // The first member holds every id, as in CreateMultiCityGroup. A count of 0 makes this
        // index throw.
        exams[0].RelatedExamIds = exams.Select(x => x.EVENTID).ToList();

        return exams;
    }

    static TALExamDTO Create(
        int eventId,
        int? dateOffset = null,
        string city = "Linköping",
        string name = "Digital salstentamen",
        string testCode = "DIT1",
        float testPoints = 2,
        string courseCode = "729G17",
        string courseName = "Språkteknologi",
        bool bookable = false,
        bool bookedByMe = false,
        bool preBookedByMe = false,
        bool fullyBooked = false,
        bool computerBooked = false,
        int[]? related = null,
        IList<TALExamAssignedRoomDTO>? rooms = null,
        string? locale = null
    )
    {
        // Exam and window dates derive from the current local date, so the same call yields
        // different strings on different days.
        var today = DateTime.Today;

        // Without an explicit offset, bookable exams fall 30 days out and the rest fall 40 days
        // out.
        var offset = dateOffset ?? (bookable ? 30 : 40);

        var examDate = today.AddDays(offset);

        // The booking window opens 30 days and closes 10 days before the exam. Example: offset 31
        // gives STARTDATE tomorrow, ENDDATE in 21 days and the exam in 31 days; offset 10 puts the
        // window start 20 days ago and its end today.
        var start = examDate.AddDays(-30);
        var end = examDate.AddDays(-10);

        // Outside screenshot mode the id is appended, for example "Enkel (100)".
        name = MockCommons.IsScreenshotsData ? name : $"{name} ({eventId})";
        // A missing related list becomes an empty list, so GetExamByIdAsync can call Contains on
        // every item. IsBookableInFuture is the inverse of bookable. The booking timestamp is two
        // days after the window opens, and K adds the local offset for the local DateTime.Today.
        // CanRequestComputer needs both booked and bookable, while ShowRequestComputer needs only
        // booked. PreBookedType is set only for pre-booked items.
        var toReturn = new TALExamDTO
        {
            RelatedExamIds = related != null ? related.OfType<int?>().ToList() : [],
            AssignedRooms = rooms,
            IsCachable = false,
            IsUnbookable = true,
            IsBookableInFuture = !bookable,
            IsCancelled = false,
            IsFirstTimerExamination = false,
            IsPnrBooked = bookedByMe,
            PnrBookedDateTimeString = bookedByMe ? start.AddDays(2).ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ssK") : null,
            IsPnrPreBooked = preBookedByMe,
            PreBookedType = preBookedByMe ? new TALPreBookType("MaxPlats") : null,
            PnrPossibleSN = null,
            PnrSavedSN = null,
            DATUM = examDate.ToString("yyyyMMdd"),
            ENDDATE = end.ToString("yyyyMMdd"),
            GROUPNR = 0,
            ISFINAL = 1,
            ISFIRSTTIMER = 1,
            LOCALE = locale,
            LOCKED = "20230317",
            MAXNUMBER = 0,
            IsFullyBooked = fullyBooked,
            ONLYONE = "1",
            PAYFAK = "",
            PAYINST = "",
            PNR = null,
            STARTDATE = start.ToString("yyyyMMdd"),
            STUDENTINFO = "",
            TIMEFROM = 14,
            TIMETO = 18,
            IsBookable = bookable,
            IsDigitalExamination = true,
            CanRequestComputer = bookedByMe && bookable,
            ShowRequestComputer = bookedByMe,
            IsPnrRequestingComputer = computerBooked,
            COURSECODE = courseCode,
            EVENTID = eventId,
            KURSBENAMNE = "Language Technology",
            KURSBENAMNS = courseName,
            KURSFAKULTET = "FILFAK",
            KURSINST = "IDA ",
            KURSPOANG = 6,
            LOCALITY = city,
            NEDLAGD = null,
            PROVBENAMNE = "Digital Written Exam",
            PROVBENAMNS = name,
            PROVPOANG = testPoints,
            TESTCODE = testCode,
        };

        return toReturn;
    }

    public Task<GenericRestResponseDTOTALExamDTOTALBookingResult?> RegisterExamAsync(int eventId, string testCode,
        string courseCode, CancellationToken cancellationToken = new CancellationToken())
    {
        throw new NotImplementedException();
    }

    public Task<GenericRestResponseDTOTALExamDTOTALUnbookingResult?> UnRegisterExamAsync(int eventId,
        CancellationToken cancellationToken = new CancellationToken())
    {
        throw new NotImplementedException();
    }

    public Task<GenericRestResponseDTOTALExamDTOTALBookingResult?> PreRegisterExamAsync(int eventId, string testCode,
        string courseCode, CancellationToken cancellationToken = new CancellationToken())
    {
        throw new NotImplementedException();
    }

    public Task<GenericRestResponseDTOTALExamDTOTALComputerBookingResult?> BookComputerForExamAsync(int eventId,
        CancellationToken cancellationToken = new CancellationToken())
    {
        throw new NotImplementedException();
    }

    public Task<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult?> UnbookComputerForExamAsync(int eventId,
        CancellationToken cancellationToken = new CancellationToken())
    {
        throw new NotImplementedException();
    }

    public Task<GenericRestResponseDTOTALSpecialNeedTerminObject?> GetMySpecialNeedsAsync(
        CancellationToken cancellationToken = new CancellationToken())
    {
        throw new NotImplementedException();
    }

    public Task<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult?> SaveSpecialNeedsAsync(int eventId,
        IEnumerable<int> specialNeedStudentIds, CancellationToken cancellationToken = new CancellationToken())
    {
        throw new NotImplementedException();
    }
}
