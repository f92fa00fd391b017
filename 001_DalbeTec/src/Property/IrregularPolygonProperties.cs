/*
 * Exposes an irregular polygon's selected vertex and selected side in a property grid and writes
 * edits back to the bound CadIrregularPolygon. Vertex and side numbers are shown one-based, with
 * zero meaning nothing is selected. Choosing a number caches that vertex's rounded map
 * coordinates, or that side's arc settings, in private fields. Edits only change these fields, and
 * Refresh later applies them: a moved vertex is converted to screen coordinates, and a side's line
 * style adds, updates or removes its entry in ArcIndexs. Load runs when a shape is bound and pulls
 * the selection state back in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using DalbeTec.UI;
using DalbeTec.Shape;

namespace DalbeTec.Property
{
    //property
    public class IrregularPolygonProperties : ShapeProperties
    {
        /// <summary>
        /// BindingShapeMe and BuddyFrm are set before base.BindingShape because that setter calls
        /// Load, which is overridden here to read BindingShapeMe, and then hands this object to the
        /// grid through BuddyFrm.
        /// </summary>
        public IrregularPolygonProperties(PropertyGridControl buddyFrm, CadIrregularPolygon bindingShapeMe)
        {
            BuddyFrm = buddyFrm;
            BindingShapeMe = bindingShapeMe;
            base.BindingShape = BindingShapeMe;
        }

        [Browsable(false)]
        public CadIrregularPolygon BindingShapeMe { get; set; }

        #region
        /// <summary>
        /// 名称
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            internal set { base.Name = value; }
        }

        /// <summary>
        /// 多边形类型
        /// </summary>
        public override string Type
        {
            get { return base.Type; }
            internal set { base.Type = value; }
        }

        /// <summary>
        /// X方向位置
        /// </summary>
        [Browsable(false)]
        public override double Center_X
        {
            get { return base.Center_X; }
            set { base.Center_X = value; }
        }

        /// <summary>
        /// Y方向位置
        /// </summary>
        [Browsable(false)]
        public override double Center_Y
        {
            get { return base.Center_Y; }
            set { base.Center_Y = value; }
        }

        /// <summary>
        /// 边数(只读)
        /// </summary>
        [DisplayName("Number of sides")]
        [Category("IrregularPolygonProperties")]
        [Description("Number of sides of irregular polygon")]
        public int Vertex_Count
        {
            get
            {
                // Counts the points in Shape, so the number of sides equals the number of
                // vertices.
                return BindingShapeMe.Shape.Count;
            }
        }

        /// <summary>
        /// 当前顶点号(可编辑)
        /// </summary>
        [DisplayName("Vertex")]
        [Category("IrregularPolygonProperties")]
        [Description("Current vertex number")]
        public int Vertex_Index
        {
            get
            {
                // SelectedVetexIndex is zero-based with -1 for no selection, so the grid shows 0
                // when nothing is selected.
                return BindingShapeMe.SelectedVetexIndex + 1;
            }
            set
            {
                // Out-of-range entries are clamped, not rejected: with 5 vertices, typing 7
                // selects vertex 5 (index 4), and typing -2 clears the selection (index -1).
                if (value < 0)
                {
                    value = 0;
                }
                if (value > BindingShapeMe.Shape.Count)
                {
                    value = BindingShapeMe.Shape.Count;
                }
                BindingShapeMe.SelectedVetexIndex = value - 1;

                // Only a real selection reads coordinates; otherwise the fields show 0,0 and
                // Refresh skips the write-back because the index is negative.
                if (value > 0)
                {
                    MapPoint tempPT = BindingShapeMe.GetCurrentVerticMap();
                    _Vertex_X = RoundNumber(tempPT.X);
                    _Vertex_Y = RoundNumber(tempPT.Y);
                }
                else
                {
                    _Vertex_X = 0;
                    _Vertex_Y = 0;
                }

                BuddyFrm.propertyGrid1.Refresh();
            }
        }

        public double _Vertex_X;
        public double _Vertex_Y;

        /// <summary>
        /// Set by the Vertex_X and Vertex_Y setters and cleared by Refresh after the vertex has
        /// been moved, so each edit is applied once.
        /// </summary>
        bool IsVertexChanged = false;
        /// <summary>
        /// 当前顶点X
        /// </summary>
        [Description("X coordinate of current vertex")]
        [DisplayName("Vertex X")]
        [Category("IrregularPolygonProperties")]
        public double Vertex_X
        {
            get
            {
                return _Vertex_X;
            }
            set
            {
                // Only stores the value; the shape itself moves when Refresh runs.
                _Vertex_X = value;
                IsVertexChanged = true;
            }
        }
        /// <summary>
        /// 当前顶点Y
        /// </summary>
        [Description("Y coordinate of current vertex")]
        [Category("IrregularPolygonProperties")]
        [DisplayName("Vertex Y")]
        public double Vertex_Y
        {
            get
            {
                return _Vertex_Y;
            }
            set
            {
                _Vertex_Y = value;
                IsVertexChanged = true;
            }
        }

        [Description("Current side number")]
        [Category("IrregularPolygonProperties")]
        [DisplayName("Side")]
        public int Side_Index
        {
            get
            {
                return BindingShapeMe.SelectedSideIndex + 1;
            }
            set
            {
                // Same clamping as Vertex_Index; side index i runs from Shape[i] to the next
                // vertex.
                if (value < 0)
                {
                    value = 0;
                }
                if (value > BindingShapeMe.Shape.Count)
                {
                    value = BindingShapeMe.Shape.Count;
                }
                BindingShapeMe.SelectedSideIndex = value - 1;

                // A side that has an ArcIndexs entry loads its arc settings into the fields. A
                // straight side keeps the previous field values, which become the starting
                // settings if it is switched to Arc.
                if (BindingShapeMe.ArcIndexs.ContainsKey(BindingShapeMe.SelectedSideIndex))
                {
                    _LineStyle = LineStyle.Arc;
                    _SweepAngle = BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SweepAngle;
                    _SmallOrLargeArc = BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SmallOrLargeArc;
                    _SweepDirection = BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SweepDirection;
                }
                else
                {
                    _LineStyle = LineStyle.Straight;
                }
            }
        }

        LineStyle _LineStyle;
        /// <summary>
        /// 当前边线型
        /// </summary>
        [Category("IrregularPolygonProperties")]
        [DisplayName("Line type")]
        [Description("Line type of current side")]
        public LineStyle LineStyle
        {
            get { return _LineStyle; }
            set { _LineStyle = value; }
        }

        /// <summary>
        /// Starting arc settings, used when a straight side is switched to Arc before any arc has
        /// been loaded.
        /// </summary>
        double _SweepAngle = 60;
        /// <summary>
        /// 当前边弧度
        /// </summary>
        [Category("IrregularPolygonProperties")]
        [DisplayName("Sweep angle")]
        [Description("Sweep angle of arc")]
        [ReadOnly(true)]
        public double SweepAngle
        {
            // The grid shows this as read-only, so the value normally comes from Side_Index or
            // Load.
            get { return _SweepAngle; }
            set { _SweepAngle = value; }
        }

        SweepDirection _SweepDirection = SweepDirection.Counterclockwise;
        /// <summary>
        /// 当前边圆弧旋转方向
        /// </summary>
        [Category("IrregularPolygonProperties")]
        [DisplayName("Sweep direction")]
        [Description("Sweep direction of arc")]
        [ReadOnly(true)]
        public SweepDirection SweepDirection
        {
            get { return _SweepDirection; }
            set { _SweepDirection = value; }
        }

        SmallOrLargeArc _SmallOrLargeArc;
        /// <summary>
        /// 使用较大圆弧
        /// </summary>
        [Description("Use small or large arc")]
        [Category("IrregularPolygonProperties")]
        [DisplayName("Small or large arc")]
        [ReadOnly(true)]
        public SmallOrLargeArc SmallOrLargeArc
        {
            get { return _SmallOrLargeArc; }
            set { _SmallOrLargeArc = value; }
        }

        /// <summary>
        /// 多变形透明度
        /// </summary>
        public override int Opacity
        {
            // Only a getter is defined, so opacity stays read-only here and returns the base
            // value.
            get
            {
                return base.Opacity;
            }
        }
        #endregion

        public override void Load()
        {
            base.Load();

            // Goes through the Vertex_Index setter, so the cached vertex coordinates and the grid
            // are refreshed too.
            this.Vertex_Index = BindingShapeMe.SelectedVetexIndex + 1;
            if (BindingShapeMe.ArcIndexs.ContainsKey(BindingShapeMe.SelectedSideIndex))
            {
                _LineStyle = LineStyle.Arc;
                // Load rounds the sweep angle with RoundNumber before showing it.
                _SweepAngle = RoundNumber(BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SweepAngle);
                _SmallOrLargeArc = BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SmallOrLargeArc;
                _SweepDirection = BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SweepDirection;
            }
            else
            {
                _LineStyle = LineStyle.Straight;
            }
        }
        public override void Refresh()
        {
            base.Refresh();
            // A changed vertex is written back only while one is selected. The edited map
            // coordinates become a screen point through the buddy control, the centre is
            // recomputed from the moved vertices, and the vertex's map copy is updated.
            if (IsVertexChanged && BindingShapeMe.SelectedVetexIndex >= 0)
            {
                PointF pt = BuddyFrm.BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(_Vertex_X, _Vertex_Y));
                BindingShapeMe.Shape[BindingShapeMe.SelectedVetexIndex] = pt;
                BindingShapeMe.SetCenterPoint(BindingShapeMe.GetCenterPoint());
                BindingShapeMe.SetCurrentVerticMap(_Vertex_X, _Vertex_Y);
                IsVertexChanged = false;
                BuddyFrm.propertyGrid1.Refresh();
            }

            // Four cases: an existing arc kept as Arc gets fresh endpoints and settings, an
            // existing arc set to Straight is removed, a straight side set to Arc gets a new
            // entry, and a straight side left Straight is untouched.
            if (BindingShapeMe.SelectedSideIndex > -1)
            {
                if (BindingShapeMe.ArcIndexs.ContainsKey(BindingShapeMe.SelectedSideIndex))
                {
                    if (_LineStyle == LineStyle.Arc)
                    {
                        BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].PtFrom = BindingShapeMe.Shape[BindingShapeMe.SelectedSideIndex];
                        // The end point is the next vertex, wrapping to vertex 0 for the last
                        // side: with 4 vertices, side index 3 runs from Shape[3] to Shape[0].
                        if (BindingShapeMe.SelectedSideIndex < BindingShapeMe.Shape.Count - 1)
                        {
                            BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].PtTo = BindingShapeMe.Shape[BindingShapeMe.SelectedSideIndex + 1];
                        }
                        else
                        {
                            BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].PtTo = BindingShapeMe.Shape[0];
                        }
                        BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SweepAngle = _SweepAngle;
                        BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SmallOrLargeArc = _SmallOrLargeArc;
                        BindingShapeMe.ArcIndexs[BindingShapeMe.SelectedSideIndex].SweepDirection = _SweepDirection;
                    }
                    else
                    {
                        BindingShapeMe.ArcIndexs.Remove(BindingShapeMe.SelectedSideIndex);
                    }
                }
                else
                {
                    if (_LineStyle == LineStyle.Arc)
                    {
                        // Picks the side's end point with the same wrap-around rule before
                        // building the new arc.
                        PointF t = PointF.Empty;
                        if (BindingShapeMe.SelectedSideIndex >= BindingShapeMe.Shape.Count - 1)
                        {
                            t = BindingShapeMe.Shape[0];
                        }
                        else
                        {
                            t = BindingShapeMe.Shape[BindingShapeMe.SelectedSideIndex + 1];
                        }
                        ArcWidth2Points ArcWidth2 = new ArcWidth2Points(BindingShapeMe.Shape[BindingShapeMe.SelectedSideIndex], t);
                        ArcWidth2.PtFrom = BindingShapeMe.Shape[BindingShapeMe.SelectedSideIndex];
                        if (BindingShapeMe.SelectedSideIndex >= BindingShapeMe.Shape.Count - 1)
                        {
                            ArcWidth2.PtTo = BindingShapeMe.Shape[0];
                        }
                        ArcWidth2.SweepAngle = _SweepAngle;
                        ArcWidth2.SmallOrLargeArc = _SmallOrLargeArc;
                        ArcWidth2.SweepDirection = _SweepDirection;
                        BindingShapeMe.ArcIndexs.Add(BindingShapeMe.SelectedSideIndex, ArcWidth2);
                    }
                }
            }
        }

        public override Dictionary<string, string> OutputData()
        {
            Dictionary<string, string> data = base.OutputData();
            // Adds the side count to the fields collected by the base class.
            data.Add("Number of sides", this.Vertex_Count.ToString());
            return data;
        }
    }
}
