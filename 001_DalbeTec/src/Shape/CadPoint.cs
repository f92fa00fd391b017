/*
 * Models a single point as a shape: Shape holds its screen position, and PointStyle picks the
 * marker that RenderPoint draws, sized by SelectedNodeRadius. The fill and border passes draw the
 * same marker. The map form is one point converted through BuddyControl, and serialization stores
 * the position as StartPoint after the base fields.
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
    public class CadPoint : CadShape
    {
        /// <summary>
        /// The parameterless constructor keeps this style, while CadPoint(pt) switches to Circle.
        /// Deserialization never restores it, so a loaded point keeps whatever style the instance
        /// already had.
        /// </summary>
        private PointStyle PointStyle = PointStyle.Diamand;

        public CadPoint()
        {
        }

        public CadPoint(PointF pt)
            : this(pt, PointStyle.Circle)
        {
        }

        public CadPoint(PointF pt, PointStyle pointStyle)
            : this()
        {
            this.Shape = pt;
            this.PointStyle = pointStyle;
        }

        public PointF Shape { get; set; }

        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            this.RenderPoint(eg, this.Shape, this.PointStyle,this.SelectedNodeRadius);
        }

        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            this.RenderPoint(eg, this.Shape, this.PointStyle, this.SelectedNodeRadius);
        }

        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            MapPoint mp = this.BuddyControl.FromScreenPoint2MapPoint(Shape);
            return new List<MapPoint>() { mp};
     
        }

        public override DalbeTec.Data.ShapeSerialization Serialization()
        {
            DalbeTec.Data.ShapeSerialization item = base.Serialization();
            // Saved as "x,y" in screen coordinates using the invariant culture's number format, so
            // reading it back does not depend on the current culture.
            item.StartPoint = Shape.X.ToString(CultureInfo.InvariantCulture) + "," + Shape.Y.ToString(CultureInfo.InvariantCulture);
            return item;
        }

        public override void Deserialization(DalbeTec.Data.ShapeSerialization item)
        {
            // The base fields are applied first. If StartPoint is missing or holds fewer than two
            // numbers, the exception is swallowed and Shape keeps its previous value.
            try
            {
                base.Deserialization(item);
                string str = item.StartPoint.Trim();
                string[] list = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                this.Shape = new PointF(Convert.ToSingle(list[0], CultureInfo.InvariantCulture), Convert.ToSingle(list[1], CultureInfo.InvariantCulture));
            }
            catch
            {
            }
        }

    }
}
