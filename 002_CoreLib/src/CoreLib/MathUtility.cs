/*
 * Angle conversions, a tolerance test for whether a point lies on the line through two points, and
 * an arctangent mapped into the range 0 to 2π.
 */
using System;
using System.Drawing;

namespace CoreLib
{
    public static class MathUtility
    {
        public static double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;
        }
        public static double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }
        public static bool IsPointOnLine(PointF pt1, PointF pt2, PointF pt, double delta = 1)
        {
            // When the two x values are within delta, only x is tested; this also avoids dividing
            // by a run close to zero.
            if(Math.Abs(pt1.X - pt2.X) < delta)
            {
                return Math.Abs(pt.X - pt1.X) < delta;
            }
            double slope = (pt2.Y - pt1.Y) / (pt2.X - pt1.X);
            double intercept = pt1.Y - slope * pt1.X;
            return Math.Abs(pt.Y - (slope * pt.X + intercept)) < delta;
        }
        public static double Atan3(double y, double x)
        {
            double angle = Math.Atan2(y, x);
            // Example: Atan3(-1, 0) gives 3π/2 instead of -π/2.
            if(angle < 0)
            {
                return angle + 2.0 * Math.PI;
            }
            return angle;
        }
    }
}
