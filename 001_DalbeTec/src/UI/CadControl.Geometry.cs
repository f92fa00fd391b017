/*
 * Pans and zooms the drawing by rewriting the stored screen coordinates of every shape, and
 * provides the point, rectangle, polygon, circle and ellipse tests used to hit-test and pick
 * shapes. Pan and Zoom walk the same per-type shape lists plus the origin point, grid points,
 * _LineY and _OutputCenterPoint, so a new shape list has to be added to both or it will drift out
 * of step with the view. ZoomIn and ZoomOut check the grid spacing first, then record LastZoom and
 * update SumScalingFactor, and only then call Zoom, which moves the points and repaints. The
 * rectangle–shape tests sample points along the rectangle outline through GetRectVertics and check
 * each sample with the simpler point-in-shape tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalbeTec.Shape;
using DalbeTec.Shapes;

namespace DalbeTec.UI
{
    public partial class CadControl : UserControl
    {
        #region private
        /// <summary>
        /// 实现拖动，改变坐标原点的位置。
        /// </summary>
        /// <param name="deltaX">横向拖动的距离</param>
        /// <param name="deltaY">纵向拖动的距离</param>
        /// <param name="isMoveSelectedShapesOnly"></param>
        private void Pan(float deltaX, float deltaY, bool isMoveSelectedShapesOnly)
        {
            // _LineY and _OutputCenterPoint sit outside the flag check, so they move in both
            // modes, even when only the selected shapes are being dragged.
            if (this._LineY != null)
            {
                this._LineY.Shape = new PointF(this._LineY.Shape.X + deltaX, this._LineY.Shape.Y + deltaY);
            }
            if (this._OutputCenterPoint != null)
            {
                this._OutputCenterPoint.Shape = new PointF(this._OutputCenterPoint.Shape.X + deltaX, this._OutputCenterPoint.Shape.Y + deltaY);
            }
            // The origin and grid points move only in a full-view pan, so dragging selected shapes
            // leaves the coordinate frame where it was.
            if (!isMoveSelectedShapesOnly)
            {
                this.OriginPoint.Shape = new PointF(this.OriginPoint.Shape.X + deltaX, this.OriginPoint.Shape.Y + deltaY);
                foreach (CadPoint pt in GridPoints)
                {
                    if ((isMoveSelectedShapesOnly && pt.IsSelected) || (!isMoveSelectedShapesOnly))
                    {
                        pt.Shape = new PointF(pt.Shape.X + deltaX, pt.Shape.Y + deltaY);
                    }
                }
            }
            // Each shape list below uses the same test: in a full pan every shape moves, otherwise
            // only shapes whose IsSelected is set.
            foreach (CadIrregularPolygon ip in this._CadIrregularPolygonList)
            {
                if ((isMoveSelectedShapesOnly && ip.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    // Each vertex is rewritten in place; the polygon has no separate bounding
                    // rectangle to update.
                    for (int i = 0; i < ip.Shape.Count; i++)
                    {
                        ip.Shape[i] = new PointF(ip.Shape[i].X + deltaX, ip.Shape[i].Y + deltaY);
                    }
                    // Arcs are derived from the vertices, so they must be rebuilt after the
                    // vertices move or they would be drawn at the old position.
                    ip.RefreshArcs();
                }
            }
            foreach (CadRectangularPatternBar rpg in this._CadRectangularPatternBarList)
            {
                if ((isMoveSelectedShapesOnly && rpg.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    // A pattern group keeps both its own bounding rectangle and its member bars,
                    // and both must move by the same delta to stay aligned.
                    rpg.Shape = new RectangleF(rpg.Shape.Left + deltaX, rpg.Shape.Top + deltaY, rpg.Shape.Width, rpg.Shape.Height);
                    foreach (CadSingleBar bar in rpg.Bars)
                    {
                        bar.Location = new PointF(bar.Location.X + deltaX, bar.Location.Y + deltaY);
                    }
                }
            }
            foreach (CadRectangle rc in this._CadRectangleList)
            {
                if ((isMoveSelectedShapesOnly && rc.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    rc.Shape = new RectangleF(rc.Shape.Left + deltaX, rc.Shape.Top + deltaY, rc.Shape.Width, rc.Shape.Height);
                }
            }
            foreach (CadEllipse ep in this._CadEllipseList)
            {
                if ((isMoveSelectedShapesOnly && ep.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    ep.Shape = new RectangleF(ep.Shape.Left + deltaX, ep.Shape.Top + deltaY, ep.Shape.Width, ep.Shape.Height);
                }
            }
            foreach (CadCircle cc in this._CadCircleList)
            {
                if ((isMoveSelectedShapesOnly && cc.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    cc.Shape = new RectangleF(cc.Shape.Left + deltaX, cc.Shape.Top + deltaY, cc.Shape.Width, cc.Shape.Height);
                }
            }
            foreach (CadPoint p in this._CadPointList)
            {
                if ((isMoveSelectedShapesOnly && p.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    p.Shape = new PointF(p.Shape.X + deltaX, p.Shape.Y + deltaY);
                }
            }
            // Standalone bars are positioned through Location here, while Zoom rescales their
            // Shape rectangle.
            foreach (CadSingleBar b in this._CadSingleBarList)
            {
                if ((isMoveSelectedShapesOnly && b.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    b.Location = new PointF(b.Location.X + deltaX, b.Location.Y + deltaY);
                }
            }
            foreach (CadCircularPatternBar cp in this._CadCircularPatternBarList)
            {
                if ((isMoveSelectedShapesOnly && cp.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    cp.Shape = new RectangleF(cp.Shape.Left + deltaX, cp.Shape.Top + deltaY, cp.Shape.Width, cp.Shape.Height);
                    foreach (CadSingleBar bar in cp.Bars)
                    {
                        bar.Location = new PointF(bar.Location.X + deltaX, bar.Location.Y + deltaY);
                    }
                }
            }
            foreach (CadRegularPolygon rpp in this._CadRegularPolygonList)
            {
                if ((isMoveSelectedShapesOnly && rpp.IsSelected) || (!isMoveSelectedShapesOnly))
                {
                    rpp.Shape = new RectangleF(rpp.Shape.Left + deltaX, rpp.Shape.Top + deltaY, rpp.Shape.Width, rpp.Shape.Height);
                }
            }
        }

        /// <summary>
        /// 实现拖动一个具体的图形
        /// </summary>
        /// <param name="shape">拖动的图形</param>
        /// <param name="deltaX">横向拖动的距离</param>
        /// <param name="deltaY">纵向拖动的距离</param>
        /// <param name="add"></param>
        private void PanShape(CadShape shape, float deltaX, float deltaY, bool add)
        {
            // The cast in each case depends on shape.Type matching the object's class, because
            // `as` yields null on a mismatch and the next line then dereferences it.
            switch (shape.Type)
            {
                case ShapeType.Bar:
                    CadSingleBar b = shape as CadSingleBar;
                    b.Location = new PointF(b.Location.X + deltaX, b.Location.Y + deltaY);
                    // With add set, the moved shape is also appended to its type list, so later
                    // Pan, Zoom and drawing passes include it; a shape passed twice with add set
                    // is listed twice.
                    if (add) _CadSingleBarList.Add(b);
                    break;
                case ShapeType.Circle:
                    CadCircle cc = shape as CadCircle;
                    cc.Shape = new RectangleF(cc.Shape.Left + deltaX, cc.Shape.Top + deltaY, cc.Shape.Width, cc.Shape.Height);
                    if (add) _CadCircleList.Add(cc);
                    break;
                case ShapeType.CircularPatternBarGroup:
                    CadCircularPatternBar cp = shape as CadCircularPatternBar;
                    cp.Shape = new RectangleF(cp.Shape.Left + deltaX, cp.Shape.Top + deltaY, cp.Shape.Width, cp.Shape.Height);
                    // The member bars are shifted along with the group rectangle, in the same way
                    // as in Pan.
                    foreach (CadSingleBar bar in cp.Bars)
                    {
                        bar.Location = new PointF(bar.Location.X + deltaX, bar.Location.Y + deltaY);
                    }
                    if (add) _CadCircularPatternBarList.Add(cp);

                    break;
                case ShapeType.Ellipse:
                    CadEllipse ce = shape as CadEllipse;
                    ce.Shape = new RectangleF(ce.Shape.Left + deltaX, ce.Shape.Top + deltaY, ce.Shape.Width, ce.Shape.Height);
                    if (add) _CadEllipseList.Add(ce);
                    break;
                case ShapeType.IrregularPolygon:
                    CadIrregularPolygon ip = shape as CadIrregularPolygon;
                    for (int i = 0; i < ip.Shape.Count; i++)
                    {
                        ip.Shape[i] = new PointF(ip.Shape[i].X + deltaX, ip.Shape[i].Y + deltaY);
                    }
                    // Arcs are rebuilt from the shifted vertices before the polygon is registered.
                    ip.RefreshArcs();
                    if (add) _CadIrregularPolygonList.Add(ip);
                    break;
                case ShapeType.Point:
                    CadPoint p = shape as CadPoint;
                    p.Shape = new PointF(p.Shape.X + deltaX, p.Shape.Y + deltaY);
                    if (add) _CadPointList.Add(p);
                    break;
                case ShapeType.Rectangle:
                    CadRectangle rc = shape as CadRectangle;
                    rc.Shape = new RectangleF(rc.Shape.Left + deltaX, rc.Shape.Top + deltaY, rc.Shape.Width, rc.Shape.Height);
                    if (add) _CadRectangleList.Add(rc);
                    break;
                case ShapeType.RectangularPatternBarGroup:
                    CadRectangularPatternBar rp = shape as CadRectangularPatternBar;
                    rp.Shape = new RectangleF(rp.Shape.Left + deltaX, rp.Shape.Top + deltaY, rp.Shape.Width, rp.Shape.Height);
                    foreach (CadSingleBar bar in rp.Bars)
                    {
                        bar.Location = new PointF(bar.Location.X + deltaX, bar.Location.Y + deltaY);
                    }
                    if (add) _CadRectangularPatternBarList.Add(rp);
                    break;
                case ShapeType.RegularPolygon:
                    CadRegularPolygon rpp = shape as CadRegularPolygon;
                    rpp.Shape = new RectangleF(rpp.Shape.Left + deltaX, rpp.Shape.Top + deltaY, rpp.Shape.Width, rpp.Shape.Height);
                    if (add) _CadRegularPolygonList.Add(rpp);
                    break;
                // Types with no case here are neither moved nor added.
                default:
                    break;
            }
        }

        /// <summary>
        /// 实现拖动一组图形
        /// </summary>
        /// <param name="shapes">需拖动的图形数组</param>
        /// <param name="deltaX">横向拖动的距离</param>
        /// <param name="deltaY">纵向拖动的距离</param>
        /// <param name="add"></param>
        private void PanShapes(List<CadShape> shapes, float deltaX, float deltaY, bool add)
        {
            // Every shape gets the same offset, and the add flag is passed on to each, so a whole
            // batch can be shifted and registered in one call.
            foreach (CadShape s in shapes)
            {
                this.PanShape(s, deltaX, deltaY, add);
            }
        }

        /// <summary>
        /// 获取oldPoint点相对于oregionPoint点进行指定倍数的缩放后的坐标
        /// </summary>
        /// <param name="oldPoint">被缩放的点</param>
        /// <param name="scaleFactor">缩放倍数（大于0进行放大，小于0进行缩小）</param>
        /// <param name="oregionPoint">相对中心</param>       
        /// <returns>缩放后的坐标</returns>
        private PointF GetZoomPoint(PointF oldPoint, float scaleFactor, PointF oregionPoint)
        {
            // Turns the zoom factor s into an interpolation weight s/(1+s) toward the centre; s
            // must not be -1, where the divisor is zero. With s = 0.1 the weight is 0.1/1.1 ≈
            // 0.0909, so a point 100 units from the centre ends 90.9 units from it; with s = -0.1
            // the weight is -0.1/0.9 ≈ -0.111, and it ends 111.1 units away.
            return this.GetZoomPoint(oldPoint, oregionPoint, scaleFactor / (1.0f + scaleFactor));
        }

        /// <summary>
        /// 获取PointA点向PointB点按指定比例scaleFactor插值后的坐标
        /// </summary>
        /// <param name="PointA">被缩放的点</param>
        /// <param name="PointB">相对中心</param>
        /// <param name="scaleFactor">插值比例</param> 
        /// <returns>缩放后的坐标</returns>
        private PointF GetZoomPoint(PointF PointA, PointF PointB, float scaleFactor)
        {
            // Linear interpolation: weight 0 returns PointA, weight 1 returns PointB, and a
            // negative weight pushes the point away from PointB.
            return new PointF(PointA.X * (1.0f - scaleFactor) + PointB.X * scaleFactor, PointA.Y * (1.0f - scaleFactor) + PointB.Y * scaleFactor);
        }

        /// <summary>
        /// 将所有图形相对于oregionPoint点按指定比例scalingFactor进行缩放
        /// </summary>
        /// <param name="oregionPoint">相对于的指定点</param>
        /// <param name="scalingFactor">缩放倍数（大于0进行放大，小于0进行缩小）</param>  
        private void Zoom(PointF oregionPoint, float scalingFactor)
        {
            // All coordinates are rewritten in place around one centre, so the origin, grid,
            // temporary points and every shape list must go through the same transform to keep
            // their relative positions.
            if (this._LineY != null)
            {
                this._LineY.Shape = GetZoomPoint(_LineY.Shape, scalingFactor, oregionPoint);
            }
            if (this._OutputCenterPoint != null)
            {
                this._OutputCenterPoint.Shape = GetZoomPoint(_OutputCenterPoint.Shape, scalingFactor, oregionPoint);
            }
            // ShapeTmp holds loose points that are not yet part of a shape list, and it is scaled
            // here so those points stay in register with the rest of the drawing.
            if (ShapeTmp.Count > 0)
            {
                for (int i = 0; i < ShapeTmp.Count; i++)
                {
                    ShapeTmp[i] = GetZoomPoint(ShapeTmp[i], scalingFactor, oregionPoint);

                }
            }
            // The origin is scaled like any other point, so it can move off the zoom centre.
            OriginPoint.Shape = GetZoomPoint(OriginPoint.Shape, scalingFactor, oregionPoint);
            foreach (CadIrregularPolygon ip in this._CadIrregularPolygonList)
            {
                for (int i = 0; i < ip.Shape.Count; i++)
                {
                    ip.Shape[i] = GetZoomPoint(ip.Shape[i], scalingFactor, oregionPoint);

                }
                // Arcs are rebuilt after every vertex is rescaled, as in Pan.
                ip.RefreshArcs();
            }
            // 添加独立的点缩放功能
            foreach (CadPoint p in this._CadPointList)
            {
                p.Shape = GetZoomPoint(p.Shape, scalingFactor, oregionPoint);
            }
            // 添加辅助坐标缩放功能
            foreach (CadPoint p in GridPoints)
            {
                p.Shape = GetZoomPoint(p.Shape, scalingFactor, oregionPoint);
            }
            // Rectangles are scaled by transforming the top-left and bottom-right corners and
            // rebuilding width and height from their difference, so the size changes along with
            // the position. For example, the corners (10,10) and (30,20) scaled with s = 0.1 about
            // (0,0) become (9.09,9.09) and (27.27,18.18).
            foreach (CadSingleBar b in this._CadSingleBarList)
            {
                RectangleF rec = b.Shape;
                PointF pt1 = rec.Location;
                PointF pt2 = new PointF(rec.Right, rec.Bottom);
                PointF pt1_ = GetZoomPoint(pt1, scalingFactor, oregionPoint);
                PointF pt2_ = GetZoomPoint(pt2, scalingFactor, oregionPoint);
                b.Shape = new RectangleF(pt1_.X, pt1_.Y, pt2_.X - pt1_.X, pt2_.Y - pt1_.Y);
            }
            foreach (CadRectangle rec in this._CadRectangleList)
            {
                RectangleF rect = rec.Shape;
                PointF pt1 = rect.Location;
                PointF pt2 = new PointF(rect.Right, rect.Bottom);
                PointF pt1_ = GetZoomPoint(pt1, scalingFactor, oregionPoint);
                PointF pt2_ = GetZoomPoint(pt2, scalingFactor, oregionPoint);
                rec.Shape = new RectangleF(pt1_.X, pt1_.Y, pt2_.X - pt1_.X, pt2_.Y - pt1_.Y);
            }
            foreach (CadRectangularPatternBar pb in this._CadRectangularPatternBarList)
            {
                RectangleF rec = pb.Shape;
                PointF pt1 = rec.Location;
                PointF pt2 = new PointF(rec.Right, rec.Bottom);
                PointF pt1_ = GetZoomPoint(pt1, scalingFactor, oregionPoint);
                PointF pt2_ = GetZoomPoint(pt2, scalingFactor, oregionPoint);
                pb.Shape = new RectangleF(pt1_.X, pt1_.Y, pt2_.X - pt1_.X, pt2_.Y - pt1_.Y);
                // Member bars are scaled corner by corner with the same transform, so they stay
                // inside the group rectangle after zooming.
                foreach (CadSingleBar b in pb.Bars)
                {
                    RectangleF rect = b.Shape;
                    PointF pt3 = rect.Location;
                    PointF pt4 = new PointF(rect.Right, rect.Bottom);
                    PointF pt3_ = GetZoomPoint(pt3, scalingFactor, oregionPoint);
                    PointF pt4_ = GetZoomPoint(pt4, scalingFactor, oregionPoint);
                    b.Shape = new RectangleF(pt3_.X, pt3_.Y, pt4_.X - pt3_.X, pt4_.Y - pt3_.Y);
                }
            }

            foreach (CadEllipse ce in this._CadEllipseList)
            {
                RectangleF rec = ce.Shape;
                PointF pt1 = rec.Location;
                PointF pt2 = new PointF(rec.Right, rec.Bottom);
                PointF pt1_ = GetZoomPoint(pt1, scalingFactor, oregionPoint);
                PointF pt2_ = GetZoomPoint(pt2, scalingFactor, oregionPoint);
                ce.Shape = new RectangleF(pt1_.X, pt1_.Y, pt2_.X - pt1_.X, pt2_.Y - pt1_.Y);
            }
            foreach (CadCircle cc in this._CadCircleList)
            {
                RectangleF rect = cc.Shape;
                PointF pt1 = rect.Location;
                PointF pt2 = new PointF(rect.Right, rect.Bottom);
                PointF pt1_ = GetZoomPoint(pt1, scalingFactor, oregionPoint);
                PointF pt2_ = GetZoomPoint(pt2, scalingFactor, oregionPoint);
                cc.Shape = new RectangleF(pt1_.X, pt1_.Y, pt2_.X - pt1_.X, pt2_.Y - pt1_.Y);
            }
            foreach (CadCircularPatternBar cp in this._CadCircularPatternBarList)
            {
                RectangleF rec = cp.Shape;
                PointF pt1 = rec.Location;
                PointF pt2 = new PointF(rec.Right, rec.Bottom);
                PointF pt1_ = GetZoomPoint(pt1, scalingFactor, oregionPoint);
                PointF pt2_ = GetZoomPoint(pt2, scalingFactor, oregionPoint);
                cp.Shape = new RectangleF(pt1_.X, pt1_.Y, pt2_.X - pt1_.X, pt2_.Y - pt1_.Y);
                // Bars in a circular group are rescaled the same way as the group's rectangle.
                foreach (CadSingleBar b in cp.Bars)
                {
                    RectangleF rect = b.Shape;
                    PointF pt1_1 = rect.Location;
                    PointF pt2_2 = new PointF(rect.Right, rect.Bottom);
                    PointF pt1_1_ = GetZoomPoint(pt1_1, scalingFactor, oregionPoint);
                    PointF pt2_2_ = GetZoomPoint(pt2_2, scalingFactor, oregionPoint);
                    b.Shape = new RectangleF(pt1_1_.X, pt1_1_.Y, pt2_2_.X - pt1_1_.X, pt2_2_.Y - pt1_1_.Y);
                }
            }
            foreach (CadRegularPolygon rp in this._CadRegularPolygonList)
            {
                RectangleF rec = rp.Shape;
                PointF pt1 = rec.Location;
                PointF pt2 = new PointF(rec.Right, rec.Bottom);
                PointF pt1_ = GetZoomPoint(pt1, scalingFactor, oregionPoint);
                PointF pt2_ = GetZoomPoint(pt2, scalingFactor, oregionPoint);
                rp.Shape = new RectangleF(pt1_.X, pt1_.Y, pt2_.X - pt1_.X, pt2_.Y - pt1_.Y);
            }
            // Requests a repaint once all coordinates have changed.
            this.Invalidate();
            if (aa != null) aa.Invoke();
        }

        /// <summary>
        /// 实现放大。oregionPoint为放大的坐标中心。
        /// </summary>
        private void ZoomIn(PointF oregionPoint)
        {
            if (GridPoints.Count > 1)//当只有一个网格线点时，避免红色XY线不见
            {
                PointF pt1 = GridPoints[0].Shape;
                PointF pt2 = GridPoints[1].Shape;
                // The distance between the first two grid points is taken as the current grid
                // spacing on screen.
                double len = Math.Sqrt(Math.Pow((pt1.X - pt2.X), 2) + Math.Pow((pt1.Y - pt2.Y), 2));
                // Zoom-in stops once that spacing passes ten primary-screen widths, for example
                // 19200 pixels on a screen 1920 pixels wide.
                double len1 = Screen.PrimaryScreen.Bounds.Width * 10;
                if (len > len1)
                {
                    MessageBox.Show("Can't zoom in any more!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

            }
            // LastZoom is captured before SumScalingFactor changes, so it holds the zoom value
            // from before this step.
            this.LastZoom = this.ZoomScale;
            // SumScalingFactor accumulates every step as a product, for example two zoom-ins at
            // 0.1 give 1.1 × 1.1 = 1.21.
            this.SumScalingFactor *= (1.0f + this.ScalingFactor);
            this.Zoom(oregionPoint, this.ScalingFactor);
        }

        /// <summary>
        /// 实现缩小。oregionPoint为缩小的坐标中心。
        /// </summary>
        private void ZoomOut(PointF oregionPoint)
        {
            if (GridPoints.Count > 1)//当只有一个网格线点时，避免红色XY线不见
            {
                PointF pt1 = GridPoints[0].Shape;
                PointF pt2 = GridPoints[1].Shape;
                double len = Math.Sqrt(Math.Pow((pt1.X - pt2.X), 2) + Math.Pow((pt1.Y - pt2.Y), 2));
                // Zoom-out stops once adjacent grid points are less than one pixel apart.
                if (len < 1)
                {
                    MessageBox.Show("Can't zoom out any more!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            this.LastZoom = this.ZoomScale;
            // Zoom-out multiplies by (1 - ScalingFactor) and passes the negated factor, so a
            // zoom-in followed by a zoom-out gives 1.1 × 0.9 = 0.99 rather than exactly 1.
            this.SumScalingFactor *= (1.0f - this.ScalingFactor);
            this.Zoom(oregionPoint, -this.ScalingFactor);
        }

        /// <summary>
        /// 实现放大。base.Width/2、base.Height/2为放大的坐标中心。
        /// </summary>
        public void ZoomIn()
        {
            // Width and Height are integers, so the division truncates; a control 801 pixels wide
            // zooms about x = 400.
            PointF oregionPoint = new PointF(this.Width / 2, this.Height / 2);
            this.ZoomIn(oregionPoint);
        }

        /// <summary>
        /// 实现缩小。base.Width / 2 、base.Height / 2  为缩小的坐标中心。
        /// </summary>
        public void ZoomOut()
        {
            PointF oregionPoint = new PointF(this.Width / 2, this.Height / 2);
            this.ZoomOut(oregionPoint);
        }

        /// <summary>
        /// 获取polygon的矩形。
        /// </summary>
        /// <param name="polygon">多角形</param>
        /// <returns>矩形</returns>
        public RectangleF GetExtent(List<PointF> polygon)
        {
            // An empty list returns RectangleF.Empty; a single point gives a rectangle of zero
            // width and height at that point.
            RectangleF r = System.Drawing.RectangleF.Empty;
            if (polygon.Count > 0)
            {
                // The minimums start at float.MaxValue and the maximums at float.MinValue, so the
                // first point replaces all four bounds.
                float minX = float.MaxValue;
                float minY = float.MaxValue;
                float maxX = float.MinValue;
                float maxY = float.MinValue;
                foreach (PointF p in polygon)
                {
                    minX = Math.Min(minX, p.X);
                    minY = Math.Min(minY, p.Y);
                    maxX = Math.Max(maxX, p.X);
                    maxY = Math.Max(maxY, p.Y);
                }
                // Width and height come from the spread between the extremes, for example the
                // points (2,5) and (8,1) give (2,1,6,4).
                r = new RectangleF(minX, minY, maxX - minX, maxY - minY);
            }
            return r;
        }

        /// <summary>
        /// 判断一个点是否在一个矩形内
        /// </summary>
        /// <param name="pt">点</param>
        /// <param name="rect">矩形</param>
        /// <returns>判断结果</returns>
        public bool IsPointInRect(PointF pt, RectangleF rect)
        {
            // All four comparisons are inclusive, so a point lying on an edge counts as inside.
            return (rect.Left <= pt.X) && (rect.Right >= pt.X) && (rect.Top <= pt.Y) && (rect.Bottom >= pt.Y);
        }

        /// <summary>
        /// Two points count as the same when they are less than one unit apart, for example (0,0)
        /// and (0.6,0.6) at distance about 0.85.
        /// </summary>
        private bool IsSamePoint(PointF pt1, PointF pt2)
        {
            double dist = Math.Sqrt(Math.Pow(pt1.X - pt2.X, 2) + Math.Pow(pt1.Y - pt2.Y, 2));
            if (dist < 1) return true;
            return false;
        }

        /// <summary>
        /// 判断一个点是否在一个多边形内
        /// </summary>
        /// <param name="p">点</param>
        /// <param name="polgon">多边形</param>
        /// <returns>判断结果</returns>
        public bool IsPointWithin(PointF p, List<PointF> polgon)
        {
            //Jordan曲线定理
            bool c = false;
            // j trails i by one vertex, starting at the last one, so every edge including the
            // closing edge from the last vertex back to the first is tested; an empty list returns
            // false.
            for (int i = 0, j = polgon.Count - 1; i < polgon.Count; j = i++)
            {
                // An edge toggles the result when it crosses the horizontal line through p to the
                // right of p. The half-open Y test (<= on one end, < on the other) counts a vertex
                // shared by two edges only once, and it is never true for a horizontal edge, so
                // the division by the Y difference is only reached when that difference is
                // nonzero.
                if (((polgon[i].Y <= p.Y) && (p.Y < polgon[j].Y) || (polgon[j].Y <= p.Y) && (p.Y < polgon[i].Y)) && (p.X < (polgon[j].X - polgon[i].X) * (p.Y - polgon[i].Y) / (polgon[j].Y - polgon[i].Y) + polgon[i].X))
                {
                    // An odd number of crossings means inside; points exactly on an edge may come
                    // out either way.
                    c = !c;
                }
            }
            return c;
        }

        /// <summary>
        /// 获取一个矩形的所有顶点，在矩形的每条边上均匀插值
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <returns>所有顶点集合</returns>
        private List<PointF> GetRectVertics(RectangleF rect)
        {
            List<PointF> res = new List<PointF>();
            // 矩形每两个顶点之间的插值
            List<PointF> vertics = CadShape.GetRectVertics(rect);
            vertics.Add(vertics[0]);
            // Each edge gets num samples at fractions 0.1 through 1.0, so each edge's end point is
            // also included; with four corners this gives 40 points plus the 5 entries of the
            // closed list.
            int num = 10;
            for (int i = 0; i < (vertics.Count - 1);i++ )
            {
                PointF ptStart = vertics[i];
                PointF ptend = vertics[i + 1];
                for (int j = 1; j <= num; j++)
                {
                    PointF ptMid = this.GetPointOnLine(ptStart, ptend, j * 0.1f);
                    res.Add(ptMid);
                }
            }
            // The corners are added again, so they appear more than once in the result; the tests
            // that use these points only ask whether any or all of them meet a condition, so the
            // repeats do not change their answers.
            foreach (PointF vertic in vertics)
            {
                res.Add(vertic);
            }
            return res;
        }

        /// <summary>
        /// Returns the point at fraction scale2Start along the segment, 0 giving ptStart and 1
        /// giving ptend; it is the same formula as the two-point GetZoomPoint.
        /// </summary>
        private PointF GetPointOnLine(PointF ptStart, PointF ptend, float scale2Start)
        {
            return new PointF(ptStart.X * (1.0f - scale2Start) + ptend.X * scale2Start, ptStart.Y * (1.0f - scale2Start) + ptend.Y * scale2Start);

        }

        /// <summary>
        /// 判断一个矩形和多边形是否相交
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="polygon">多角形</param>
        /// <returns>判断结果</returns>
        public bool RectIntersectsPolygon(RectangleF rect, List<PointF> polygon)
        {
            // 矩形每两个顶点之间的插值
            List<PointF> innerPts = GetRectVertics(rect);
            // If every sampled point of the rectangle outline lies inside the polygon, the
            // rectangle is treated as enclosed by it and the method returns false.
            bool hasOut = false;
            foreach (PointF pt in innerPts)
            {
                if (!IsPointWithin(pt, polygon))
                {
                    hasOut = true;
                    break;
                }
            }
            if (!hasOut) return false;

            // Once some sample is known to be outside, any sample inside means the rectangle
            // outline crosses the polygon.
            foreach (PointF pt in innerPts)
            {
                if (IsPointWithin(pt, polygon))
                {
                    return true;
                }
            }
            // No sample is inside the polygon, so the remaining case is a polygon that lies inside
            // the rectangle, detected through its vertices.
            foreach (PointF pt in polygon)
            {
                if (IsPointInRect(pt, rect))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断一个矩形是否包含多边形
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="polygon">多角形</param>
        /// <returns>判断结果</returns>
        public bool RectContainsPolygon(RectangleF rect, List<PointF> polygon)
        {
            // A polygon counts as contained when all its vertices lie in the rectangle, edges
            // included; an empty polygon returns true.
            foreach (PointF pt in polygon)
            {
                if (!IsPointInRect(pt, rect))
                {
                    return false;
                }
            }
            return true;
        }

        private float GetPointsDist(PointF pt1, PointF pt2)
        {
            // Euclidean distance, computed in double and narrowed to float.
            return Convert.ToSingle(Math.Sqrt(Math.Pow(pt1.X - pt2.X, 2) + Math.Pow(pt1.Y - pt2.Y, 2)));
        }

        /// <summary>
        /// 判断两个矩形是否相交
        /// </summary>
        /// <param name="rect1">矩形</param>
        /// <param name="rect2">矩形</param>
        /// <returns>判断结果</returns>
        private bool IsRectIntersects(RectangleF rect1, RectangleF rect2)
        {
            // The rectangles overlap unless one lies wholly beyond another on some side; because
            // the comparisons are strict, rectangles that only touch along an edge count as
            // intersecting.
            if (rect1.Top > rect2.Bottom)
                return false;
            if (rect2.Top > rect1.Bottom)
                return false;
            if (rect1.Left > rect2.Right)
                return false;
            if (rect2.Left > rect1.Right)
                return false;
            return true;
        }

        /// <summary>
        /// 判断一个矩形是否包含另一个矩形
        /// </summary>
        /// <param name="rect1">外矩形</param>
        /// <param name="rect2">内矩形</param>
        /// <returns>判断结果</returns>
        private bool IsRectContains(RectangleF rect1, RectangleF rect2)
        {
            // Containment is inclusive, so a rectangle contains itself.
            return rect1.Left <= rect2.Left && rect1.Top <= rect2.Top && rect1.Right >= rect2.Right && rect1.Bottom >= rect2.Bottom;
        }

        private PointF GetRectCenter(RectangleF rect)
        {
            // The centre is the top-left corner plus half the width and height, for example
            // (10,20,40,60) gives (30,50).
            return new PointF(rect.Left + rect.Width / 2.0f, rect.Top + rect.Height / 2.0f);
        }

        private bool IsPointInCircle(PointF pt, PointF center, float radius)
        {
            // A point exactly on the circle counts as inside.
            return GetPointsDist(pt, center) <= radius;
        }

        private bool IsPointInEllipse(PointF pt, PointF center, float xxRadius, float yyRadius)
        {
            // Standard ellipse equation with half-axes xxRadius and yyRadius; a value of zero or
            // less means inside or on the curve. For the centre (0,0) with half-axes 4 and 2, the
            // point (2,1) gives 0.25 + 0.25 - 1 = -0.5, which is inside.
            double res = Math.Pow(pt.X - center.X, 2) / (xxRadius * xxRadius) + Math.Pow(pt.Y - center.Y, 2) / (yyRadius * yyRadius) - 1;
            return res <= 0;
        }
        private bool IsRectIntersectEllipse(RectangleF rect, RectangleF ellipse)
        {
            // The cheap bounding-box test runs first and rejects shapes that are far apart before
            // any sampling.
            if (!IsRectIntersects(rect, ellipse))//矩形之间不相交
                return false;
            PointF ellipsecenter = new PointF(ellipse.Left + ellipse.Width / 2.0f, ellipse.Top + ellipse.Height / 2.0f);
            // An ellipse whose centre is inside the rectangle is treated as intersecting it
            // without further checks.
            if (this.IsPointInRect(ellipsecenter, rect))//椭圆心在矩形内
                return true;
            // Otherwise the ellipse must contain one of the sampled rectangle outline points,
            // using the bounding box's half-width and half-height as the half-axes.
            List<PointF> pts = GetRectVertics(rect);
            foreach (PointF pt in pts)//矩形顶点在椭圆内
            {
                if (this.IsPointInEllipse(pt, ellipsecenter, ellipse.Width / 2.0f, ellipse.Height / 2.0f))
                    return true;
            }
            return false;
        }
        private bool IsRectIntersectCicle(RectangleF rect, RectangleF circle)
        {
            if (!IsRectIntersects(rect, circle))//矩形之间不相交
                return false;
            PointF ellipsecenter = new PointF(circle.Left + circle.Width / 2.0f, circle.Top + circle.Height / 2.0f);
            if (this.IsPointInRect(ellipsecenter, rect))//圆心在矩形内
                return true;
            List<PointF> pts = GetRectVertics(rect);
            foreach (PointF pt in pts)//矩形顶点在圆内
            {
                // The circle's radius is taken as half the width of its bounding rectangle; the
                // height is not used.
                if (this.IsPointInCircle(pt, ellipsecenter, circle.Width / 2.0f))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the distance to the nearest vertex, not to the nearest edge; an empty list
        /// returns double.MaxValue.
        /// </summary>
        private double GetDistPoint2Polygon(PointF pt, List<PointF> polygon)
        {
            double ptMin = double.MaxValue;
            double ptDis;
            foreach (PointF pt1 in polygon)
            {
                ptDis = Math.Sqrt(Math.Pow(pt.X - pt1.X, 2) + Math.Pow(pt.Y - pt1.Y, 2));
                if (ptDis < ptMin)
                {
                    ptMin = ptDis;
                }
            }
            return ptMin;
        }

        /// <summary>
        /// Picks, among the candidates, the shape whose vertices come closest to pt, makes it the
        /// only selected one of the list, and returns it, or null for an empty list.
        /// </summary>
        private CadShape GetPointSelect(List<CadShape> selectedShapes, PointF pt)
        {
            CadShape cs = null;
            double ptMin = double.MaxValue;
            List<PointF> polygon;
            double dist;
            foreach (CadShape s in selectedShapes)
            {
                // Every candidate is deselected as it is visited, so after the loop only the
                // winner is selected again.
                s.IsSelected = false;
                polygon = s.ToPoints();
                dist = GetDistPoint2Polygon(pt, polygon);
                // The strict comparison keeps the earliest shape in the list when two are equally
                // close.
                if (dist < ptMin)
                {
                    cs = s;
                    ptMin = dist;
                }
            }
            if (cs != null)
            {
                cs.IsSelected = true;
            }
            return cs;
        }

        /// <summary>
        /// 获取被选中的所有图形
        /// </summary>
        /// <returns></returns>
        public List<CadShape> GetSelectedShapes()
        {
            List<CadShape> res = new List<CadShape>();
            // Shapes are read from CadShapeListAll in the order GetShapesInorder gives, and that
            // order is kept in the result.
            List<CadShape> shapes = CadShapeListAll.GetShapesInorder();
            foreach (CadShape s in shapes)
            {
                if (s.IsSelected)
                {
                    res.Add(s);
                }
            }
            return res;
        }
        #endregion
    }
}
