/*
 * Provides text that subclasses look up per language, with an optional formatting step applied on
 * every read. The constructor subscribes to the localization service's culture-change event, and
 * each change raises PropertyChanged for Text so bindings read it again. If the formatter throws,
 * the exception is reported and the unformatted text is returned.
 */
using System;
using System.ComponentModel;
using Prirobex.Commons;
using Prirobex.Util;

namespace Prirobex.I18n
{
    public abstract class LocalizedString : INotifyPropertyChanged
    {
        protected readonly ILocalizationService LocalizationService;
        private readonly Func<string, string>  _formatFunc;

        [Obsolete("Use .Text property explicitly instead (Bindable property)")]
        public static implicit operator string(LocalizedString d) => d.Text;
        public string Text => Format(GetText());
        public string Sv => Format(GetText(Language.Swedish));
        public string En => Format(GetText(Language.English));

        protected abstract string GetText();

        protected abstract string GetText(Language language);
        protected abstract string GetReportKey();

        public event PropertyChangedEventHandler? PropertyChanged;

        protected LocalizedString(ILocalizationService localizationService, Func<string, string>? formatFunc)
        {
            // A null formatFunc is allowed, and Format then returns the looked-up text unchanged.
            _formatFunc = formatFunc;
            LocalizationService = localizationService;
            LocalizationService.CultureChanged += OnCultureChanged;
        }

        /// <summary>
        /// Only Text is announced, because Sv and En pass a fixed language to GetText.
        /// </summary>
        private void OnCultureChanged(object sender, EventArgs e) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));

        private string Format(string text)
        {
            if (_formatFunc == null)
                return text;
            try
            {
                return _formatFunc(text);
            }
            catch(Exception e)
            {
                // GetReportKey is called only here, to tag the report with the resource key.
                ReportUtil.ReportException(e, ReportUtil.CreateProperties(nameof(LocalizedString),
                    ("ResourceKey", GetReportKey()),
                    ("Text", text)));
                return text;
            }
        }
    }
}
