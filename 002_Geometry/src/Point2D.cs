namespace Geometry
{
    /// <summary>
    /// A point of the section plane. The older files read x/y, the newer ones X/Y; both name the
    /// same two coordinates.
    /// </summary>
    public class Point2D
    {
        public double x;
        public double y;

        public Point2D(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public double X { get { return x; } }
        public double Y { get { return y; } }
    }
}
