/*
 * Exposes test-time overrides of the current date and time for debug tooling. It is backed by the
 * shared MockClock.Current instance when one exists, and by the injected clock otherwise. Setting
 * OverrideDate or OverrideTime writes into the mock clock and then raises PropertyChanged for the
 * dependent properties, so bound views refresh together.
 */
using Prirobex.Backend.Mock;
using Prirobex.Commons;
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prirobex.Mock
{
    public class TestingService : ITestingService, IBackendTestingService, INotifyPropertyChanged
    {
        public static TestingService? Current { get; set; }

        public Prirobex.Mock.TestIdentity? TestIdentity { get; set; }

        public event PropertyChangedEventHandler? PropertyChanged;

        private readonly IClock _clock;

        public TestingService(IClock clock)
        {
            _clock = clock;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises no event when the value is unchanged, as judged by the default
        /// equality comparer for T.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {

            if (EqualityComparer<T>.Default.Equals(field, value)) return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public bool ShowDebugMenus => true;

        public string? OverrideDateString => OverrideDateTimeNow?.ToString("yyyyMMdd");

        public DateTime? OverrideDateTimeNow => _clock.Now;

        public string? OverrideLin => TestIdentity?.NorEduPersonLin;

        private MockClock? MockClock => Prirobex.Mock.MockClock.Current;

        public DateTime? OverrideDate
        {
            // Reads prefer the mock's day at midnight; with no mock clock, or no mock day set, the
            // injected clock's day is used.
            get => MockClock?.MockToday?.ToDateTime(TimeOnly.MinValue) ??
                   _clock.Today;

            set
            {
                if (MockClock != null)
                {
                    // A null value clears the mock day, while a non-null value keeps only its date
                    // part; the notifications below are raised even when no mock clock exists.
                    MockClock.MockToday = value == null ? (DateOnly?)null : DateOnly.FromDateTime(value.Value);
                }

                OnPropertyChanged(nameof(OverrideDate));
                OnPropertyChanged(nameof(OverrideTime));
                OnPropertyChanged(nameof(OverrideDateTimeNow));
                OnPropertyChanged(nameof(OverrideDateString));
            }
        }

        public TimeSpan? OverrideTime
        {
            get => MockClock?.MockNow?.TimeOfDay ??
                   _clock.Now.TimeOfDay;

            set
            {
                if (MockClock != null)
                {
                    
                    // The new mock instant joins the current effective date with the given time of
                    // day, so setting 14:30 yields 14:30 on whatever OverrideDate returns, and
                    // null clears it; unlike the date setter, nothing is raised when no mock clock
                    // exists.
                    MockClock.MockNow  = (value == null)
                        ? null
                        :  DateOnly.FromDateTime(OverrideDate ?? _clock.Today).ToDateTime(TimeOnly.FromTimeSpan(value.Value));

                    OnPropertyChanged(nameof(OverrideTime));
                    OnPropertyChanged(nameof(OverrideDateTimeNow));
                    OnPropertyChanged(nameof(OverrideDateString));
                }
            }
        }
    }
}
