/*
 * Models a point shape on the CAD canvas: a single screen coordinate drawn as a marker of a chosen
 * style and radius, with zero area. Each CadShape hook that it overrides works on that one
 * coordinate: mirroring, moving, cloning, extent and the vertex lists. Serialization writes the
 * map-unit center as "x,y". Deserialization parses it, converts it to a screen point through
 * BuddyControl, and stores both the screen point and the unit center, so a saved point can be read
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

using System.Windows.Forms;
using System.Xml.Serialization;

using DalbeTec.Data;
using DalbeTec.UI;
namespace DalbeTec.Shape
{
    public class CadPoint : CadShape
    {
        /// <summary>
        /// New points are filled black and tagged as ShapeType.Point; style and radius keep their
        /// field defaults.
        /// </summary>
        public CadPoint(PointF shape)
        {
            Shape = shape;
            FillColor = Color.Black;
            Type = ShapeType.Point;
        }

        /// <summary>
        /// The default point sits at the screen origin (PointF.Empty).
        /// </summary>
        public CadPoint() : this(PointF.Empty) { }

        public PointF Shape { get; set; }

        private PointStyle _PointStyle = PointStyle.Diamand;
        public PointStyle PointStyle
        {
            get { return _PointStyle; }
            set { _PointStyle = value; }
        }

        private float _Radius = 4f;
        public float Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }

        /// <summary>
        /// A point encloses nothing, so the getter always yields 0; the setter still forwards to
        /// the base.
        /// </summary>
        public override double Area
        {
            get
            {
                return 0;
            }
            internal set
            {
                base.Area = value;
            }
        }

        #region Mirror
        /// <summary>
        /// MirrorBounds is called only for its rotate angle and its rectangle output is discarded;
        /// the point itself is reflected across the line through pt1 and pt2 by GetMirrorPoint.
        /// </summary>
        public override void Mirror(PointF pt1, PointF pt2)
        {
            RectangleF bpts = RectangleF.Empty;
            float rotateAngle = 0;
            MirrorBounds(pt1, pt2, out bpts, out rotateAngle);
            Shape = GetMirrorPoint(Shape, pt1, pt2);
            RotateAngle = rotateAngle; 
        }
        #endregion

        #region Clone
        public override CadShape Clone()
        {
            CadPoint point = new CadPoint();
            point.BorderColor = this.BorderColor;
            point.FillColor = this.FillColor;
            point.Index = this.Index;
            point.OutIndex = this.OutIndex;
            point.IsSelected = this.IsSelected;
            point.IsVoid = this.IsVoid;
            point.Name = this.Name;
            point.SelectedNodeRadius = this.SelectedNodeRadius;
            point.SelectedVetexIndex = this.SelectedVetexIndex;
            point.Shape = new PointF(this.Shape.X, this.Shape.Y);
            point.Type = this.Type;
            point.PointStyle = this.PointStyle;
            point.Radius = this.Radius;
            point.TotalRotateAngle = TotalRotateAngle;
            // A new MapPoint is built so the clone gets its own center object instead of the
            // original's; BuddyControl, by contrast, is shared.
            point.CenterPointMap = new MapPoint(CenterPointMap.X, CenterPointMap.Y);
            point.BuddyControl = this.BuddyControl;
            return point;
        }
        #endregion


        /// <summary>
        /// After the base updates its own center state, the point is moved to the new center, since
        /// a point is its own center.
        /// </summary>
        public override void SetCenterPoint(PointF newCenter)
        {
            base.SetCenterPoint(newCenter);
            PointF center = Shape;
            Shape = newCenter;
        }

        /// <summary>
        /// Draws the marker with the current style and radius; maxRect is accepted but not used.
        /// </summary>
        protected void Render(Graphics eg, RectangleF maxRect)
        {
            RenderPoint(eg, Shape, _PointStyle, Radius);
        }

        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeFill(eg, maxRect);
        }

        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            // The marker is drawn during the border pass, after the base border rendering.
            base.RenderShapeBorder(eg, maxRect);
            Render(eg,maxRect);
        }

        /// <summary>
        /// The single point is the whole unrotated vertex list.
        /// </summary>
        protected override List<PointF> ToPointsWidthNoRotate()
        {
            List<PointF> points = new List<PointF>();
            points.Add(Shape);
            return points;
        }

        /// <summary>
        /// In map units the only vertex is the stored unit center point.
        /// </summary>
        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            List<MapPoint> list = new List<MapPoint>();
            list.Add(GetCenterPointUnit());
            return list;
        }

      

        /// <summary>
        /// Returns a 2×2 box centered on the point so the extent is never zero-sized; for example
        /// (10,20) gives a box at (9,19) of size 2×2.
        /// </summary>
        public override RectangleF GetExtent()
        {
            PointF pf = Shape;
            return new RectangleF(pf.X - 1, Shape.Y - 1, 2, 2);
        }

        public override ShapeSerialization Serialization()
        {
            ShapeSerialization item = base.Serialization();
            MapPoint mp = GetCenterPointUnit();
            // InvariantCulture keeps "." as the decimal mark, so the comma can separate X and Y
            // unambiguously.
            item.Location = string.Format(CultureInfo.InvariantCulture, "{0},{1}",mp.X , mp.Y);
            item.OtherInfo = "";
            return item;
        }

        public override void Deserialization(ShapeSerialization item)
        {
            base.Deserialization(item);
            try
            {
                // Commas split the text and empty entries are dropped; the first two values are X
                // and Y in map units. A missing value, bad number or missing BuddyControl ends in
                // the empty catch, and the shape keeps whatever it had before.
                string location = item.Location.Trim();
                string[] vs=location.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                PointF pf = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Convert.ToDouble(vs[0], CultureInfo.InvariantCulture),Convert.ToDouble(vs[1], CultureInfo.InvariantCulture)));
                Shape = pf;
                // The map-unit center is also stored, so a later Serialization writes the same
                // values without converting back from the screen.
                SetCenterPointUnit(new MapPoint(Convert.ToDouble(vs[0], CultureInfo.InvariantCulture), Convert.ToDouble(vs[1], CultureInfo.InvariantCulture)));
            }
            catch { }
        }
    }
}
