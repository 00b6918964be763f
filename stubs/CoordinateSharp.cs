// Replacement for CoordinateSharp (not served): the members GIS_Toolbox calls; ProjNET does the math.
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace CoordinateSharp
{
    public class UniversalTransverseMercator
    {
        public UniversalTransverseMercator(string gridZone, double easting, double northing)
        {
            LongZone = int.Parse(gridZone[..^1]);
            LatZone = char.ToUpperInvariant(gridZone[^1]);
            (Easting, Northing) = (easting, northing);
        }

        public int LongZone { get; }
        public char LatZone { get; }
        public double Easting { get; }
        public double Northing { get; }

        public static Coordinate ConvertUTMtoLatLong(UniversalTransverseMercator utm)
        {
            CoordinateSystem grid = ProjectedCoordinateSystem.WGS84_UTM(utm.LongZone, utm.LatZone >= 'N');
            (double longitude, double latitude) = Transform(grid, GeographicCoordinateSystem.WGS84, utm.Easting, utm.Northing);
            return new Coordinate(latitude, longitude);
        }

        internal static (double, double) Transform(CoordinateSystem from, CoordinateSystem to, double x, double y) =>
            new CoordinateTransformationFactory().CreateFromCoordinateSystems(from, to).MathTransform.Transform(x, y);
    }

    public class Coordinate
    {
        /// <summary>
        /// Stays 0 until Lock_UTM_MGRS_Zone is called, and UTM uses it as it stands; the real
        /// Coordinate works out the natural zone from the longitude when none is locked.
        /// </summary>
        int utmZone;

        public Coordinate(double latitude, double longitude) => (Latitude, Longitude) = (latitude, longitude);

        public double Latitude { get; }
        public double Longitude { get; }

        public UniversalTransverseMercator UTM
        {
            get
            {
                CoordinateSystem grid = ProjectedCoordinateSystem.WGS84_UTM(utmZone, Latitude >= 0);
                (double easting, double northing) = UniversalTransverseMercator.Transform(GeographicCoordinateSystem.WGS84, grid, Longitude, Latitude);
                char band = "CDEFGHJKLMNPQRSTUVWX"[Math.Clamp((int)Math.Floor((Latitude + 80) / 8), 0, 19)];
                return new UniversalTransverseMercator($"{utmZone}{band}", easting, northing);
            }
        }

        public void Lock_UTM_MGRS_Zone(int zone) => utmZone = zone;
    }
}
