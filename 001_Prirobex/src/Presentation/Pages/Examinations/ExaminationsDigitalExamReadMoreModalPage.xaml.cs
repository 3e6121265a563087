/*
 * Lets a modal page open a digital-exam information link from configuration, passing diagnostics
 * properties built from that URL to LauncherService.OpenUrlAsync; the page's bound command starts
 * this.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.Commons.Config;
using Prirobex.I18n;
using Prirobex.Presentation.Services;
using Prirobex.Util;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Prirobex.Presentation.Pages.Examinations;

public partial class ExaminationsDigitalExamReadMoreModalPage : ContentPageBase
{
    private readonly ExaminationConfig _examinationConfig;

    /// <summary>
    /// Each read builds a new AsyncRelayCommand around OpenReadMoreUrlAsync.
    /// </summary>
    public ICommand OpenReadMoreUrlCommand => new AsyncRelayCommand(OpenReadMoreUrlAsync);

    public ExaminationsDigitalExamReadMoreModalPage(ExaminationConfig examinationConfig)
    {
        _examinationConfig = examinationConfig;

        InitializeComponent();
    }

    public async Task OpenReadMoreUrlAsync()
    {
        // I18N.Translate chooses between the two configured URLs; its Text is the address opened.
        var url = I18N.Translate(_examinationConfig.DigitalExamInfoUrlSv, _examinationConfig.DigitalExamInfoUrlEn).Text;
        await LauncherService.OpenUrlAsync(url, GetDiagnosticsProperties(url));
    }

    private Dictionary<string, string> GetDiagnosticsProperties(string url)
    {
        // A null url is recorded as an empty string, so the property value is never null.
        return ReportUtil.CreateProperties("ExaminationsDigitalExamReadMore-OpenReadMoreUrlAsync", ("url", url ?? ""));
    }
}
