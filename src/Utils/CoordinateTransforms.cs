/*
 * Re-expresses a UTM easting/northing in another UTM zone with CoordinateSharp by passing through
 * latitude/longitude; the 3D overload converts the XY part and carries the original Z over
 * unchanged.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino.DocObjects;
using CoordinateSharp;
using GH_GeneralClassLibrary.Utils;

namespace GIS_companion.Utils
{
    static class CoordinateTransforms
    {
        public static Point2d transform_UTM_To_UTM(Point2d inputPoint,string UtmZoneIN, string UtmZoneOUT )
        {
            UniversalTransverseMercator originUTM = new UniversalTransverseMercator(UtmZoneIN, inputPoint.X, inputPoint.Y);
            // Built only to parse the target zone string; its easting and northing are never read.
            UniversalTransverseMercator destUTM = new UniversalTransverseMercator(UtmZoneOUT, inputPoint.X, inputPoint.Y);

            Coordinate coord = UniversalTransverseMercator.ConvertUTMtoLatLong(originUTM);
            // Locking makes coord.UTM report values in the target longitude zone instead of the
            // zone the position naturally falls in.
            coord.Lock_UTM_MGRS_Zone(destUTM.LongZone);

            return new Point2d(coord.UTM.Easting, coord.UTM.Northing);
        }

        public static Point3d transform_UTM_To_UTM(Point3d inputPoint, string UtmZoneIN, string UtmZoneOUT)
        {
            Point3d ptOut = transform_UTM_To_UTM(inputPoint.ToPoint2d(), UtmZoneIN, UtmZoneOUT).ToPoint3d();
            ptOut.Z = inputPoint.Z;
            return ptOut;
        }
    }
}
