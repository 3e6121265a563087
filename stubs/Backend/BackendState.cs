// Part of the backend stand-in (see Program.cs): its in-memory state, seeded from data.json, and the codes and
// tokens its sign-in part has issued.
using System.Security.Cryptography;

namespace Prirobex.Stubs.Backend;

internal class BackendState
{
    private static readonly TimeSpan CodeLifetime = TimeSpan.FromMinutes(5);
    public static readonly TimeSpan AccessTokenLifetime = TimeSpan.FromHours(1);

    private readonly Dictionary<string, (StudentState Student, string ClientId, string RedirectUri, DateTime Expires)> _codes = new();
    private readonly Dictionary<string, (StudentState Student, DateTime Expires)> _accessTokens = new();
    private readonly Dictionary<string, (StudentState Student, bool Revoked)> _userTokens = new();
    private readonly Dictionary<string, (string UserToken, DateTime Expires)> _logonTokens = new();
    private int _nextBookingId = 1;

    /// <summary>
    /// Every route takes this lock while it reads or changes the state.
    /// </summary>
    public object Sync { get; } = new();
    public BackendData Data { get; }
    public DateTime StartDay { get; }
    public TimeSpan LogonTokenLifetime { get; }
    public List<StudentState> Students { get; }
    public List<RoomBooking> RoomBookings { get; } = new();
    public List<ScheduleEventItem> Events { get; } = new();

    public BackendState(BackendData data, DateTime startDay, TimeSpan logonTokenLifetime)
    {
        Data = data;
        StartDay = startDay.Date;
        LogonTokenLifetime = logonTokenLifetime;
        Students = data.Students.Select(s => new StudentState(s, Day(-3))).ToList();
        foreach (var booking in data.OtherRoomBookings)
        {
            var day = Day(booking.Day);
            AddRoomBooking(booking.RoomExtId, day + booking.Start, day + booking.End, null);
        }

        for (var i = 0; i < data.Schedule.Events.Count; i++)
        {
            var item = data.Schedule.Events[i];
            foreach (var d in item.Days)
            {
                var day = Day(d);
                Events.Add(new ScheduleEventItem($"{i + 1}-{day:yyyyMMdd}", item, day + item.Start, day + item.End));
            }
        }

        Events.Sort((a, b) => a.Start.CompareTo(b.Start));
    }

    /// <summary>
    /// The date that lies the given number of working days from the start day (day 0 is the start day, or
    /// the Monday after it when it is a weekend).
    /// </summary>
    public DateTime Day(int workingDays)
    {
        var day = StartDay;
        while (IsWeekend(day))
        {
            day = day.AddDays(1);
        }

        var step = workingDays < 0 ? -1 : 1;
        for (var i = 0; i != workingDays; i += step)
        {
            do
            {
                day = day.AddDays(step);
            }
            while (IsWeekend(day));
        }

        return day;
    }

    public static bool IsWeekend(DateTime day) => day.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday;

    public RoomBooking AddRoomBooking(string roomExtId, DateTime start, DateTime end, StudentState? student)
    {
        var booking = new RoomBooking(_nextBookingId++, roomExtId, start, end, student);
        RoomBookings.Add(booking);
        return booking;
    }

    public StudentState? StudentForOverrideLin(string? lin)
    {
        return string.IsNullOrEmpty(lin) ? null : Students.FirstOrDefault(s => string.Equals(s.Data.Lin, lin, StringComparison.OrdinalIgnoreCase));
    }

    public StudentState? StudentForScheduleKey(string key)
    {
        lock (Sync)
        {
            return Students.FirstOrDefault(s => s.ScheduleUrlKey != null && s.ScheduleUrlKey == key);
        }
    }

    private static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();

    /// <summary>
    /// ADFS approves at once: the code stands for the first student of the data.
    /// </summary>
    public string IssueCode(string clientId, string redirectUri)
    {
        lock (Sync)
        {
            var code = NewToken();
            _codes[code] = (Students[0], clientId, redirectUri, DateTime.UtcNow + CodeLifetime);
            return code;
        }
    }

    /// <summary>
    /// A code is good once, for the client and redirect address it was issued to, within its lifetime.
    /// </summary>
    public string? RedeemCode(string? code, string? clientId, string? redirectUri)
    {
        lock (Sync)
        {
            if (code == null || !_codes.Remove(code, out var issued) || issued.Expires < DateTime.UtcNow ||
                issued.ClientId != clientId || (redirectUri != null && issued.RedirectUri != redirectUri))
            {
                return null;
            }

            var accessToken = NewToken();
            _accessTokens[accessToken] = (issued.Student, DateTime.UtcNow + AccessTokenLifetime);
            return accessToken;
        }
    }

    public string? IssueUserToken(string? accessToken)
    {
        lock (Sync)
        {
            if (accessToken == null || !_accessTokens.TryGetValue(accessToken, out var issued) || issued.Expires < DateTime.UtcNow)
            {
                return null;
            }

            var userToken = NewToken();
            _userTokens[userToken] = (issued.Student, false);
            return userToken;
        }
    }

    public string? IssueLogonToken(string? userToken)
    {
        lock (Sync)
        {
            if (userToken == null || !_userTokens.TryGetValue(userToken, out var issued) || issued.Revoked)
            {
                return null;
            }

            var logonToken = NewToken();
            _logonTokens[logonToken] = (userToken, DateTime.UtcNow + LogonTokenLifetime);
            return logonToken;
        }
    }

    /// <summary>
    /// A revoked user token gives no more logon tokens, and those it gave stop working.
    /// </summary>
    public bool Revoke(string? userToken)
    {
        lock (Sync)
        {
            if (userToken == null || !_userTokens.TryGetValue(userToken, out var issued))
            {
                return false;
            }

            _userTokens[userToken] = (issued.Student, true);
            foreach (var logonToken in _logonTokens.Where(t => t.Value.UserToken == userToken).Select(t => t.Key).ToList())
            {
                _logonTokens.Remove(logonToken);
            }

            return true;
        }
    }

    public StudentState? StudentForLogonToken(string? logonToken)
    {
        lock (Sync)
        {
            if (logonToken == null || !_logonTokens.TryGetValue(logonToken, out var issued) || issued.Expires < DateTime.UtcNow)
            {
                return null;
            }

            return _userTokens[issued.UserToken].Student;
        }
    }
}

/// <summary>
/// What one student has done: exam registrations, computer requests, saved special needs, schedule criteria.
/// </summary>
internal class StudentState
{
    public StudentData Data { get; }
    public Dictionary<int, DateTime> ExamBookings { get; } = new();
    public Dictionary<int, string> PreBookings { get; } = new();
    public HashSet<int> ComputerRequests { get; } = new();
    public Dictionary<int, List<int>> SavedSpecialNeeds { get; } = new();
    public List<CriterionData> Criteria { get; set; }
    public string? ScheduleUrlKey { get; set; }

    public StudentState(StudentData data, DateTime seededBookingDay)
    {
        Data = data;
        foreach (var eventId in data.ExamBookings)
        {
            ExamBookings[eventId] = seededBookingDay.AddHours(10);
        }

        Criteria = data.SavedCriteria.ToList();
        ScheduleUrlKey = Criteria.Any() ? Guid.NewGuid().ToString("N") : null;
    }
}

/// <summary>
/// A booked room; Student is null for bookings made by others.
/// </summary>
internal record RoomBooking(int Id, string RoomExtId, DateTime Start, DateTime End, StudentState? Student);

internal record ScheduleEventItem(string Id, EventData Data, DateTime Start, DateTime End);
