/*
 * Static 2D geometry helpers with no shared state: linear interpolation along a line through two
 * points, a parametric test of whether two Segment values cross, and rotation of a Point2D about a
 * centre. Interpolate throws InvalidGeometryException when both points share the same first
 * coordinate; the other two methods read point components only through TagNameAccessor and
 * TagValueAccessor.
 */
using System.Windows.Forms;

namespace Geometry
{
    /// <summary>
    /// Raised by Interpolate when x1 equals x2, where the slope would divide by zero.
    /// </summary>
    public class InvalidGeometryException : System.Exception
    {
        public InvalidGeometryException(string message) : base(message) { }
    }

    public class LineGeometry
    {
        public LineGeometry()
        {
        }

        public static double Interpolate(double x1, double y1, double x2, double y2, double x)
        {
            if (x1 == x2)
            {
                throw new InvalidGeometryException(ResourceStrings.GetString(2529));
            }
            // Slope times the offset from x1, plus y1; an x outside x1..x2 extrapolates rather
            // than failing. Example: (0,0), (2,4) and x=1 give 4*1/2+0 = 2.
            return (y2 - y1) * (x - x1) / (x2 - x1) + y1;
        }

        //Check whether two lines are crossing.
        public static bool SegmentsIntersect(Segment first, Segment second)
        {
            // e, g (first) and f, h (second) are each segment's direction, Coordinates minus
            // Origin per component.
            double e = TagNameAccessor.Invoke(Coordinates.Invoke(first)) - TagNameAccessor.Invoke(Origin.Invoke(first));
            double f = TagNameAccessor.Invoke(Coordinates.Invoke(second)) - TagNameAccessor.Invoke(Origin.Invoke(second));

            double g = TagValueAccessor.Invoke(Coordinates.Invoke(first)) - TagValueAccessor.Invoke(Origin.Invoke(first));
            double h = TagValueAccessor.Invoke(Coordinates.Invoke(second)) - TagValueAccessor.Invoke(Origin.Invoke(second));

            // i and j come from solving the 2x2 system by Cramer's rule; the shared denominator is
            // the cross product of the two directions, zero for parallel segments, which yields
            // infinity or NaN.
            double i = (-g * (TagNameAccessor.Invoke(Origin.Invoke(first)) - TagNameAccessor.Invoke(Origin.Invoke(second))) + e * (TagValueAccessor.Invoke(Origin.Invoke(first)) - TagValueAccessor.Invoke(Origin.Invoke(second)))) / (-f * g + e * h);
            double j = (f * (TagValueAccessor.Invoke(Origin.Invoke(first)) - TagValueAccessor.Invoke(Origin.Invoke(second))) - h * (TagNameAccessor.Invoke(Origin.Invoke(first)) - TagNameAccessor.Invoke(Origin.Invoke(second)))) / (-f * g + e * h);

            // Both parameters must lie within the ConstantTable bounds for the crossing result; a
            // NaN fails every comparison and reaches the final return.
            if (i >= ConstantTable.GetDouble(988))
            {
                if (i <= ConstantTable.GetDouble(996))
                {
                    if (j >= ConstantTable.GetDouble(1004))
                    {
                        if (j <= ConstantTable.GetDouble(1012))
                        {
                            return ConstantTable.GetInt32(1020) != 0;
                        }
                    }
                }
            }
            return ConstantTable.GetInt32(1024) != 0;
        }


        /// <summary>
        /// Rotates a point around a center point by the given angle
        /// </summary>
        /// <param name="point"></param>
        /// <param name="center"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Point2D RotatePoint(Point2D point, Point2D center, double angle)
        {
            //Rotating the point around the center
            double e = Cos.Evaluate(angle) * (TagNameAccessor.Invoke(point) - TagNameAccessor.Invoke(center)) - Sin.Evaluate(angle) * (TagValueAccessor.Invoke(point) - TagValueAccessor.Invoke(center)) + TagNameAccessor.Invoke(center);
            // With e above, the offset from center is multiplied by the matrix [cos −sin; sin cos]
            // and center is added back. Example: point (1,0), center (0,0), cos 0 and sin 1 give
            // (0,1).
            double f = Sin.Evaluate(angle) * (TagNameAccessor.Invoke(point) - TagNameAccessor.Invoke(center)) + Cos.Evaluate(angle) * (TagValueAccessor.Invoke(point) - TagValueAccessor.Invoke(center)) + TagValueAccessor.Invoke(center);

            Point2D g = new Point2D(e, f);
            return g;
        }
    }
}
