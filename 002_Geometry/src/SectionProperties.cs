/*
 * Mutable holder for an area and its centroid, as returned by CurveSegment.SliceAt. Each property
 * reads and writes its own backing field.
 */
namespace Geometry
{
    public class SectionProperties
    {
        private double _area;
        private double _gx;
        private double _gy;

        /// <summary>
        /// All three values default to zero, so a call without arguments gives an empty section at
        /// the origin.
        /// </summary>
        public SectionProperties(double area = 0, double gx = 0, double gy = 0)
        {
            this.Area = area;
            this.CentroidX = gx;
            this.CentroidY = gy;
        }

        /// <summary>
        /// 面积
        /// </summary>
        public double Area
        {
            get
            {
                return _area;
            }
            set
            {
                _area = value;
            }
        }
        /// <summary>
        /// 几何形心X坐标
        /// </summary>
        public double CentroidX
        {
            get { return _gx; }
            set { _gx = value; }
        }
        /// <summary>
        /// 几何形心Y坐标
        /// </summary>
        public double CentroidY
        {
            get { return _gy; }
            set { _gy = value; }
        }
    }
}
