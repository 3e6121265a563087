/*
 * Shows demo labels built from translation keys, a live counter, a formatter that throws and
 * literal texts, with commands to bump the counter and switch language.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels
{
    public partial class DemoTranslationViewModel : ObservableObject
    {
        public LocalizedString WelcomeLabel { get; }
        /// <summary>
        /// The generated Counter setter also raises change notifications for both counter labels,
        /// so views re-read them after each increment.
        /// </summary>
        [ObservableProperty] [NotifyPropertyChangedFor(nameof(CounterLabel))] [NotifyPropertyChangedFor(nameof(FailingCounterLabel))]
        private int _counter;
        public LocalizedString CounterLabel { get; }
        public LocalizedString FailingCounterLabel { get; }
        public LocalizedString FromBackendLabel { get; }

        public DemoTranslationViewModel()
        {
            // Valid strings to be used in the demo, they are irrelevant and new ones are needed for a real feature

            const string swedishResource = "Jag skulle kunna vara en text från backend kl {0}";
            
            const string englishBackup = "I could have been sent from backend at {0} ";

            WelcomeLabel = I18N.Translate("Demo_Welcome");
            // The lambda reads Counter when it runs, not when it is built, so it formats the
            // current count.
            CounterLabel = I18N.Translate("Demo_Counter", text => string.Format(text, Counter));
            
            // Its formatter always throws, which exercises the failure path of a formatted label.
            FailingCounterLabel = I18N.Translate("Demo_Counter", _ => throw new Exception("Failing demo text format") );
            
            FromBackendLabel = I18N.Translate(swedishResource, englishBackup, 
                text => string.Format(text, DateTime.Now.ToShortTimeString()) );
        }

        [RelayCommand]
        public void IncreaseCounter()
        {
            Counter++;
        }

        [RelayCommand]
        public void ToggleLanguage()
        {
            LocalizationService.Current.ToggleLanguage();
        }
    }
}
