/*
 * Persists user settings in MAUI Preferences, one key per setting. Strings and ints are stored
 * directly. Arrays are joined into one string with ';', course colours become 'code=colour'
 * entries inside such an array, and dates pass through DateTimeMapper both ways. Reads undo the
 * same encoding, so the getters and setters for each setting must stay in step.
 */
using Prirobex.Business.Mappers;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Data;

public class PreferenceService : IPreferenceService
{
    /// <summary>
    /// These strings are the stored keys; renaming one leaves existing values behind under the old
    /// name.
    /// </summary>
    private struct PreferenceKeys
    {
        public const string Language = "PriroBexCulture";
        public const string RoomBookingFilterCampus = "PriroBexRoomBookingFilterCampus";
        public const string RoomBookingFilterBuildings = "PriroBexRoomBookingFilterBuildings";
        public const string RoomBookingHideCampusUsDisclaimerUntil = "PriroBexRoomBookingHideCampusUsDisclaimerUntil";
        public const string ScheduleCourseColors = "PriroBexScheduleCourseColors";
        public const string EvdevanMapsCampusId = "PriroBexEvdevanMapsCampusId";
        public const string CampusBusCampusId = "PriroBexCampusBusCampusId";
    }

    /// <summary>
    /// Splits one course colour entry into course code and colour name, as in "X=Y".
    /// </summary>
    private const string CourseColorSeparator = "=";
    /// <summary>
    /// Joins array entries into the single string Preferences holds, so ["A","B"] is stored as
    /// "A;B".
    /// </summary>
    private const string ArraySeparator = ";";

    public string GetLanguage(string defaultValue) =>
        GetString(PreferenceKeys.Language, defaultValue);

    public void SetLanguage(string value) =>
        SetString(PreferenceKeys.Language, value);

    public string? GetRoomBookingCampus() =>
        GetNullableString(PreferenceKeys.RoomBookingFilterCampus, null);

    public void SetRoomBookingCampus(string? value) =>
        SetString(PreferenceKeys.RoomBookingFilterCampus, value);

    public string[] GetRoomBookingBuildings() =>
        GetStringArray(PreferenceKeys.RoomBookingFilterBuildings);

    public void SetRoomBookingBuildings(string[]? value) =>
        SetStringArray(PreferenceKeys.RoomBookingFilterBuildings, value);

    public DateTime? GetRoomBookingHideCampusUsDisclaimerUntil() =>
        GetNullableDateTime(PreferenceKeys.RoomBookingHideCampusUsDisclaimerUntil, null);

    public void SetRoomBookingHideCampusUsDisclaimerUntil(DateTime? value) =>
        SetDateTime(PreferenceKeys.RoomBookingHideCampusUsDisclaimerUntil, value);

    public ScheduleCourseColorPair?[] GetScheduleCourseColors() =>
        GetStringArray(PreferenceKeys.ScheduleCourseColors)
            .Select(x =>
            {
                var split = x.Split(CourseColorSeparator);
                // An entry is kept only if it splits into exactly two parts; "X=Y=Z" gives three
                // parts and is dropped.
                if (split.Length == 2)
                {
                    var courseCode = split[0];
                    var colorName = split[1];

                    // The colour is resolved by name, so a stored name with no match in
                    // ScheduleColor.AllColors drops that entry.
                    var color = ScheduleColor.AllColors.FirstOrDefault(c => c.Name == colorName);
                    if (color != null)
                    {
                        return new ScheduleCourseColorPair(courseCode, color);
                    }
                }

                return null;
            })
            .OfType<ScheduleCourseColorPair>() // Filter nulls
            .ToArray();

    public void SetScheduleCourseColors(ScheduleCourseColorPair[]? value)
    {
        // Each pair becomes "code=colourName"; a code or name containing '=' or ';' would not
        // split back into the same pair on read.
        var convertedValue = value?.Select(x => $"{x.CourseCode}{CourseColorSeparator}{x.Color.Name}")
            .ToArray();
        SetStringArray(PreferenceKeys.ScheduleCourseColors, convertedValue);
    }

    public string? GetEvdevanMapsCampusId() =>
        GetNullableString(PreferenceKeys.EvdevanMapsCampusId, null);

    public void SetEvdevanMapsCampusId(string? value) =>
        SetString(PreferenceKeys.EvdevanMapsCampusId, value);

    /// <summary>
    /// An unset value reads back as -1, not null, because GetInt always returns an int.
    /// </summary>
    public int? GetCampusBusCampusId() =>
        GetInt(PreferenceKeys.CampusBusCampusId, -1);

    public void SetCampusBusCampusId(int value) =>
        SetInt(PreferenceKeys.CampusBusCampusId, value);

    private static void SetString(string key, string? value) => Preferences.Set(key, value);

    private static string? GetNullableString(string key, string? defaultValue) =>
        Preferences.Get(key, defaultValue);

    private static string GetString(string key, string defaultValue) =>
        Preferences.Get(key, defaultValue);

    private static void SetInt(string key, int value) => Preferences.Set(key, value);

    private static int GetInt(string key, int defaultValue) => Preferences.Get(key, defaultValue);

    private static void SetStringArray(string key, string[]? values)
    {
        // Null and empty arrays are both written as null, and GetStringArray returns an empty
        // array for either.
        var joined = values != null && values.Any() ? string.Join(ArraySeparator, values) : null;
        Preferences.Set(key, joined);
    }

    private static string[] GetStringArray(string key)
    {
        // An unset or empty value reads back as an empty array.
        var value = Preferences.Get(key, "");
        if (string.IsNullOrEmpty(value))
        {
            return Array.Empty<string>();
        }

        // Split keeps empty entries, so a stored "A;;B" yields three items, the middle one empty.
        return value.Split(ArraySeparator);
    }

    private static DateTime? GetNullableDateTime(string key, DateTime? defaultValue)
    {
        // The default is turned into a string so the string overload of Preferences can be used,
        // then the stored or default string is mapped back with the same mapper.
        var defaultString = DateTimeMapper.MapUtc(defaultValue);
        var result = Preferences.Get(key, defaultString);
        return DateTimeMapper.MapUtc(result);
    }

    private static void SetDateTime(string key, DateTime? value)
    {
        var dateTimeString = DateTimeMapper.MapUtc(value);
        Preferences.Set(key, dateTimeString);
    }
}
