/*
 * Models a closed planar polygon and derives its area, centroid, second moment of area and
 * bounding box once, in the constructor, from the vertex list taken in order with the last vertex
 * joined back to the first. LoadAreaProperties gathers these through the static shoelace helpers
 * ComputeArea, ComputeCentroidX and ComputeCentroidY, and stores them in fields that two sets of
 * properties and accessor methods read. SliceAt cuts the polygon with a horizontal line through
 * GeometryUtil.BuildHull and combines the resulting pieces into one SectionProperties.
 * ApplyTransform builds a rotated copy, and the MarkClockwise and MarkCounterClockwise methods
 * reverse the shared vertex list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Geometry
{
    public class Polygon
    {
        #region Members
        private const int CONVERGENCE = 100000000;
        // basic properties
        private string _ID = null;
        private bool _isVoid = false;

        /// <summary>
        /// Holds the same list object the caller passed in, so MarkClockwise, MarkCounterClockwise
        /// and any outside change to that list act on the caller's list too.
        /// </summary>
        private List<Point2D> _vertex = null;

        // area properties
        private double _cy = 0d;
        private double _cx = 0d;
        private double _area = 0d;
        private double _moi = 0d;

        /// <summary>
        /// Copied from vertex.Count at construction and never refreshed, so vertices added to the
        /// list later are left out of the stored results.
        /// </summary>
        private int _numVertex = 0;

        private double _topCoord = 0d;
        private double _botCoord = 0d;
        private double _leftCoord = 0d;
        private double _rightCoord = 0d;

        private bool _clockwise;

        #endregion

        #region Constructors

        /// <summary>
        /// numVertex and vertex must both be set before LoadAreaProperties runs, because it reads
        /// both; an empty list throws there on vertex[0].
        /// </summary>
        public Polygon(List<Point2D> vertex, bool cond = false, string ID = null)
        {
            this.numVertex = vertex.Count;
            this.vertex = vertex;
            this.isVoid = cond;
            this.ID = ID;

            LoadAreaProperties();
        }

        /// <summary>
        /// Leaves every field at its default with no vertex list, so the derived values stay zero
        /// until a subclass sets them.
        /// </summary>
        public Polygon() { }

        #endregion

        #region Properties

        public string ID { get { return _ID; } protected set { _ID = value; } }
        public bool isVoid { get { return _isVoid; } protected set { _isVoid = value; } }
        public List<Point2D> vertex { get { return _vertex; } protected set { _vertex = value; } }

        public double CentroidY { get { return _cy; } protected set { _cy = value; } }
        public double CentroidX { get { return _cx; } protected set { _cx = value; } }
        public double area { get { return _area; } protected set { _area = value; } }
        public double moi { get { return _moi; } protected set { _moi = value; } }

        public int numVertex { get { return _numVertex; } protected set { _numVertex = value; } }

        public double topCoord { get { return _topCoord; } protected set { _topCoord = value; } }
        public double botCoord { get { return _botCoord; } protected set { _botCoord = value; } }
        public double leftCoord { get { return _leftCoord; } protected set { _leftCoord = value; } }
        public double rightCoord { get { return _rightCoord; } protected set { _rightCoord = value; } }

        public bool clockwise { get { return _clockwise; } protected set { _clockwise = value; } }

        // The names CurveSegment builds a circle with.
        public double X { get { return _cx; } protected set { _cx = value; } }
        public double Y { get { return _cy; } protected set { _cy = value; } }
        public List<Point2D> Points { get { return _vertex; } protected set { _vertex = value; } }
        public int SegmentCount { get { return _numVertex; } protected set { _numVertex = value; } }
        public bool IsHole { get { return _isVoid; } protected set { _isVoid = value; } }
        public string Name { get { return _ID; } protected set { _ID = value; } }
        public double Area { get { return _area; } protected set { _area = value; } }
        public double Inertia { get { return _moi; } protected set { _moi = value; } }
        public bool IsClosed { get; protected set; }
        public double MaxY { get { return _topCoord; } protected set { _topCoord = value; } }
        public double MinY { get { return _botCoord; } protected set { _botCoord = value; } }
        public double MaxX { get { return _rightCoord; } protected set { _rightCoord = value; } }
        public double MinX { get { return _leftCoord; } protected set { _leftCoord = value; } }

        #endregion

        #region Methods

        /// <summary>
        /// Gives the signed shoelace area, positive for counterclockwise order in a y-up frame; for
        /// (0,0),(1,0),(1,1),(0,1) the cross terms are 0, 1, 1 and 0 (the closing edge), so the
        /// result is 2 × 0.5 = 1.
        /// </summary>
        public static double ComputeArea(List<Point2D> v)
        {
            int listLen = v.Count - 1;
            double area = 0d;

            for (int i = 0; i < listLen; i += 1)
            {
                area += (v[i].x * v[i + 1].y) - (v[i + 1].x * v[i].y);
            }

            area += (v[listLen].x * v[0].y) - (v[0].x * v[listLen].y);

            return area * 0.5d;
        }

        /// <summary>
        /// Weights each edge's cross product by the sum of its x values and divides by six times
        /// the signed area, so the orientation cancels out; the unit square gives (0 + 2 + 1 + 0) /
        /// 6 / 1 = 0.5. A zero-area list divides by zero, which yields NaN or infinity rather than
        /// throwing.
        /// </summary>
        protected static double ComputeCentroidX(List<Point2D> v)
        {
            int listLen = v.Count - 1;
            double cx = 0d;

            for (int i = 0; i < listLen; i += 1)
            {
                cx += ((v[i].x + v[i + 1].x) *
                    (v[i].x * v[i + 1].y - v[i + 1].x * v[i].y));
            }

            cx += ((v[listLen].x + v[0].x) *
                    (v[listLen].x * v[0].y - v[0].x * v[listLen].y));

            return cx / 6d / ComputeArea(v);
        }

        /// <summary>
        /// Mirrors ComputeCentroidX with y sums in place of x sums, so it has the same orientation
        /// and zero-area behaviour.
        /// </summary>
        protected static double ComputeCentroidY(List<Point2D> v)
        {
            int listLen = v.Count - 1;
            double cy = 0d;

            for (int i = 0; i < listLen; i += 1)
            {
                cy += ((v[i].y + v[i + 1].y) *
                    (v[i].x * v[i + 1].y - v[i + 1].x * v[i].y));
            }

            cy += ((v[listLen].y + v[0].y) *
                    (v[listLen].x * v[0].y - v[0].x * v[listLen].y));

            return cy / 6d / ComputeArea(v);
        }

        /// <summary>
        /// Only reverses the list when the stored flag says the order is counterclockwise; area and
        /// centroid stay valid because they do not depend on orientation.
        /// </summary>
        public void MarkClockwise()
        {
            if (!clockwise)
            {
                vertex.Reverse();
            }
            this.clockwise = true;
        }

        public void MarkCounterClockwise()
        {
            if (clockwise)
            {
                vertex.Reverse();
            }
            this.clockwise = false;
        }

        /// <summary>
        /// Returns before building a hull when the line lies outside the vertical extent: at or
        /// above topCoord the result has zero area, and at or below botCoord it is the whole
        /// section. This makes the result the part of the polygon above dy.
        /// </summary>
        public virtual SectionProperties SliceAt(double dy)
        {
            if (dy - topCoord >= 0d)
                return new SectionProperties(0d, 0d, dy);
            else if (dy - botCoord <= 0d)
                return new SectionProperties(this.area, this.CentroidX, this.CentroidY);

            Point2D lineStart = new Point2D(0d, dy);
            Point2D lineEnd = new Point2D(1d, dy);
            Hull hull = GeometryUtil.BuildHull(this.vertex, lineStart, lineEnd, true);

            double rArea = 0d, rcy = 0d, rcx = 0d;
            // The hull's pieces are numbered from 1 to hull.Mode, and hull.Indices[i] is where
            // piece i starts in hull.Vertices; the last piece runs to the end of the list.
            for (int i = 1, l = hull.Mode; i <= l; i += 1)
            {
                List<Point2D> j = new List<Point2D>();
                int limit;
                if (i == l) limit = hull.Vertices.Count;
                else limit = hull.Indices[i + 1] - 1;

                for (int k = hull.Indices[i]; k < limit; k += 1)
                {
                    j.Add(new Point2D(hull.Vertices[k].x, hull.Vertices[k].y));
                }

                // Each piece becomes a new Polygon so its area and centroid come from the same
                // shoelace code; accumulating area × centroid lets the combined centroid be an
                // area-weighted mean.
                Polygon temp = new Polygon(j, false, null);
                rArea += temp.area;
                rcx += temp.area * temp.CentroidX;
                rcy += temp.area * temp.CentroidY;
            }
            // When no area is left, the division is skipped and the centroid sums are returned as
            // they are.
            if (rArea != 0)
            {
                rcx = rcx / rArea;
                rcy = rcy / rArea;
            }

            SectionProperties r = new SectionProperties(rArea, rcx, rcy);

            return r;
        }

        /// <summary>
        /// Rotates every vertex about stem by dy through VertexTransformer.VertexRotate into a new
        /// list, so this polygon's list is left unchanged. The copy keeps isVoid but not ID, and
        /// all its properties are recomputed.
        /// </summary>
        public virtual Polygon ApplyTransform(Point2D stem, double dy)
        {
            List<Point2D> vertex = new List<Point2D>();

            foreach (Point2D i in this.vertex)
            {
                vertex.Add(VertexTransformer.VertexRotate(i, stem, dy));
            }

            Polygon r = new Polygon(vertex, this.isVoid, null);

            return r;
        }

        // BondYieldSolver reads a region through these (it names Polygon Boundary).
        public double GetWeight() { return area; }
        public double GetX() { return CentroidX; }
        public double GetY() { return CentroidY; }
        public bool IsExcluded() { return isVoid; }
        public double GetBase() { return moi; }
        public double GetExpiry() { return topCoord; }
        public double GetLowerBound() { return botCoord; }
        public double GetOffset() { return leftCoord; }
        public double GetScale() { return rightCoord; }
        public SectionProperties Project(double level) { return SliceAt(level); }
        public Polygon Translate(Point2D center, double angle) { return ApplyTransform(center, angle); }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Order matters here: the moment is summed while signs are still present, the signed area
        /// is used to set clockwise, and only then are both made absolute.
        /// </summary>
        private void LoadAreaProperties()
        {
            this.moi = 0d;
            this.topCoord = vertex[0].y;
            this.botCoord = vertex[0].y;
            this.leftCoord = vertex[0].x;
            this.rightCoord = vertex[0].x;

            int listLen = numVertex - 1;
            int n = 0;
            while (n < numVertex)
            {
                if (vertex[n].y < botCoord) botCoord = vertex[n].y;
                if (vertex[n].y > topCoord) topCoord = vertex[n].y;
                if (vertex[n].x < leftCoord) leftCoord = vertex[n].x;
                if (vertex[n].x > rightCoord) rightCoord = vertex[n].x;
                n += 1;
            }

            // Sums the second moment about the line y = 0; for the unit square the terms are 0, 1
            // × (0 + 1 + 0) = 1, 1 × (1 + 1 + 1) = 3 and 0, which gives 4 / 12 = 1/3.
            for (int i = 0; i < listLen; i += 1)
            {
                moi += (vertex[i].x * vertex[i + 1].y - vertex[i].y * vertex[i + 1].x) *
                    (Math.Pow(vertex[i].y, 2d) + Math.Pow(vertex[i + 1].y, 2d) + vertex[i].y * vertex[i + 1].y);
            }

            moi += (vertex[listLen].x * vertex[0].y - vertex[listLen].y * vertex[0].x) *
                (Math.Pow(vertex[listLen].y, 2d) + Math.Pow(vertex[0].y, 2d) + vertex[listLen].y * vertex[0].y);

            this.area = ComputeArea(vertex);
            this.CentroidX = ComputeCentroidX(vertex);
            this.CentroidY = ComputeCentroidY(vertex);

            // Taking the absolute value makes the moment the same for either vertex order, since
            // every cross product changes sign when the order is reversed.
            this.moi = Math.Abs(moi / 12d);

            // A positive or zero signed area counts as counterclockwise, so a degenerate zero-area
            // polygon is reported as counterclockwise.
            if (area >= 0d)
                this.clockwise = false;
            else
                this.clockwise = true;

            this.area = Math.Abs(area);
            // Shifts the moment to the horizontal axis through the centroid using the now-positive
            // area; for the unit square this gives 1/3 − 1 × 0.5² = 1/12.
            this.moi = moi - area * Math.Pow(CentroidY, 2d);
        }
        #endregion
    }
}
