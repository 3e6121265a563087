/*
 * Value converter that turns a room or a room booking view model into a card header title and two
 * subtitle strings.
 */
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;
using System;
using Microsoft.Maui.Controls;
using Prirobex.I18n;

namespace Prirobex.Presentation.Tools
{
    /// <summary>
    /// Converter helper class that allow to format a CardHeaderView
    /// view with room rental data.
    /// </summary>
    public class RoomCardHeaderDataConverter : IValueConverter
    {
        /// <summary>
        /// Null or any other value type yields an empty CardHeaderData. For a room, each subtitle
        /// is empty when its source is null; otherwise a Size of 30 fills the translated text's {0}
        /// placeholder.
        /// </summary>
        public object Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            var defaultResult = new CardHeaderData();

            if (value is StudentRoomViewModel room)
            {
                return new CardHeaderData()
                {
                    Title = room.Name,
                    SubTitle = new string[]
                    {
                        room.Building ?? "",
                        room.Size != null ? I18N.Translate("RoomBooking_NumberOfSeats", text => string.Format(text, room.Size)).Text : ""
                    }
                };
            }

            // Booking subtitles are the date label's text and the time label, with empty strings
            // for nulls; the title, as for rooms, is not defaulted.
            if (value is StudentRoomBookingViewModel booking)
            {
                return new CardHeaderData()
                {
                    Title = booking.RoomName,
                    SubTitle = new string[]
                    {
                        booking.DateLabel?.Text ?? "",
                        booking.TimeLabel ?? ""
                    }
                };
            }

            return defaultResult;
        }

        /// <summary>
        /// One-way only: converting back always yields null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
