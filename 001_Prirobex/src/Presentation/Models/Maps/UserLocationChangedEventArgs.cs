/*
 * Event data holding a latitude and longitude pair, both set once in the constructor and read-only
 * afterwards.
 */
using System;

namespace Prirobex.Presentation.Models.Maps
{
    public class UserLocationChangedEventArgs : EventArgs
    {
        public UserLocationChangedEventArgs(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }
}
