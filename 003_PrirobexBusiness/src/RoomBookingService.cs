/*
 * Passes room booking requests to the backend gateway and maps the responses into business models:
 * the user's bookings, a paged room search, room details, and booking or unbooking a room.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prirobex.Backend;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;

namespace Prirobex.Business
{
	public class RoomBookingService
	{
		private IRoomBookingGateway RoomBookingGateway { get; }
		private StudentRoomBookingMapper StudentRoomBookingMapper { get; }
		private StudentRoomDetailsMapper StudentRoomDetailsMapper { get; }

		public RoomBookingService(IRoomBookingGateway roomBookingGateway, StudentRoomBookingMapper studentRoomBookingMapper, StudentRoomDetailsMapper studentRoomDetailsMapper)
		{
			RoomBookingGateway = roomBookingGateway;
			StudentRoomBookingMapper = studentRoomBookingMapper;
			StudentRoomDetailsMapper = studentRoomDetailsMapper;
		}

		public async Task<List<StudentRoomBooking>> GetMyStudentRoomBookingsAsync()
		{
			var response = await RoomBookingGateway.GetMyRoomBookingsAsync();
			// A null mapping becomes an empty list, so callers never get null here.
			return StudentRoomBookingMapper.Map(response) ?? new List<StudentRoomBooking>();
		}

		public async Task<StudentRoomCollection> FindRoomsAsync(System.Collections.Generic.IList<string> campuses, System.Collections.Generic.IList<string> buildings, DateTime start, DateTime? end, DateTime? overrideDateTime, string[]? skipRoomsExtIds, int limit)
		{
			// Times are formatted without a time zone. With no end given the search covers one
			// hour, so a start of 14:00 gives an end of 15:00; the override time may stay null.
			var startTimeString = DateTimeMapper.MapWithoutTimeZone(start)!;
			var endTimeString = DateTimeMapper.MapWithoutTimeZone(end ?? start.AddHours(1))!;
			var overrideDateTimeString = DateTimeMapper.MapWithoutTimeZone(overrideDateTime);
			var response = await RoomBookingGateway.FindRoomsAsync(
				campuses: campuses, 
				buildings: buildings, 
				startDateTimeStr: startTimeString,
				endDateTimeStr: endTimeString,
				limit: limit,
				skipRoomsExtIds: skipRoomsExtIds,
				overrideDateTimeString: overrideDateTimeString);

			var rooms = StudentRoomMapper.Map(response.Results) ?? new List<StudentRoom>();
			var resultSet = response.Metadata.Resultset;
			// More results exist when this page ends before the total: offset 20, count 10 and
			// total 35 give 30 < 35, so HasMore is true; with a total of 30 it is false.
			var hasMore = resultSet.Offset + resultSet.Count < resultSet.TotalResultCount;

			return new StudentRoomCollection
			{
				Items = rooms,
				HasMore = hasMore
			};
		}

		public async Task<StudentRoomDetails?> GetRoomDetailsAsync(string roomExtId)
		{
			var response = await RoomBookingGateway.GetRoomAsync(roomExtId);
			return StudentRoomDetailsMapper.Map(response);
		}

		/// <summary>
		/// Start and end arrive already formatted as strings and are passed to the gateway
		/// unchanged.
		/// </summary>
		public async Task<StudentRoomBookingResult?> BookRoomAsync(string roomExtId, string startDateTimeStr, string endDateTimeStr)
		{
			var response = await RoomBookingGateway.BookRoomAsync(roomExtId, startDateTimeStr, endDateTimeStr);
			return StudentRoomBookingMapper.Map(response);
		}

		public async Task<StudentRoomUnbookingResult?> UnBookRoomAsync(string roomExtId, int? bookingId)
		{
			var response = await RoomBookingGateway.UnBookRoomAsync(roomExtId, bookingId);
			return StudentRoomBookingMapper.Map(response);
		}
	}
}
