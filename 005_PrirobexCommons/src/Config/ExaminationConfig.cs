/*
 * Nullable URL settings for exam info, in Sv and En variants, plus a fallback template.
 */
namespace Prirobex.Commons.Config;

public class ExaminationConfig
{
    public static readonly string ConfigName = "Examination";

    public string? DigitalExamInfoUrlSv { get; set; }
    public string? DigitalExamInfoUrlEn { get; set; }
    public string? ExamFallbackMapsWebSiteUrlTemplate { get; set; }
}
