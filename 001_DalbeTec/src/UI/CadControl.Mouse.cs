/*
 * Implements the painting and mouse handling of the CAD drawing surface. OnPaint redraws
 * everything in layers: background and border, the fills and then the borders of all shapes, a
 * rubber-band preview of the shape being drawn, the selection box, the coordinate axes, grid
 * points, the snap marker and an optional horizontal guide line. The mouse handlers switch on the
 * current tool, and they share PtDowm, IsOnDragging, SelectBox, ShapeTmp and the snap point with
 * OnPaint. A mouse down stores the drag start, a mouse move pans, stretches the selection box or
 * extends the preview, and a mouse up commits a box or point selection before resetting the drag
 * state. Every handler that changes this state calls Invalidate so that OnPaint shows it.
 */
using DalbeTec.Properties;
using DalbeTec.Shape;
using DalbeTec.Shapes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace DalbeTec.UI
{
    public partial class CadControl : UserControl
    {
        /// <summary>
        /// Paints in a fixed order so that later layers sit on top: all fills before any border,
        /// then the previews, then the overlays. In design mode it stops after the background and
        /// border. Any exception thrown while painting is caught, the pending load flag is cleared
        /// and FullView is called.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            float y;
            PointF snapPoint;
            List<CadShape> shapesInorder;

            base.OnPaint(e);
            try
            {
                e.Graphics.Clear(this.BackColor);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                if (this.IsShowBorder)
                {
                    e.Graphics.DrawRectangle(Pens.Black, 0, 0, base.Width - 1, base.Height - 1);
                }
                if (base.DesignMode)
                {
                    return;
                }
                // The same ordered list drives both passes, so no fill can cover the border of a
                // shape drawn earlier.
                shapesInorder = this.CadShapeListAll.GetShapesInorder();
                foreach (CadShape cadShape in shapesInorder)
                {
                    cadShape.RenderFill(e.Graphics, this.Extent);
                }
                foreach (CadShape cadShape1 in 
                    from shape in shapesInorder
                    select shape)
                {
                    cadShape1.RenderBorder(e.Graphics, this.Extent);
                }
                // Each preview branch needs at least two entries in ShapeTmp: the first click and
                // the trailing cursor point that OnMouseMove keeps replacing.
                if (this._DrawType == ShapeType.Rectangle)
                {
                    if (this.ShapeTmp.Count > 1)
                    {
                        // Normalises two corners into a top-left rectangle. For example, (30,20)
                        // and (10,40) give X = 10, Y = 20, width 20 and height 20, so a drag in
                        // any direction yields a positive size.
                        y = Math.Min(this.ShapeTmp[0].X, this.ShapeTmp[1].X);
                        float c = Math.Min(this.ShapeTmp[0].Y, this.ShapeTmp[1].Y);
                        float num = Math.Abs(this.ShapeTmp[0].X - this.ShapeTmp[1].X);
                        float num3 = Math.Abs(this.ShapeTmp[0].Y - this.ShapeTmp[1].Y);
                        RectangleF rectangleF = new RectangleF(y, c, num, num3);
                        e.Graphics.FillRectangle(this.TmpBrush, rectangleF.Left, rectangleF.Top, rectangleF.Width, rectangleF.Height);
                        e.Graphics.DrawRectangle(Pens.Red, rectangleF.Left, rectangleF.Top, rectangleF.Width, rectangleF.Height);
                    }
                }
                else if (this._DrawType == ShapeType.RectangularPatternBarGroup)
                {
                    if (this.ShapeTmp.Count > 1)
                    {
                        float item1 = this.ShapeTmp[0].X;
                        snapPoint = this.ShapeTmp[1];
                        float single = Math.Min(item1, snapPoint.X);
                        item1 = this.ShapeTmp[0].Y;
                        snapPoint = this.ShapeTmp[1];
                        float single1 = Math.Min(item1, snapPoint.Y);
                        item1 = this.ShapeTmp[0].X;
                        snapPoint = this.ShapeTmp[1];
                        float x = Math.Abs(item1 - snapPoint.X);
                        item1 = this.ShapeTmp[0].Y;
                        snapPoint = this.ShapeTmp[1];
                        float y1 = Math.Abs(item1 - snapPoint.Y);
                        RectangleF rectangleF1 = new RectangleF(single, single1, x, y1);
                        e.Graphics.DrawRectangle(this.ExtentPen, rectangleF1.Left, rectangleF1.Top, rectangleF1.Width, rectangleF1.Height);
                        // Builds a new pattern-bar preview from the dragged rectangle on every
                        // paint and stores it in TempRegularBar, so that field always reflects the
                        // most recent frame.
                        this.TempRegularBar = new CadRectangularPatternBar(rectangleF1);
                        this.TempRegularBar.RenderBorder(e.Graphics, this.Extent);
                    }
                }
                else if (this._DrawType == ShapeType.Ellipse)
                {
                    if (this.ShapeTmp.Count > 1)
                    {
                        // The centre is taken as the smaller X and the smaller Y of the two
                        // points, and the half-axes are the absolute differences. For example,
                        // (50,50) and (80,70) give centre (50,50), half-axes 30 and 20, and
                        // bounding box (20,30,60,40).
                        y = Math.Min(this.ShapeTmp[0].X, this.ShapeTmp[1].X);
                        snapPoint = ShapeTmp[0];
                        float c1 = Math.Min(snapPoint.Y, ShapeTmp[1].Y);
                        snapPoint = ShapeTmp[0];
                        float num4 = Math.Abs(snapPoint.X - ShapeTmp[1].X);
                        snapPoint = ShapeTmp[0];
                        float num5 = Math.Abs(snapPoint.Y - ShapeTmp[1].Y);
                        RectangleF rectangleF2 = new RectangleF(y - num4, c1 - num5, num4 * 2f, num5 * 2f);
                        e.Graphics.DrawRectangle(this.ExtentPen, rectangleF2.Left, rectangleF2.Top, rectangleF2.Width, rectangleF2.Height);
                        e.Graphics.FillEllipse(this.TmpBrush, rectangleF2.Left, rectangleF2.Top, rectangleF2.Width, rectangleF2.Height);
                        e.Graphics.DrawEllipse(Pens.Red, rectangleF2.Left, rectangleF2.Top, rectangleF2.Width, rectangleF2.Height);
                        // These two 10-pixel lines draw a cross marking the centre.
                        e.Graphics.DrawLine(Pens.Red, y - 5f, c1, y + 5f, c1);
                        e.Graphics.DrawLine(Pens.Red, y, c1 - 5f, y, c1 + 5f);
                    }
                }
                else if (this._DrawType == ShapeType.Circle)
                {
                    if (this.ShapeTmp.Count > 1)
                    {
                        snapPoint = ShapeTmp[0];
                        float num6 = snapPoint.X;
                        snapPoint = ShapeTmp[0];
                        float y2 = snapPoint.Y;
                        snapPoint = ShapeTmp[0];
                        // The radius is the straight-line distance between the points. For
                        // example, (100,100) and (103,104) give dx 3, dy 4, radius 5 and bounding
                        // box (95,95,10,10).
                        float num9 = Math.Abs(snapPoint.X - ShapeTmp[1].X);
                        snapPoint = ShapeTmp[0];
                        float num12 = Math.Abs(snapPoint.Y - ShapeTmp[1].Y);
                        float num13 = Convert.ToSingle(Math.Sqrt((double)(num9 * num9 + num12 * num12)));
                        RectangleF rectangleF3 = new RectangleF(num6 - num13, y2 - num13, num13 * 2f, num13 * 2f);
                        e.Graphics.DrawRectangle(this.ExtentPen, rectangleF3.Left, rectangleF3.Top, rectangleF3.Width, rectangleF3.Height);
                        e.Graphics.FillEllipse(this.TmpBrush, rectangleF3.Left, rectangleF3.Top, rectangleF3.Width, rectangleF3.Height);
                        e.Graphics.DrawEllipse(Pens.Red, rectangleF3.Left, rectangleF3.Top, rectangleF3.Width, rectangleF3.Height);
                        e.Graphics.DrawLine(Pens.Red, num6 - 5f, y2, num6 + 5f, y2);
                        e.Graphics.DrawLine(Pens.Red, num6, y2 - 5f, num6, y2 + 5f);
                    }
                }
                else if (this._DrawType == ShapeType.RegularPolygon)
                {
                    if (this.ShapeTmp.Count > 1)
                    {
                        snapPoint = this.ShapeTmp[0];
                        float single2 = snapPoint.X;
                        snapPoint = this.ShapeTmp[0];
                        float y3 = snapPoint.Y;
                        snapPoint = this.ShapeTmp[0];
                        float num16 = Math.Abs(snapPoint.X - this.ShapeTmp[1].X);
                        snapPoint = this.ShapeTmp[0];
                        float num19 = Math.Abs(snapPoint.Y - this.ShapeTmp[1].Y);
                        // Uses the same radius rule as the circle preview. The polygon is then
                        // built from five vertices on that circle around the first click.
                        float num20 = Convert.ToSingle(Math.Sqrt((double)(num16 * num16 + num19 * num19)));
                        RectangleF rectangleF4 = new RectangleF(single2 - num20, y3 - num20, num20 * 2f, num20 * 2f);
                        e.Graphics.DrawRectangle(this.ExtentPen, rectangleF4.Left, rectangleF4.Top, rectangleF4.Width, rectangleF4.Height);
                        e.Graphics.DrawEllipse(this.ExtentPen, rectangleF4.Left, rectangleF4.Top, rectangleF4.Width, rectangleF4.Height);
                        e.Graphics.DrawLine(Pens.Red, single2 - 5f, y3, single2 + 5f, y3);
                        e.Graphics.DrawLine(Pens.Red, single2, y3 - 5f, single2, y3 + 5f);
                        PointF pointF = new PointF(single2, y3);
                        List<PointF> verticesOnCircle = CadShape.GetVerticesOnCircle(pointF, num20, 5);
                        e.Graphics.FillPolygon(this.TmpBrush, verticesOnCircle.ToArray());
                        e.Graphics.DrawPolygon(Pens.Red, verticesOnCircle.ToArray());
                    }
                }
                else if (this._DrawType == ShapeType.CircularPatternBarGroup)
                {
                    if (this.ShapeTmp.Count > 1)
                    {
                        snapPoint = this.ShapeTmp[0];
                        float single3 = snapPoint.X;
                        snapPoint = this.ShapeTmp[0];
                        float y4 = snapPoint.Y;
                        snapPoint = this.ShapeTmp[0];
                        float num23 = Math.Abs(snapPoint.X - this.ShapeTmp[1].X);
                        snapPoint = this.ShapeTmp[0];
                        float num26 = Math.Abs(snapPoint.Y - this.ShapeTmp[1].Y);
                        float num27 = Convert.ToSingle(Math.Sqrt((double)(num23 * num23 + num26 * num26)));
                        RectangleF rectangleF5 = new RectangleF(single3 - num27, y4 - num27, num27 * 2f, num27 * 2f);
                        e.Graphics.DrawRectangle(this.ExtentPen, rectangleF5.Left, rectangleF5.Top, rectangleF5.Width, rectangleF5.Height);
                        e.Graphics.DrawEllipse(this.ExtentPen, rectangleF5.Left, rectangleF5.Top, rectangleF5.Width, rectangleF5.Height);
                        e.Graphics.DrawLine(Pens.Red, single3 - 5f, y4, single3 + 5f, y4);
                        e.Graphics.DrawLine(Pens.Red, single3, y4 - 5f, single3, y4 + 5f);
                        PointF pointF1 = new PointF(single3, y4);
                        // Places eight vertices on the circle and marks each one with a red dot of
                        // size 7. The outline uses the extent pen, not red.
                        List<PointF> vertices = CadCircularPatternBar.GetVertices(pointF1, num27, 8);
                        e.Graphics.DrawPolygon(this.ExtentPen, vertices.ToArray());
                        CadShape.RenderVertics(e.Graphics, vertices, PointStyle.Circle, 7, Pens.Transparent, Brushes.Red);
                    }
                }
                else if (this._DrawType == ShapeType.IrregularPolygon && this.ShapeTmp.Count > 1)
                {
                    e.Graphics.FillPolygon(this.TmpBrush, this.ShapeTmp.ToArray());
                    e.Graphics.DrawPolygon(Pens.Red, this.ShapeTmp.ToArray());
                }
                if (this.SelectBox != RectangleF.Empty)
                {
                    e.Graphics.DrawRectangle(this.ExtentPen, this.SelectBox);
                }
                // Axes are drawn at OutputCenterPoint when it is set, otherwise at OriginPoint.
                // They are skipped entirely when that point lies outside Extent.
                PointF pointF2 = PointF.Empty;
                if (this.OutputCenterPoint != null)
                {
                    pointF2 = this.OutputCenterPoint.Shape;
                }
                else
                {
                    pointF2 = this.OriginPoint.Shape;
                }
                float x1 = pointF2.X;
                float y5 = pointF2.Y;
                if (this.Extent.Contains(x1, y5))
                {
                    string str = "X";
                    string str1 = "Y";
                    // When OutputCenterPoint is set, the axis labels are swapped for the
                    // alternative pair.
                    if (this.OutputCenterPoint != null)
                    {
                        str = "3";
                        str1 = "2";
                    }
                    float pointRadius = 3.5f;
                    e.Graphics.FillEllipse(Brushes.Gray, x1 - pointRadius, y5 - pointRadius, pointRadius * 2f, pointRadius * 2f);
                    e.Graphics.DrawLine(this.CoordinateAxisPen, x1, y5, (float)(x1 + this.CoordinateAxisLength), y5);
                    e.Graphics.DrawLine(this.CoordinateAxisPen, x1, y5 + 1f, x1, (float)(y5 - this.CoordinateAxisLength));
                    e.Graphics.DrawString(str, this.Font, Brushes.Black, (float)(x1 + this.CoordinateAxisLength) - pointRadius, y5 + pointRadius);
                    e.Graphics.DrawString(str1, this.Font, Brushes.Black, x1 + pointRadius * 2f, (float)(y5 - this.CoordinateAxisLength));
                    // X-axis arrowhead: the tip is one pixel past the axis end, and the two base
                    // corners sit AxisArrowSize.Width back and AxisArrowSize.Height above and
                    // below the axis.
                    e.Graphics.FillPolygon(this.CoordinateAxisPen.Brush, new PointF[] { new PointF((float)((float)(x1 + this.CoordinateAxisLength) + 1f), y5), new PointF((float)((float)(x1 + this.CoordinateAxisLength) - (float)(this.AxisArrowSize.Width)), (float)(y5 - (float)(this.AxisArrowSize.Height))), new PointF((float)((float)(x1 + this.CoordinateAxisLength) - (float)(this.AxisArrowSize.Width)), (float)(y5 + (float)(this.AxisArrowSize.Height))) });
                    // Y-axis arrowhead: the same triangle turned upward, with Height used as the
                    // sideways offset and Width as the depth below the tip.
                    e.Graphics.FillPolygon(this.CoordinateAxisPen.Brush, new PointF[] { new PointF(x1, (float)((float)(y5 - this.CoordinateAxisLength) - 1f)), new PointF((float)(x1 - (float)(this.AxisArrowSize.Height)), (float)((float)(y5 - this.CoordinateAxisLength) + (float)(this.AxisArrowSize.Width))), new PointF((float)(x1 + (float)(this.AxisArrowSize.Height)), (float)((float)(y5 - this.CoordinateAxisLength) + (float)(this.AxisArrowSize.Width))) });
                }
                if (this._IsShowGrid)
                {
                    // The dot size depends on the spacing of the first two grid points: closer
                    // than 10 gives radius 0.5, otherwise 1. At least two grid points must
                    // therefore exist whenever the grid is shown.
                    double pointsDist = this.GetPointsDist(this.GridPoints[0].Shape, this.GridPoints[1].Shape);
                    float num28 = 1f;
                    if (pointsDist < 10)
                    {
                        num28 = 0.5f;
                    }
                    foreach (CadPoint gridPoint in this.GridPoints)
                    {
                        gridPoint.Radius = num28;
                        gridPoint.RenderFill(e.Graphics, this.Extent);
                        gridPoint.RenderBorder(e.Graphics, this.Extent);
                    }
                }
                if (this.IsShowSnapePoint && this._SnapPoint != PointF.Empty)
                {
                    // Draws a square of side twice _SnapThreshold centred on the snap point,
                    // showing the capture area.
                    e.Graphics.DrawRectangle(Pens.Red, this._SnapPoint.X - this._SnapThreshold, this._SnapPoint.Y - this._SnapThreshold, this._SnapThreshold * 2f, this._SnapThreshold * 2f);
                }
                if (this._IsShowAxisLine && this._LineY != null && this._LineY.Shape != PointF.Empty)
                {
                    snapPoint = this._LineY.Shape;
                    float num29 = snapPoint.Y;
                    // Draws the guide line only when its Y is between 0 and the control height
                    // inclusive.
                    if (num29 >= 0f && num29 <= (float)base.Height)
                    {
                        e.Graphics.DrawLine(this.ExtentPen, 0f, num29, (float)base.Width, num29);
                    }
                }
                // Data loaded elsewhere is fitted to the view on the next paint. The flag is
                // cleared before the CadShapesLoaded handlers run, so a repaint they cause does
                // not repeat ZoomAll.
                if (this.IsDateLoaded)
                {
                    this.ZoomAll();
                    this.IsDateLoaded = false;
                    if (this.ac != null)
                    {
                        this.ac();
                    }
                }
            }
            catch (Exception)
            {
                this.IsDateLoaded = false;
                this.FullView();
            }
        }

        /// <summary>
        /// Handlers are added and removed without a lock. Each accessor reads the current list,
        /// builds a new combined list, and publishes it with CompareExchange only if ac is
        /// unchanged. If another thread swapped it in between, the loop retries with the newer
        /// value.
        /// </summary>
        public event CadControl.CadShapesLoad CadShapesLoaded
        {
            add
            {
                CadControl.CadShapesLoad cadShapesLoad;
                CadControl.CadShapesLoad cadShapesLoad1 = this.ac;
                do
                {
                    cadShapesLoad = cadShapesLoad1;
                    CadControl.CadShapesLoad cadShapesLoad2 = (CadControl.CadShapesLoad)Delegate.Combine(cadShapesLoad, value);
                    cadShapesLoad1 = Interlocked.CompareExchange<CadControl.CadShapesLoad>(ref this.ac, cadShapesLoad2, cadShapesLoad);
                }
                while (cadShapesLoad1 != cadShapesLoad);
            }
            remove
            {
                CadControl.CadShapesLoad cadShapesLoad;
                CadControl.CadShapesLoad cadShapesLoad1 = this.ac;
                do
                {
                    cadShapesLoad = cadShapesLoad1;
                    CadControl.CadShapesLoad cadShapesLoad2 = (CadControl.CadShapesLoad)Delegate.Remove(cadShapesLoad, value);
                    cadShapesLoad1 = Interlocked.CompareExchange<CadControl.CadShapesLoad>(ref this.ac, cadShapesLoad2, cadShapesLoad);
                }
                while (cadShapesLoad1 != cadShapesLoad);
            }
        }

        /// <summary>
        /// Moves the property grid inside this control, 7 pixels from the right edge and 5 from the
        /// top, and adds a single border. AfterPrint must be called afterwards to put both back.
        /// </summary>
        public void BeforePrint()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.PropertyGridControl.Parent = this;
            this.PropertyGridControl.Left = base.Width - this.PropertyGridControl.Width - 7;
            this.PropertyGridControl.Top = 5;
            this.PropertyGridControl.BringToFront();
        }

        /// <summary>
        /// Reverses BeforePrint. The grid returns to the parent, right-aligned 2 pixels inside this
        /// control's right edge and level with its top, and the border is removed.
        /// </summary>
        public void AfterPrint()
        {
            this.BorderStyle = BorderStyle.None;
            this.PropertyGridControl.Parent = base.Parent;
            this.PropertyGridControl.Left = this.Right - this.PropertyGridControl.Width - 2;
            this.PropertyGridControl.Top = this.Top;
            this.PropertyGridControl.BringToFront();
        }

        /// <summary>
        /// Clearing the snap point hides the snap marker. IsMouseLeave stops OnMouseWheel from
        /// zooming while the pointer is outside.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.SnapPoint = PointF.Empty;
            this.IsMouseLeave = true;
        }

        /// <summary>
        /// Only the left button starts a drag. PtDowm is the reference point that OnMouseMove
        /// measures deltas from.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            this.PtDowm = e.Location;
            this.IsOnDragging = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // With the draw tool, the snap point is recomputed first when snapping is enabled, and
            // the preview point is then updated.
            if (this._CurrentTool == CurrentTool.DrawTool)
            {
                if (this._SnapObject != ESnapObject.None)
                {
                    this._SnapPoint = this.FindSnapPoint(e.Location);
                    if (this._SnapPoint != PointF.Empty && this.ab != null)
                    {
                        // The callback only runs when a snap point was actually found, meaning
                        // FindSnapPoint returned a non-empty point.
                        this.ab(this._SnapPoint);
                    }
                }
                // When ShapeTmp holds more entries than PointCount, the last entry is the stale
                // cursor point. It is dropped here and replaced by the current location, so the
                // list grows only through committed points.
                if (this.ShapeTmp.Count > 1 && this.ShapeTmp.Count > this.PointCount)
                {
                    this.ShapeTmp.RemoveAt(this.ShapeTmp.Count - 1);
                }
                if (this.ShapeTmp.Count > 0)
                {
                    this.ShapeTmp.Add(e.Location);
                    this.Invalidate();
                    return;
                }
                // With no preview in progress, the control still repaints while snapping so the
                // snap marker follows the cursor.
                if (this._SnapObject != ESnapObject.None)
                {
                    this.Invalidate();
                    return;
                }
            }
            else if (this._CurrentTool == CurrentTool.FreedomTool)
            {
                if (this.IsOnDragging)
                {
                    // Pans by the movement since the last event, then moves PtDowm to the current
                    // point so deltas stay incremental. For example, a down at (100,100) and a
                    // move to (105,98) pans by (5,-2), and the next delta is measured from
                    // (105,98).
                    float single = (float)(e.X - this.PtDowm.X);
                    float y = (float)(e.Y - this.PtDowm.Y);
                    this.Pan(single, y, false);
                    if (this.q != null)
                    {
                        this.q();
                    }
                    this.PtDowm = e.Location;
                    this.Invalidate();
                    return;
                }
            }
            else if (this._CurrentTool == CurrentTool.SelectTool)
            {
                if (this.IsOnDragging)
                {
                    // When not moving shapes, the drag defines a selection box normalised from
                    // PtDowm and the cursor, so dragging left or up still gives a positive width
                    // and height.
                    if (!this.IsMoveSelectedShapes)
                    {
                        int num = Math.Min(this.PtDowm.X, e.X);
                        int pTDowm = Math.Min(this.PtDowm.Y, e.Y);
                        int num2 = Math.Abs(this.PtDowm.X - e.X);
                        int pTDowm1 = Math.Abs(this.PtDowm.Y - e.Y);
                        this.SelectBox = new Rectangle(num, pTDowm, num2, pTDowm1);
                        this.Invalidate();
                        return;
                    }
                    float single1 = (float)(e.X - this.PtDowm.X);
                    float y1 = (float)(e.Y - this.PtDowm.Y);
                    // When moving the selection, the same incremental delta is passed to Pan with
                    // true instead of false.
                    this.Pan(single1, y1, true);
                    this.PtDowm = e.Location;
                    this.Invalidate();
                    return;
                }
            }
            else if (this._CurrentTool == CurrentTool.None && this._SnapObject != ESnapObject.None)
            {
                this._SnapPoint = this.FindSnapPoint(e.Location);
                if (this._SnapPoint != PointF.Empty && this.ab != null)
                {
                    this.ab(this._SnapPoint);
                }
                this.Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Focus is taken only for the main control. WinForms routes wheel messages to the
            // focused control.
            if (this.IsMain)
            {
                base.Focus();
            }
            this.IsMouseLeave = false;
        }

        /// <summary>
        /// Zooms about the cursor position. A positive wheel delta zooms in, and zero or negative
        /// zooms out. Nothing happens when zoom is disabled or the pointer has left the control.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.IsEnableZoom && !this.IsMouseLeave)
            {
                if (e.Delta <= 0)
                {
                    this.ZoomOut(e.Location);
                    return;
                }
                else
                {
                    this.ZoomIn(e.Location);
                    return;
                }
            }
        }

        /// <summary>
        /// Finishes a left-button gesture. For the select tool it either commits a selection or
        /// ends a move. For every tool it then clears the drag state, the drag start and the
        /// selection box, and repaints.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (this._CurrentTool == CurrentTool.SelectTool)
            {
                if (!this.IsMoveSelectedShapes)
                {
                    bool flag = false;
                    // Sets the flag when the box's left edge equals the drag start X, meaning the
                    // drag went rightward or not at all horizontally. BoxSelect receives this
                    // flag.
                    if (this.SelectBox.Left == this.PtDowm.X)
                    {
                        flag = true;
                    }
                    // A box smaller than 10 pixels in both directions counts as a click, so the
                    // point under the cursor is selected instead. For example, an 8×30 box is
                    // kept, while an 8×6 box becomes a point selection.
                    if (this.SelectBox.Width < 10 && this.SelectBox.Height < 10)
                    {
                        this.SelectBox = Rectangle.Empty;
                    }
                    if (!(this.SelectBox == Rectangle.Empty))
                    {
                        this.BoxSelect(this.SelectBox, flag);
                    }
                    else
                    {
                        this.PointSelect(e.Location);
                    }
                }
                else
                {
                    // After a move, the property grid is reloaded so it shows the shapes' new
                    // values.
                    this.PropertyGridControl.Reload();
                    this.IsMoveSelectedShapes = false;
                }
            }
            this.IsOnDragging = false;
            this.PtDowm = Point.Empty;
            this.SelectBox = Rectangle.Empty;
            this.Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            return;
        }

        /// <summary>
        /// Invokes o only when it is not null, so calling this with nothing attached does nothing.
        /// </summary>
        private void AddEvent()
        {
            if (this.o != null)
            {
                this.o();
            }
        }
    }
}
