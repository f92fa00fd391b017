/*
 * Holds a mutable point with double X and Y; the parameterless constructor leaves both at zero.
 */
namespace DalbeTec
{
    public class MapPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public MapPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
        public MapPoint() { }
    }
}
