/*
 * Draws a regular hexagon whose position comes from the Shape rectangle and whose size comes from
 * that rectangle's width. The same vertex list feeds filling, outlining and conversion to map
 * points through BuddyControl. Moving keeps the rectangle's size and only re-centres it.
 * Serialization stores the top-left corner as StartPoint and the width as EndPoint, and loading
 * rebuilds a square from them, so a rectangle's height does not survive a save and load.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

#endregion

namespace DalbeTec.Shape
{
    public class CadRegularPolygon : CadShape
    {
        public CadRegularPolygon()
        {
 
        }

        public RectangleF Shape { get; set; }

        public double UnitArea { get; set; }

        /// <summary>
        /// Copies the geometry, colours, included shape names and accumulated rotation. The cached
        /// map centre gets its own MapPoint, so moving one shape cannot shift the other's cache.
        /// Name, IsVoid, Type, UnitArea and BuddyControl are not copied to the clone.
        /// </summary>
        public override CadShape Clone()
        {
           CadRegularPolygon cloneItem = new CadRegularPolygon();
           cloneItem.Shape = this.Shape;
           cloneItem.FillColor = this.FillColor;
           cloneItem.BorderColor = base.BorderColor;
           if (CenterPointMap != null)
           {
               cloneItem.CenterPointMap = new MapPoint(CenterPointMap.X, CenterPointMap.Y);
           }
           foreach (string item in this.IncludedShapes)
           {
               cloneItem.IncludedShapes.Add(item);
           }
           cloneItem.TotalRotateAngle = this.TotalRotateAngle;
           return cloneItem;

        } 

        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            List<PointF> vertics = this.ToPointsWidthNoRotate();
            eg.FillPolygon(base.FillBrush, vertics.ToArray());
        }

        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            List<PointF> vertics = this.ToPointsWidthNoRotate();
            eg.DrawPolygon(base.BorderPen, vertics.ToArray());
        }

        protected override List<PointF> ToPointsWidthNoRotate()
        {
            // Always six vertices, and half the rectangle width is passed as the radius, so the outline
            // reaches half a width from the centre. For example, a 10 wide rectangle at (0,0)
            // gives vertices 5 units from (5,5).
            List<PointF> list = CadShape.GetVerticesOnCircle(GetRectCenter(this.Shape), this.Shape.Width / 2,6);

            return list;

        }

        /// <summary>
        /// BuddyControl must be set. Each unrotated screen vertex is converted to map coordinates
        /// in the same order as ToPointsWidthNoRotate returns it.
        /// </summary>
        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            List<PointF> list = ToPointsWidthNoRotate();
            List<MapPoint> mlist = new List<MapPoint>();
            if (list == null)
            {
                return null;
            }
            foreach (PointF pt in list)
            {
                MapPoint mp = BuddyControl.FromScreenPoint2MapPoint(pt);
                mlist.Add(mp);
            }

            return mlist;

        }

        /// <summary>
        /// Keeps the width and height and places the rectangle so that its centre is newCenter. For
        /// example, a 10 by 10 shape moved to (50,50) gets its top-left corner at (45,45).
        /// </summary>
        public override void SetCenterPoint(PointF newCenter)
        {
            float width = this.Shape.Width;
            float height = this.Shape.Height;

            this.Shape = new RectangleF(newCenter.X - width / 2, newCenter.Y - height / 2, width, height);

        }

        public override DalbeTec.Data.ShapeSerialization Serialization()
        {
            DalbeTec.Data.ShapeSerialization item = base.Serialization();
            item.StartPoint = this.Shape.X.ToString(CultureInfo.InvariantCulture) + "," + this.Shape.Y.ToString(CultureInfo.InvariantCulture);
            item.EndPoint = this.Shape.Width.ToString();
            return item;
        }

        public override void Deserialization(DalbeTec.Data.ShapeSerialization item)
        {
            // The base fields are applied first, and any parse failure is then swallowed, leaving
            // Shape as it was.
            try
            {
                base.Deserialization(item);
                string str = item.StartPoint.Trim();
                string[] list = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                this.Shape = new RectangleF(Convert.ToSingle(list[0], CultureInfo.InvariantCulture),
                  Convert.ToSingle(list[1], CultureInfo.InvariantCulture),
                  Convert.ToSingle(item.EndPoint.Trim()),
                  Convert.ToSingle(item.EndPoint.Trim()));
            }
            catch
            {
            }
        }

    }
}
