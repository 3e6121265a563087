/*
 * Implements the room booking gateway with fixed data. Room searches return nine rooms in one
 * building, with free slots placed relative to the current hour read from the injected clock.
 * Listing bookings returns an empty list, and fetching, booking or unbooking a room throws
 * NotSupportedException. Search filters, limit and skip list are ignored.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Commons;

namespace Prirobex.Backend.Mock;

public class MockRoomBookingGateway : IRoomBookingGateway
{
  private readonly IClock _clock;

  public MockRoomBookingGateway(IClock clock)
  {
    _clock = clock;
  }

  public async Task<IList<StudentRoomBookingDTO>> GetMyRoomBookingsAsync(CancellationToken cancellationToken = default)
  {
    return await Task.FromResult(new List<StudentRoomBookingDTO>());
  }

  public async Task<GenericRestResponseDTOStudentRoomDTOFindRoomsResult> FindRoomsAsync(IList<string> campuses, IList<string> buildings, string startDateTimeStr,
    string endDateTimeStr, int limit = 10, string[] skipRoomsExtIds = null, CancellationToken cancellationToken = default, string overrideDateTimeString = null)
  {
    // The items are rebuilt on each search, so slot times follow the clock at call time, and the
    // metadata counts come from the list (9).
    var allMockItems = await GetAllMockItems();
    return new GenericRestResponseDTOStudentRoomDTOFindRoomsResult
    {
      Results = allMockItems,
      Metadata = new GenericRestResponseDTOMetadataFindRoomsResult
      {
        Resultset = new GenericRestResponseDTOMetadataResultset
        {
          Count = allMockItems.Count,
          Limit = 20,
          Offset = 0,
          TotalResultCount = allMockItems.Count,
        },
        CustomResult = new FindRoomsResult
        {
          FindRoomsResultCode = new FindRoomsResultCode("Success"),
        }
      }
    };
  }
  
  private async Task<List<StudentRoomDTO>> GetAllMockItems()
  {
    // Waits 100 ms before building the list, so the call never completes synchronously.
    await Task.Delay(100);
    // The second argument is the hour offset, and the optional third is the slot count (default
    // 2). Two rooms start now, one starts in 3 hours, three start in 5, and three start in 7 with
    // five slots each.
    var items = new List<StudentRoomDTO>
    {
      Create("SH401",0),
      Create("SH504",0),
      Create("SH402",3),
      Create("SH404",5),
      Create("SH505",5),
      Create("SH506",5),
      Create("SH405",7,5),
      Create("SH604",7,5),
      Create("SH605",7,5),
    };
    return items;
  }

  private StudentRoomDTO Create(string roomName, int timeOffset, int length = 2)
  {
    var now = _clock.Now;
    // Truncates now to the hour and adds timeOffset. Slot i runs from start plus i hours and 15
    // minutes to start plus i+1 hours. At 14:40 with offset 3 and length 2, the slots are
    // 18:15–19:00 and 19:15–20:00, formatted without a zone.
    var start = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0).AddHours(timeOffset);
    return new StudentRoomDTO
    {
      ExtId = "room_" + roomName,
      Name = roomName,
      Building = "Studenthuset",
      Campus = "Valla",
      Size = "8",
      Availabilities = Enumerable.Range(1,length).Select(i=>new TimespanDTO
      {
        StartDateTimeString = start.AddHours(i).AddMinutes(15).ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss"),
        EndDateTimeString = start.AddHours(i+1).ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss"),
        Available = true,
        DaysToStartDate = 0
      }).ToList(),
    };
  }

  public Task<StudentRoomDTO> GetRoomAsync(string roomExtId, CancellationToken cancellationToken = default)
  {
    throw new NotSupportedException();
  }

  public Task<GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult> BookRoomAsync(string roomExtId, string startDateTimeStr, string endDateTimeStr,
    CancellationToken cancellationToken = default)
  {
    throw new NotSupportedException();
  }

  public Task<GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult> UnBookRoomAsync(string roomExtId, int? bookingId, CancellationToken cancellationToken = default)
  {
    throw new NotSupportedException();
  }
}
