/*
 * Converts between Rhino's 2D and 3D points: going to 2D drops Z and going back sets Z to 0, so a
 * round trip loses height.
 */
using Rhino.Geometry;

namespace GH_GeneralClassLibrary.Utils
{
    public static class PointExtensions
    {
        public static Point2d ToPoint2d(this Point3d point)
        {
            return new Point2d(point.X, point.Y);
        }

        public static Point3d ToPoint3d(this Point2d point)
        {
            return new Point3d(point.X, point.Y, 0);
        }
    }
}
