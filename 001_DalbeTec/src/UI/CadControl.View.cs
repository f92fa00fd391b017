/*
 * Keeps every shape in screen-pixel coordinates and converts between those pixels and map
 * coordinates using OriginPoint and the product of ZoomScaleOrigion and SumScalingFactor. Zooming
 * rewrites the stored coordinates directly. ZoomAll and ZoomByScale multiply every point,
 * rectangle corner, grid node and the origin about the control's (0,0) corner, then hand an offset
 * to Pan and adjust SumScalingFactor so that later conversions still agree with the new pixels. A
 * unit-system change resets ZoomScaleOrigion and rescales the grid spacing. InitGrid rebuilds grid
 * nodes around OriginPoint, and FindSnapPoint searches grid nodes and shape vertices near a
 * location. Go2FullView and GoBackFromFullView share saved fields, so they must be called as a
 * pair, in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalbeTec.Shape;
using DalbeTec.Shapes;
using System.Drawing;

namespace DalbeTec.UI
{
    /// <summary>
    /// 平面布置图功能的核心类，就如单代号网络计划图一样
    /// </summary>
    public partial class CadControl : UserControl
    {
        #region 缩放平移相关elta

        /// <summary>
        /// Handlers attached here are stored in a separate delegate field. ZoomAll and FullView
        /// invoke that field after repainting; ZoomByScale, Go2FullView and GoBackFromFullView do
        /// not.
        /// </summary>
        public event ZoomSacleChange ZoomSacleChanged
        {
            add { aa += value; }
            remove { aa -= value; }
        }

        /// <summary>
        /// Map units per screen pixel, as used by the coordinate conversions: the unit-system base
        /// factor times the running zoom factor. For example, a base of 0.5 and a running factor of
        /// 2 give 1 map unit per pixel.
        /// </summary>
        public double ZoomScale
        {
            get { return ZoomScaleOrigion * SumScalingFactor; }
        }

        #endregion 缩放平移相关Delta

        #region 坐标转换

        /// <summary>
        /// 屏幕坐标转地理坐标
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public MapPoint FromScreenPoint2MapPoint(PointF pt)
        {
            // OriginPoint's pixel position is where map (0,0) appears on screen, so it serves as
            // the conversion center; the result is then rebuilt into a new MapPoint.
            PointF center = OriginPoint.Shape;
            MapPoint p = FromScreenPoint2MapPoint(pt, center, ZoomScaleOrigion * SumScalingFactor);
            return new MapPoint(p.X, p.Y);
        }
        /// <summary>
        /// 地理坐标转屏幕坐标
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public PointF FromMapPoint2ScreenPoint(MapPoint pt)
        {
            PointF center = OriginPoint.Shape;
            return FromMapPoint2ScreenPoint(pt, center, ZoomScaleOrigion * SumScalingFactor);
        }
        /// <summary>
        /// 屏幕坐标转地理坐标
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="center"></param>
        /// <param name="scale">单位像素数目/米</param>
        /// <returns></returns>
        internal MapPoint FromScreenPoint2MapPoint(PointF pt, PointF center, double scale)
        {
            // The pixel offset from the center is multiplied by scale, and Y is negated because
            // screen Y grows downward while map Y grows upward. For example, center (100,100),
            // point (110,90) and scale 2 give map (20,20).
            float x = pt.X - center.X;
            float y = pt.Y - center.Y;

            return new MapPoint(x * scale, -y * scale);
        }
        /// <summary>
        /// 地理坐标转屏幕坐标
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="center"></param>
        /// <param name="scale">单位像素数目/米</param>
        /// <returns></returns>
        internal PointF FromMapPoint2ScreenPoint(MapPoint pt, PointF center, double scale)
        {
            // This reverses the method above: map values are divided by scale, X is added to the
            // center and Y is subtracted. Map (20,20) at scale 2 around (100,100) returns to
            // (110,90).
            float x = Convert.ToSingle(pt.X / scale);
            float y = Convert.ToSingle(pt.Y / scale);

            return new PointF(center.X + x, center.Y - y);
        }

        #endregion

        #region ZoomAll

        /// <summary>
        /// 缩放至当前图层全部可见
        /// </summary>
        public void ZoomAll()
        {
            // Empty bounds, or bounds with zero width or height, return early, which also avoids
            // dividing by zero below. A lone point or a perfectly horizontal line therefore leaves
            // the view unchanged.
            RectangleF bounds = GetAllShapsBounds();
            if (bounds == RectangleF.Empty || bounds.Width == 0 || bounds.Height == 0)
                return;
            PointF center = GetRectCenter(bounds);

            // Leaves a 30-pixel margin. d is the smaller of the two ratios, so both dimensions
            // fit. Example: an 800x600 control gives 770x570; bounds of 100x50 give b=7.7 and
            // c=11.4, so d=7.7.
            RectangleF rectView = new RectangleF(0, 0, this.Width - 30, this.Height - 30);
            double b = rectView.Width / bounds.Width;
            double c = rectView.Height / bounds.Height;
            float d = Convert.ToSingle(Math.Min(c, b));
            // Pixel coordinates grow by d, so the map units per pixel must shrink by d to keep the
            // conversions consistent. With d=7.7, a running factor of 1 becomes about 0.13.
            SumScalingFactor /= d;
            float scale = d;

            // Items of the CadPoint lists have their Shape assigned inside foreach, so CadPoint is
            // a class. This local therefore refers to OriginPoint itself, and the next line
            // rescales the real origin.
            CadPoint originPointClone = OriginPoint;

            originPointClone.Shape = new PointF(OriginPoint.Shape.X * scale, OriginPoint.Shape.Y * scale);

            // ShapeTmp's points are scaled in place like every other stored coordinate, so they
            // stay aligned with the rest after the zoom.
            if (ShapeTmp.Count > 0)
            {
                for (int i = 0; i < ShapeTmp.Count; i++)
                {
                    ShapeTmp[i] = new PointF(ShapeTmp[i].X * scale, ShapeTmp[i].Y * scale);
                }
            }
            // Each vertex is replaced individually, and RefreshArcs runs only after all of that
            // polygon's vertices have moved.
            foreach (CadIrregularPolygon clone in _CadIrregularPolygonList)
            {
                for (int i = 0; i < clone.Shape.Count; i++)
                {
                    clone.Shape[i] = new PointF(
                        clone.Shape[i].X * scale,
                        clone.Shape[i].Y * scale
                        );
                }
                clone.RefreshArcs();
            }
            foreach (CadPoint clone in _CadPointList)
            {
                clone.Shape = new PointF(
                     clone.Shape.X * scale,
                     clone.Shape.Y * scale
                     );
            }
            if (_LineY != null)
            {
                _LineY.Shape = new PointF(
                     _LineY.Shape.X * scale,
                     _LineY.Shape.Y * scale
                     );
            }
            if (_OutputCenterPoint != null)
            {
                _OutputCenterPoint.Shape = new PointF(_OutputCenterPoint.Shape.X * scale,
                     _OutputCenterPoint.Shape.Y * scale
                     );
            }
            // Grid nodes are scaled along with the shapes, so the grid keeps its map spacing
            // without a call to InitGrid.
            foreach (CadPoint clone in GridPoints)
            {
                clone.Shape = new PointF(
                     clone.Shape.X * scale,
                     clone.Shape.Y * scale
                     );
            }
            // Rectangles are scaled through both corners. For example, (10,20,30,40) at scale 2
            // has corners (20,40) and (80,120), which become (20,40,60,80), so location and size
            // both double.
            foreach (CadSingleBar clone in _CadSingleBarList)
            {
                RectangleF boundss = clone.Shape;
                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);
            }
            // A pattern bar has its own outer rectangle and a Bars list; both are scaled by the
            // same factor, so the bars keep their place inside the container.
            foreach (CadRectangularPatternBar clone in _CadRectangularPatternBarList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);
                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);

                foreach (CadSingleBar cl in clone.Bars)
                {
                    RectangleF boundsss = cl.Shape;

                    PointF p11 = boundsss.Location;
                    PointF p22 = new PointF(boundsss.Right, boundsss.Bottom);
                    PointF p33 = new PointF(p11.X * scale, p11.Y * scale);
                    PointF p44 = new PointF(p22.X * scale, p22.Y * scale);

                    cl.Shape = new RectangleF(p33.X, p33.Y, p44.X - p33.X, p44.Y - p33.Y);

                }
            }
            foreach (CadRectangle clone in _CadRectangleList)
            {

                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);

            }
            foreach (CadEllipse clone in _CadEllipseList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);

            }
            foreach (CadCircle clone in _CadCircleList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);
            }
            foreach (CadCircularPatternBar clone in _CadCircularPatternBarList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);

                foreach (CadSingleBar cr in clone.Bars)
                {
                    RectangleF boundsss = cr.Shape;

                    PointF p11 = boundsss.Location;
                    PointF p22 = new PointF(boundsss.Right, boundsss.Bottom);
                    PointF p33 = new PointF(p11.X * scale, p11.Y * scale);
                    PointF p44 = new PointF(p22.X * scale, p22.Y * scale);

                    cr.Shape = new RectangleF(p33.X, p33.Y, p44.X - p33.X, p44.Y - p33.Y);
                }
            }
            foreach (CadRegularPolygon clone in _CadRegularPolygonList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);
            }
            // After scaling, the bounds center sits at center*d, and this offset moves it to the
            // middle of the control. Example: center (50,40), d=7.7 and an 800x600 control put it
            // at (385,308), giving dx=15 and dy=-8. Width/2 is integer division, so an odd width
            // drops half a pixel.
            float dx = this.Width / 2 - center.X * d;
            float dy = this.Height / 2 - center.Y * d;
            Pan(dx, dy, false);
            // Repaints first, then notifies the handlers attached through ZoomSacleChanged.
            Invalidate();
            if (aa != null)
                aa();
        }
        #endregion ZoomAll

        #region ZoomAll By Scale

        /// <summary>
        /// 根据设定的比例进行缩放
        /// </summary>
        /// <param name="scale"></param>
        private void ZoomByScale(float scale)
        {


            // Applies the same scaling as ZoomAll, but with the factor given by the caller, and
            // without any pan, repaint or event; the callers do those themselves.
            CadPoint originPointClone = OriginPoint;

            originPointClone.Shape = new PointF(OriginPoint.Shape.X * scale, OriginPoint.Shape.Y * scale);

            if (ShapeTmp.Count > 0)
            {
                for (int i = 0; i < ShapeTmp.Count; i++)
                {
                    ShapeTmp[i] = new PointF(ShapeTmp[i].X * scale, ShapeTmp[i].Y * scale);
                }
            }
            foreach (CadIrregularPolygon clone in _CadIrregularPolygonList)
            {
                for (int i = 0; i < clone.Shape.Count; i++)
                {
                    clone.Shape[i] = new PointF(
                        clone.Shape[i].X * scale,
                        clone.Shape[i].Y * scale
                        );
                }
                clone.RefreshArcs();
            }
            foreach (CadPoint clone in _CadPointList)
            {
                clone.Shape = new PointF(
                     clone.Shape.X * scale,
                     clone.Shape.Y * scale
                     );
            }
            if (_LineY != null)
            {
                _LineY.Shape = new PointF(
                     _LineY.Shape.X * scale,
                     _LineY.Shape.Y * scale
                     );
            }
            if (_OutputCenterPoint != null)
            {
                _OutputCenterPoint.Shape = new PointF(_OutputCenterPoint.Shape.X * scale,
                     _OutputCenterPoint.Shape.Y * scale
                     );
            }

            // Grid nodes are scaled here too, so the grid and the shapes stay aligned without a
            // rebuild.
            foreach (CadPoint clone in GridPoints)
            {
                clone.Shape = new PointF(
                     clone.Shape.X * scale,
                     clone.Shape.Y * scale
                     );
            }
            // Each rectangle-based shape is scaled through its top-left and bottom-right corners,
            // which scales location and size together.
            foreach (CadSingleBar clone in _CadSingleBarList)
            {

                RectangleF boundss = clone.Shape;
                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);
            }
            foreach (CadRectangularPatternBar clone in _CadRectangularPatternBarList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);
                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);

                foreach (CadSingleBar cl in clone.Bars)
                {

                    RectangleF boundsss = cl.Shape;

                    PointF p11 = boundsss.Location;
                    PointF p22 = new PointF(boundsss.Right, boundsss.Bottom);
                    PointF p33 = new PointF(p11.X * scale, p11.Y * scale);
                    PointF p44 = new PointF(p22.X * scale, p22.Y * scale);

                    cl.Shape = new RectangleF(p33.X, p33.Y, p44.X - p33.X, p44.Y - p33.Y);

                }
            }
            foreach (CadRectangle clone in _CadRectangleList)
            {

                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);

            }
            foreach (CadEllipse clone in _CadEllipseList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);

            }
            foreach (CadCircle clone in _CadCircleList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);
            }

            foreach (CadCircularPatternBar clone in _CadCircularPatternBarList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);

                foreach (CadSingleBar cr in clone.Bars)
                {

                    RectangleF boundsss = cr.Shape;

                    PointF p11 = boundsss.Location;
                    PointF p22 = new PointF(boundsss.Right, boundsss.Bottom);
                    PointF p33 = new PointF(p11.X * scale, p11.Y * scale);
                    PointF p44 = new PointF(p22.X * scale, p22.Y * scale);

                    cr.Shape = new RectangleF(p33.X, p33.Y, p44.X - p33.X, p44.Y - p33.Y);
                }
            }
            foreach (CadRegularPolygon clone in _CadRegularPolygonList)
            {
                RectangleF boundss = clone.Shape;

                PointF p1 = boundss.Location;
                PointF p2 = new PointF(boundss.Right, boundss.Bottom);
                PointF p3 = new PointF(p1.X * scale, p1.Y * scale);
                PointF p4 = new PointF(p2.X * scale, p2.Y * scale);

                clone.Shape = new RectangleF(p3.X, p3.Y, p4.X - p3.X, p4.Y - p3.Y);
            }
            // Resetting the factor to 1 makes ZoomScale equal ZoomScaleOrigion. The callers pass
            // the old running factor as scale, so pixels and factor change together. Example: with
            // a factor of 0.5, coordinates are halved while the map units per pixel double,
            // leaving every map position unchanged.
            SumScalingFactor = 1;
        }
        /// <summary>
        /// 全视图
        /// </summary>
        public void FullView()
        {
            // ZoomScale divided by ZoomScaleOrigion is the running factor SumScalingFactor, so
            // scaling by it returns to the base zoom.
            float dd = Convert.ToSingle(ZoomScale / ZoomScaleOrigion);
            ZoomByScale(dd);
            // Pans so that OriginPoint, where map (0,0) lies, lands at the center of the control.
            float dx = this.Width / 2 - OriginPoint.Shape.X;
            float dy = this.Height / 2 - OriginPoint.Shape.Y;
            Pan(dx, dy, false);
            Invalidate();
            if (aa != null)
                aa();
        }
        /// <summary>
        /// 返回全视图
        /// </summary>
        public void Go2FullView()
        {
            // Stores the running factor, the applied scale and the pan offsets in fields that
            // GoBackFromFullView reads. A second call before going back overwrites them, and no
            // zoom event is raised here.
            oldScale = SumScalingFactor;
            scale = Convert.ToSingle(ZoomScale / ZoomScaleOrigion);
            ZoomByScale(scale);
            delX = this.Width / 2 - OriginPoint.Shape.X;
            delY = (this.Height / 2 - OriginPoint.Shape.Y);
            Pan(delX, delY, false);
            Invalidate();
        }
        /// <summary>
        /// 从全视图返回
        /// </summary>
        public void GoBackFromFullView()
        {
            // Undoes Go2FullView in reverse order. The pan is removed first because it was applied
            // after scaling; then the view is scaled by the reciprocal (0.5 becomes 2), and the
            // running factor that ZoomByScale reset to 1 is restored.
            Pan(-delX, -delY, false);
            ZoomByScale(1 / scale);
            SumScalingFactor = oldScale;
            Invalidate();
        }
        #endregion ZoomAll By Scale

        #region UnitSystem

        private void UnitChangedMethod()
        {
            // Keeps the previous base factor so the grid spacing can be rescaled by the ratio of
            // new to old.
            LastScale = ZoomScaleOrigion;
            // The base factor is 40 inches expressed in the selected unit, divided by minLength.
            // With minLength 100 this gives 0.4 for Inch, 10.16 for Millimeter, about 0.0333 for
            // Feet and 0.01016 for Meters. None sets 1, and any other value leaves the factor
            // unchanged.
            double W = 40;
            if (_UnitSystem == UnitSystem.Inch)
            {
                ZoomScaleOrigion = W / minLength;
            }
            else if (_UnitSystem == UnitSystem.Millimeter)
            {
                ZoomScaleOrigion = (W * 25.4) / minLength; //（W*25.4 毫米）/ 转换后的单位对应的毫米数
            }
            else if (_UnitSystem == UnitSystem.Feet)
            {
                ZoomScaleOrigion = (W / 12) / minLength; // 1 Feet = 12 Inches
            }
            else if (_UnitSystem == UnitSystem.Meters)
            {
                ZoomScaleOrigion = (W * 25.4 / 1000) / minLength;// 25.4 毫米 = 1 Inches, 25.4/1000 米 = 1 Inches
            }
            else if (_UnitSystem == UnitSystem.None)
            {
                ZoomScaleOrigion = 1;
            }
            // Spacing is kept in map units, so it scales with the unit ratio. ZoomScale scales by
            // the same ratio, so InitGrid's pixel spacing stays the same; for example, Inch to
            // Millimeter turns a spacing of 1 into 25.4. Before IsLoaded, the spacing is left
            // alone and the grid is not rebuilt here.
            if (IsLoaded)
            {
                _GridSettings.SpacingX *= ZoomScaleOrigion / LastScale;
                _GridSettings.SpacingY *= ZoomScaleOrigion / LastScale;
                InitGrid();
            }
        }

        #endregion UnitSystem
        /// <summary>
        /// 基本形状的集合
        /// </summary>
        #region 列表

        public CadRectangularPatternBarList CadRectangularPatternBarList
        {
            // Each list property returns the control's own list object, so shapes added or removed
            // through it are the ones that the zoom and snap code iterate.
            get { return _CadRectangularPatternBarList; }
        }

        public CadRectangleList CadRectangleList
        {
            get { return _CadRectangleList; }
        }

        public CadIrregularPolygonList CadIrregularPolygonList
        {
            get { return _CadIrregularPolygonList; }
        }

        public CadRegularPolygonList CadRegularPolygonList
        {
            get { return _CadRegularPolygonList; }
        }

        public CadCircularPatternBarList CadCircularPatternBarList
        {
            get { return _CadCircularPatternBarList; }
        }

        public CadCircleList CadCircleList
        {
            get { return _CadCircleList; }
        }

        public CadPointList CadPointList
        {
            get { return _CadPointList; }
        }

        public CadSingleBarList CadSingleBarList
        {
            get { return _CadSingleBarList; }
        }
        public CadEllipseList CadEllipseList
        {
            get { return _CadEllipseList; }
        }
        #endregion 列表

        #region 栅格

        public GridSettings GridSettings
        {
            get { return _GridSettings; }
            set
            {
                // Replacing the settings rebuilds the grid from the new spacing and counts, then
                // repaints.
                _GridSettings = value;
                InitGrid();
                Invalidate();
                if (w != null)
                    w();
            }
        }
        /// <summary>
        /// 创建栅格
        /// </summary>
        private void InitGrid()
        {
            // Old nodes are cleared first, so nodes from earlier settings or zoom levels do not
            // remain.
            GridPoints.Clear();
            // Pixel spacing is map spacing divided by map units per pixel; for example, a spacing
            // of 10 at ZoomScale 0.5 gives 20 pixels.
            float dx = Convert.ToSingle(_GridSettings.SpacingX / ZoomScale);
            float dy = Convert.ToSingle(_GridSettings.SpacingY / ZoomScale);
            int numX = _GridSettings.NumX;
            int numY = _GridSettings.NumY;
            // An odd count is reduced by one so the middle node falls exactly on OriginPoint. NumX
            // 5 becomes 4, and the inclusive loop then makes 5 columns with the third on the
            // origin; the total is (numX+1)*(numY+1) nodes.
            if (numX % 2 == 1)
            {
                numX--;
            }
            if (numY % 2 == 1)
            {
                numY--;
            }
            // The first node is the top-left one: the origin minus half the grid span on each
            // axis.
            PointF pt = new PointF(OriginPoint.Shape.X - dx * numX / 2, OriginPoint.Shape.Y - dy * numY / 2);
            for (int x = 0; x <= numX; x++)
            {
                // Y is the inner loop, so consecutive nodes are vertical neighbors one dy apart.
                // FindSnapPoint reads the distance between the first two nodes as the grid
                // spacing.
                for (int y = 0; y <= numY; y++)
                {
                    PointF cpt = new PointF(pt.X + x * dx, pt.Y + y * dy);

                    CadPoint cp = new CadPoint(cpt);
                    cp.FillColor = Color.Gray;
                    cp.Radius = 1;
                    cp.PointStyle = PointStyle.Circle;
                    GridPoints.Add(cp);

                }
            }
        }

        public bool IsShowGrid
        {
            get { return _IsShowGrid; }
            set
            {
                // Only a repaint is needed, because the grid nodes exist whether or not they are
                // shown.
                _IsShowGrid = value;
                Invalidate();
            }
        }

        #endregion 栅格
        /// <summary>
        /// 辅助功能（如正交、智能捕捉）
        /// </summary>
        #region 正交功能、智能捕捉等辅助功能

        public PointF SnapPoint
        {
            get
            {
                return _SnapPoint;
            }
            set
            {
                _SnapPoint = value;
            }
        }
        public event SnapeOn Snaped
        {
            add { ab += value; }
            remove { ab -= value; }
        }
        /// <summary>
        /// The threshold is compared with distances between stored coordinates, which are in
        /// pixels.
        /// </summary>
        public float SnapThreshold
        {
            get { return _SnapThreshold; }
            set { _SnapThreshold = value; }
        }
        private PointF FindSnapPoint(PointF location)
        {
            // PointF.Empty is (0,0) and stands for "nothing found", both between the two searches
            // and in the returned value.
            PointF ff = PointF.Empty;
            if (_SnapObject == ESnapObject.Grid || _SnapObject == ESnapObject.ShapesAndGrid)
            {
                // Fewer than two nodes gives a spacing of 0, so grid snapping is skipped unless
                // the threshold is zero or less. Snapping to the grid is allowed only when the
                // spacing is at least twice the threshold, so the capture zones of neighboring
                // nodes do not overlap.
                double gridDist = GridPoints.Count < 2 ? 0 : GetPointsDist(GridPoints[0].Shape, GridPoints[1].Shape);
                if (gridDist >= SnapThreshold * 2)
                {
                    foreach (CadPoint pt in GridPoints)
                    {
                        double dist = GetPointsDist(location, pt.Shape);
                        // The first node in list order within the threshold wins; it is not
                        // necessarily the nearest one.
                        if (dist <= _SnapThreshold)
                        {
                            ff = pt.Shape;
                            break;
                        }
                    }
                }
            }
            // In ShapesAndGrid mode a grid hit takes precedence, and the shapes are not searched.
            if (ff != PointF.Empty)
            {
                return ff;
            }
            if (_SnapObject == ESnapObject.Shapes || _SnapObject == ESnapObject.ShapesAndGrid)
            {
                // Candidates are the irregular polygon vertices, points, single-bar Location
                // values and the ToPoints output of the pattern bars, rectangles and regular
                // polygons. Ellipses and circles add no candidates.
                List<PointF> ptCollection = new List<PointF>();
                foreach (CadIrregularPolygon c in _CadIrregularPolygonList)
                {
                    ptCollection.AddRange(c.Shape.ToArray());
                }
                foreach (CadPoint point in _CadPointList)
                {
                    ptCollection.Add(point.Shape);
                }
                foreach (CadSingleBar bar in _CadSingleBarList)
                {
                    ptCollection.Add(bar.Location);
                }
                foreach (CadRectangularPatternBar c in _CadRectangularPatternBarList)
                {
                    ptCollection.AddRange(c.ToPoints().ToArray());
                }
                foreach (CadRectangle c in _CadRectangleList)
                {
                    ptCollection.AddRange(c.ToPoints().ToArray());
                }
                foreach (CadCircularPatternBar c in _CadCircularPatternBarList)
                {
                    ptCollection.AddRange(c.ToPoints().ToArray());
                }
                foreach (CadRegularPolygon c in _CadRegularPolygonList)
                {
                    ptCollection.AddRange(c.ToPoints().ToArray());
                }
                // Takes the first candidate within the threshold in collection order, so earlier
                // lists win over nearer points that come later. If none qualifies, PointF.Empty is
                // returned.
                foreach (PointF pt in ptCollection)
                {
                    double dist = GetPointsDist(location, pt);
                    if (dist <= _SnapThreshold)
                    {
                        ff = pt;
                        break;
                    }
                }
            }

            return ff;
        }

        #endregion 正交功能、智能捕捉等辅助功能
    }
}
