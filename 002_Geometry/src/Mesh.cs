/*
 * Defines a boundary segment that refuses to join a point to itself, and a parcel record holding
 * an identifier, an area and a coordinate pair. Shift and Translate produce a moved copy of a
 * parcel, and the accessor methods expose its y coordinate and area under other names.
 */
using System;

namespace Geometry
{
    internal class AssemblyInfoAttribute : Attribute { public AssemblyInfoAttribute(String str) { } }

    /** segment of boundary line **/
    public class Segment
    {
        /// <summary>
        /// Both endpoints are set only in the constructor, so a Segment never changes after it is
        /// created.
        /// </summary>
        public Point2D start { get; private set; }
        public Point2D end { get; private set; }


        /// <summary>
        /// Points count as equal only when x and y both match exactly, so points that differ only
        /// by rounding still form a segment; an equal pair throws HullException with a message read
        /// from StringResource.
        /// </summary>
        public Segment(Point2D _start, Point2D _end)
        {
            if (_start.x != _end.x || _start.y != _end.y)
            {
                this.start = _start;
                this.end = _end;
                return;
            }
            throw new HullException(StringResource.ReadString(1));
        }
    }

    /** Parcel **/
    public class Parcel
    {
        public double area { get; private set; }
        public double xcoord { get; private set; }
        public double ycoord { get; private set; }
        public string ID { get; private set; }

        public Parcel(string _ID, double _area, double _xcoord, double _ycoord)
        {
            this.ID = _ID;
            this.area = _area;
            this.xcoord = _xcoord;
            this.ycoord = _ycoord;
        }

        /// <summary>
        /// ID and area are copied unchanged and only the position is replaced by the result of
        /// VertexTransformer.Move, so the original parcel is left as it was.
        /// </summary>
        public Parcel Shift(Point2D cursor, double Afabs)
        {
            Point2D parent3 = new Point2D(this.xcoord, this.ycoord);
            Point2D child3 = VertexTransformer.Move(parent3, cursor, Afabs);
            Parcel child = new Parcel(this.ID, this.area, child3.x, child3.y);
            return child;
        }

        // BondYieldSolver reads a bar through these (it names Parcel Benchmark).
        public double GetSensitivity() { return ycoord; }
        public double GetWeight() { return area; }
        public Parcel Translate(Point2D cursor, double angle) { return Shift(cursor, angle); }
    }
}
