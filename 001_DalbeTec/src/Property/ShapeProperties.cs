/*
 * Base property-grid wrapper for a CAD shape. It copies the bound shape's name, type, void flag,
 * rotation and rounded centroid into its own properties, and writes edited values back. Assigning
 * BindingShape calls Load and makes this object the grid's selection, while assigning null clears
 * the grid. Refresh pushes values to the shape and Load pulls them back, so DoRefresh runs both to
 * show the stored, rounded result. OutputData flattens the shape into text fields for export.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DalbeTec.UI;
using System.Collections.Generic;
using DalbeTec.Shape;

namespace DalbeTec.Property
{
    public class ShapeProperties
    {
        CadShape _BindingShape;
        public ShapeProperties()
        {
            // Both lookup tables are filled before any shape is bound, so Load can use Type2String
            // as soon as BindingShape is set.
            Init();
            InitTypeStr();
        }

        protected PointF GetRectCenter(RectangleF rect)
        {
            // Returns the rectangle's midpoint: a rectangle at (10,20) sized 40 by 10 gives
            // (30,25).
            return new PointF(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
        }

        [Browsable(false)]
        public virtual CadShape BindingShape
        {
            get
            {
                return _BindingShape;
            }
            set
            {
                // The field is stored before Load because Load reads _BindingShape and returns
                // early when it is null.
                _BindingShape = value;
                if (_BindingShape != null)
                {
                    Load();
                    if (BuddyFrm != null)
                    {
                        BuddyFrm.propertyGrid1.SelectedObject = this;
                    }
                }
                else
                {
                    if (BuddyFrm != null)
                    {
                        BuddyFrm.propertyGrid1.SelectedObject = null;
                    }
                }
            }
        }
        [Browsable(false)]
        public bool IsMain
        {
            get
            {
                // Reads the flag from the bound shape, so a shape must be bound first.
                return BindingShape.IsMain;
            }
        }

        [Browsable(false)]
        public PropertyGridControl BuddyFrm
        {
            get;
            set;
        }

        /// <summary>
        /// get all data from shape
        /// </summary>
        public virtual Dictionary<string, string> OutputData()
        {
            // Returns new text fields: Name, Type, IsVoid and IsMain as "1" or "0", IncludedShapes
            // as a comma-joined list, and Vertices as flattened coordinates.
            Dictionary<string, string> data = new Dictionary<string, string>();

            #region
            data.Add("Name", Name);
            data.Add("Type", Type);

            string isVoid = "0";
            if (IsVoid == EVoid.Yes)
            {
                isVoid = "1";
            }
            string isMain = "0";
            if (IsMain)
            {
                isMain = "1";
            }
            data.Add("IsVoid", isVoid);
            data.Add("IsMain", isMain);
            string includedShapes = "";
            List<string> sNameS = BindingShape.IncludedShapes;
            foreach (var x in sNameS)
            {
                // Appends a comma after each name and trims the last one: A and B give "A,B", and
                // an empty list gives an empty string.
                includedShapes = includedShapes + x + ",";
            }
            includedShapes = includedShapes.TrimEnd(',');
            data.Add("IncludedShapes", includedShapes);
            string vertices = "";
            List<MapPoint> ptList = BindingShape.GetMapPoint();
            if (BindingShape.Type == ShapeType.IrregularPolygon)
            {
                // Irregular polygons take their point list from GetMapPointWidthArc instead of
                // GetMapPoint.
                ptList = (BindingShape as CadIrregularPolygon).GetMapPointWidthArc();
            }
            foreach (var x in ptList)
            {
                // Each point adds its x and y, so (1,2) and (3.5,4) flatten to "1,2,3.5,4" after
                // trimming; numbers use the current culture's formatting.
                vertices = vertices + string.Format("{0},{1},", x.X, x.Y);
            }
            vertices = vertices.TrimEnd(',');
            data.Add("Vertices", vertices);
            #endregion

            return data;
        }

        #region ShapeProperties
        /// <summary>
        /// 名称
        /// </summary>
        [Category("ShapeProperties")]
        [Description("Name of current object")]
        public virtual string Name { get; internal set; }

        /// <summary>
        /// 类型
        /// </summary>
        [Category("ShapeProperties")]
        [Description("Type of current object")]
        public virtual string Type { get; internal set; }

        EVoid _IsVoid = EVoid.No;
        /// <summary>
        /// 是否是空断面
        /// </summary>
        [Description("Is current shape a void")]
        [Category("ShapeProperties")]
        [DisplayName("Is void")]
        public virtual EVoid IsVoid
        {
            get
            {
                return _IsVoid;
            }
            set
            {
                _IsVoid = value;
            }
        }

        /// <summary>
        /// X坐标
        /// </summary>
        [Category("ShapeProperties")]
        [DisplayName("Centroid  X")]
        [Description("X coordinate of object centroid")]
        public virtual double Center_X
        {
            get;
            set;
        }

        /// <summary>
        /// Y坐标
        /// </summary>
        [Category("ShapeProperties")]
        [DisplayName("Centroid  Y")]
        [Description("Y coordinate of object centroid")]
        public virtual double Center_Y { get; set; }

        /// <summary>
        /// Fixed at 255 and read only through the getter; subclasses can override the property but
        /// cannot change this field.
        /// </summary>
        readonly int _Opacity = 255;
        /// <summary>
        /// 断面透明度
        /// </summary>
        [Category("ShapeProperties")]
        [Description("opacity of the shape")]
        [Browsable(false)]
        public virtual int Opacity
        {
            get
            {
                return _Opacity;
            }
        }

        /// <summary>
        /// Filled once by Init with fixed keys and values, and available to subclasses through
        /// NumAndAreaList.
        /// </summary>
        private readonly Dictionary<string, double> _NumAndAreaList = new Dictionary<string, double>();

        [Browsable(false)]
        public float RotateAngle
        {
            get
            {
                return _RotateAngle;
            }
        }

        protected Dictionary<string, double> NumAndAreaList
        {
            get
            {
                return _NumAndAreaList;
            }
        }
        #endregion


        void Init()
        {
            _NumAndAreaList.Clear();
            _NumAndAreaList.Add("#3", 0.11);
            _NumAndAreaList.Add("#4", 0.2);
            _NumAndAreaList.Add("#5", 0.31);
            _NumAndAreaList.Add("#6", 0.44);
            _NumAndAreaList.Add("#7", 0.6);
            _NumAndAreaList.Add("#8", 0.79);
            _NumAndAreaList.Add("#9", 1);
            _NumAndAreaList.Add("#10", 1.27);
            _NumAndAreaList.Add("#11", 1.56);
            _NumAndAreaList.Add("#14", 2.25);
            _NumAndAreaList.Add("#18", 4);
        }

        /// <summary>
        /// Maps each shape type to the text shown as Type; Load leaves Type unchanged for a type
        /// missing here.
        /// </summary>
        Dictionary<ShapeType, string> Type2String = new Dictionary<ShapeType, string>();
        void InitTypeStr()
        {
            Type2String.Clear();
            Type2String.Add(ShapeType.Bar, "Bar");
            Type2String.Add(ShapeType.Circle, "Circle");
            Type2String.Add(ShapeType.CircularPatternBarGroup, "Circular pattern bar group");
            Type2String.Add(ShapeType.Ellipse, "Ellipse");
            Type2String.Add(ShapeType.IrregularPolygon, "Irregular polygon");
            Type2String.Add(ShapeType.Point, "Point");
            Type2String.Add(ShapeType.Rectangle, "Rectangle");
            Type2String.Add(ShapeType.RegularPolygon, "Regular polygon");
            Type2String.Add(ShapeType.RectangularPatternBarGroup, "Rectangular pattern bar group");
        }

        float _RotateAngle = 0f;

        public virtual void Load()
        {
            if (_BindingShape == null)
            {
                return;
            }
            Name = _BindingShape.Name;
            if (Type2String.ContainsKey(_BindingShape.Type))
            {
                Type = Type2String[_BindingShape.Type];
            }
            if (_BindingShape.IsVoid)
            {
                _IsVoid = EVoid.Yes;
            }
            else
            {
                _IsVoid = EVoid.No;
            }
            // Stores the shape's total rotation with its sign reversed.
            _RotateAngle = -_BindingShape.TotalRotateAngle;

            // The centroid is loaded only when a grid is attached; otherwise Center_X and Center_Y
            // keep their earlier values.
            if (BuddyFrm != null)
            {
                MapPoint pt = _BindingShape.GetCenterPointUnit();
                Center_X = RoundNumber(pt.X);
                Center_Y = RoundNumber(pt.Y);
            }
        }
        /// <summary>
        /// 绝对值不小于10时保留三位小数,否则保留五位有效数字
        /// </summary>
        public string RoundNumberStr(double x)
        {
            if (Math.Abs(x) >= 10)
            {
                // For example, 12.34567 gives "12.346", 3.141592 gives "3.1416" and 0.0000123456
                // gives "1.2346E-05".
                return Math.Round(x, 3).ToString();
            }
            return x.ToString("G5");
        }

        /// <summary>
        /// 绝对值不小于10时保留三位小数,否则保留五位有效数字
        /// </summary>
        public double RoundNumber(double x)
        {
            string str = RoundNumberStr(x);
            // Parses the rounded text back with the same current culture that formatted it, so the
            // result equals the displayed value.
            return Convert.ToDouble(str);
        }




        /// <summary>
        /// 绝对值不小于10时保留三位小数,否则保留五位有效数字
        /// </summary>
        public string RoundNumberStro(double x)
        {
            // Uses the same rule and formatting as RoundNumberStr.
            if (Math.Abs(x) >= 10)
            {
                return Math.Round(x, 3).ToString();
            }
            return x.ToString("G5");
        }

        /// <summary>
        /// 绝对值不小于10时保留三位小数,否则保留五位有效数字
        /// </summary>
        public double RoundNumbero(double x)
        {
            string str = RoundNumberStro(x);
            return Convert.ToDouble(str);
        }


        public virtual void Refresh()
        {
            if (_BindingShape == null)
            {
                return;
            }

            // Writes the grid values into the shape. A void is filled white, and other shapes are
            // filled silver, except points, bars and pattern bar groups, whose colour is left
            // alone.
            _BindingShape.Name = Name;
            if (_IsVoid == EVoid.Yes)
            {
                _BindingShape.IsVoid = true;
                _BindingShape.FillColor = Color.White;
            }
            else
            {
                _BindingShape.IsVoid = false;
                if (_BindingShape.Type == ShapeType.Point || _BindingShape.Type == ShapeType.Bar)
                {
                    //下面的设颜色操作对于某些控点无效
                }
                else if (_BindingShape.Type == ShapeType.CircularPatternBarGroup
                    || _BindingShape.Type == ShapeType.RectangularPatternBarGroup)
                {
                    //形状为图案时颜色不要改动
                }
                else
                {
                    _BindingShape.FillColor = Color.Silver;
                }
            }

            if (BuddyFrm != null)
            {
                // The centroid is stored twice: as a screen point converted through the grid's
                // buddy control, and in map units.
                PointF pt = BuddyFrm.BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Center_X, Center_Y));
                _BindingShape.SetCenterPoint(pt);
                _BindingShape.SetCenterPointUnit(new MapPoint(Center_X, Center_Y));
            }
        }

        public void DoRefresh()
        {
            // Refresh runs first so edits reach the shape, then Load reads the shape back and
            // replaces the grid values with the stored, rounded ones.
            Refresh();
            Load();
        }
    }
}
