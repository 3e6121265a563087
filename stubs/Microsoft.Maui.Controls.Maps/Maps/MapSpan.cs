// Stand-in for Microsoft.Maui.Maps.MapSpan: the region a map shows, a centre and the degrees of
// latitude and longitude it spans. The spans are clamped to at least one metre and at most 90
// (latitude) or 180 (longitude) degrees. Two spans with the same values are equal.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Maps;

public sealed class MapSpan : IEquatable<MapSpan>
{
    // Degrees of latitude (and of longitude at the equator) in one metre.
    const double MinimumDegrees = 1 / 111_319.49;

    public MapSpan(Location center, double latitudeDegrees, double longitudeDegrees)
    {
        ArgumentNullException.ThrowIfNull(center);
        Center = center;
        LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, MinimumDegrees), 90.0);
        LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, MinimumDegrees), 180.0);
    }

    public Location Center { get; }

    public double LatitudeDegrees { get; }

    public double LongitudeDegrees { get; }

    public bool Equals(MapSpan? other) =>
        other is not null
        && Center.Latitude.Equals(other.Center.Latitude)
        && Center.Longitude.Equals(other.Center.Longitude)
        && LatitudeDegrees.Equals(other.LatitudeDegrees)
        && LongitudeDegrees.Equals(other.LongitudeDegrees);

    public override bool Equals(object? obj) => Equals(obj as MapSpan);

    public override int GetHashCode() => HashCode.Combine(Center.Latitude, Center.Longitude, LatitudeDegrees, LongitudeDegrees);

    public static bool operator ==(MapSpan? left, MapSpan? right) => left is null ? right is null : left.Equals(right);

    public static bool operator !=(MapSpan? left, MapSpan? right) => !(left == right);

    public override string ToString() =>
        FormattableString.Invariant($"{Center.Latitude:0.######},{Center.Longitude:0.######} ({LatitudeDegrees:0.######}° x {LongitudeDegrees:0.######}°)");
}
