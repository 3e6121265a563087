/*
 * Turns schedule and campus codes into LocalizedString values: each known code maps to a resource
 * key, and any other code is shown unchanged in both languages through FromSingleString. Matching
 * is exact and case-sensitive, so "valla" does not match "Valla".
 */
namespace Prirobex.I18n;

public static class I18NCodeMapper
{
    public static LocalizedString MapScheduleTeachingForm(string code) => code switch {
        "NML" => I18N.Translate("Schedule_CourseInformation_TeachingForm_NML"),
        "DST" => I18N.Translate("Schedule_CourseInformation_TeachingForm_DST"),
        "ITD" => I18N.Translate("Schedule_CourseInformation_TeachingForm_ITD"),
        _ => I18N.FromSingleString(code)
    };

    /// <summary>
    /// The code "KVÄ" maps to a key spelled with KVA; an unknown code such as "X" yields the text
    /// "X" in either language.
    /// </summary>
    public static LocalizedString MapScheduleCourseCourseTime(string code) => code switch
    {
        "DAG" => I18N.Translate("Schedule_CourseInformation_CourseTime_DAG"),
        "KVÄ" => I18N.Translate("Schedule_CourseInformation_CourseTime_KVA"),
        "BLA" => I18N.Translate("Schedule_CourseInformation_CourseTime_BLA"),
        "EFT" => I18N.Translate("Schedule_CourseInformation_CourseTime_EFT"),
        "VSL" => I18N.Translate("Schedule_CourseInformation_CourseTime_VSL"),
        _ => I18N.FromSingleString(code)
    };

    public static LocalizedString MapCampus(string code) => code switch
    {
        "Valla" => I18N.Translate("Common_CampusVallaLong"),
        "US" => I18N.Translate("Common_CampusUSLong"),
        "Norrkoping" => I18N.Translate("Common_CampusNorrkopingLong"),
        "Malmsten" => I18N.Translate("Common_CampusMalmstenLong"),
        "Vadstena" => I18N.Translate("Common_CampusVadstenaLong"),
        _ => I18N.FromSingleString(code)
    };
}
