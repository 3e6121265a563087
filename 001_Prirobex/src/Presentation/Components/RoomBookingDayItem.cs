/*
 * Models one selectable day in a room booking list: RoomBookingDayItem holds the label, optional
 * subtitle, date and enabled flag. RoomBookingDayItemWrapper adds selection state and derives
 * background, stroke, text and icon colors from that state and the item's enabled flag. Setting
 * IsSelected raises change notifications so bound views refresh their colors.
 */
using Prirobex.I18n;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prirobex.Presentation.Components
{
    public class RoomBookingDayItem
    {
        public required LocalizedString Title { get; set; }
        public string? SubTitle { get; set; }
        public DateOnly Value { get; set; }
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// A title text "Mon" with subtitle "12" gives "Mon (12)"; a null subtitle gives just
        /// "Mon".
        /// </summary>
        public override string ToString() => $"{Title?.Text}{(SubTitle is null ? string.Empty : $" ({SubTitle})")}";
    }

    public class RoomBookingDayItemWrapper : INotifyPropertyChanged
    {
        private bool _isSelected = false;

        public Color BackgroundColor => _isSelected ? SelectedBackgroundColor : Colors.Transparent;
        public Color StrokeColor => _isSelected ? SelectedStrokeColor : Colors.Transparent;
        /// <summary>
        /// The disabled check comes first, so a disabled item that is selected still gets the
        /// disabled text color.
        /// </summary>
        public Color TextColor => !Item.IsEnabled
            ? DisabledTextColor
            : _isSelected ? SelectedTextColor : EnabledTextColor;
        /// <summary>
        /// Depends only on Item.IsEnabled, not on selection.
        /// </summary>
        public Color IconColor => Item.IsEnabled
            ? PrirobexColors.IconGrey
            : PrirobexColors.Grey100;

        public RoomBookingDayItem Item { get; }
        public LocalizedString DisabledDayLabel { get; set; } = I18N.Translate(string.Empty);
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // The three derived colors are announced after every assignment, even when
                // SetField finds the value unchanged and raises nothing for IsSelected.
                SetField(ref _isSelected, value);
                OnPropertyChanged(nameof(StrokeColor));
                OnPropertyChanged(nameof(BackgroundColor));
                OnPropertyChanged(nameof(TextColor));
            }
        }

        public RoomBookingDayItemWrapper(RoomBookingDayItem item)
        {
            Item = item;
        }

        private static Color DisabledTextColor => PrirobexColors.Grey100;
        private static Color EnabledTextColor => PrirobexColors.TextDefault;
        private static Color SelectedTextColor => PrirobexColors.Black;
        private static Color SelectedBackgroundColor => PrirobexColors.EvdevanBlue20;
        private static Color SelectedStrokeColor => PrirobexColors.EvdevanGrey180;

        public event PropertyChangedEventHandler? PropertyChanged;
        private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new(propertyName));
        }

        private bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            // Equal values return false with no event, so reassigning the same value raises
            // nothing.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }

}
