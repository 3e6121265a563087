/*
 * Typed get and set pairs for persisted user settings: language, room booking campus and
 * buildings, the date until which a campus disclaimer is hidden, course colours, map campus and
 * bus campus.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Data;

public interface IPreferenceService
{
    string GetLanguage(string defaultValue);
    void SetLanguage(string value);
    string? GetRoomBookingCampus();
    void SetRoomBookingCampus(string? value);
    string[] GetRoomBookingBuildings();
    void SetRoomBookingBuildings(string[]? value);
    DateTime? GetRoomBookingHideCampusUsDisclaimerUntil();
    void SetRoomBookingHideCampusUsDisclaimerUntil(DateTime? value);
    /// <summary>
    /// Elements are declared nullable, but PreferenceService filters out nulls before it returns.
    /// </summary>
    ScheduleCourseColorPair?[] GetScheduleCourseColors();
    void SetScheduleCourseColors(ScheduleCourseColorPair[]? value);
    string? GetEvdevanMapsCampusId();
    void SetEvdevanMapsCampusId(string? value);
    int? GetCampusBusCampusId();
    void SetCampusBusCampusId(int value);
}
