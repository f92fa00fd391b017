/*
 * Connects a CadCircularPatternBar to the property grid. Load copies the shape's center, radius
 * and bar area into editable values in display units, using BuddyControl.ZoomScale. Refresh writes
 * the edits back: it rebuilds the shape as a square around its current center and sets the bar
 * radius from the entered area. Area names listed in NumAndAreaList are looked up, and any other
 * text is parsed as a number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalbeTec.UI;
using DalbeTec.Shape;
using System.ComponentModel;

namespace DalbeTec.Property
{
    public  class PatternBarProperties: ShapeProperties
    {

        public PatternBarProperties(PropertyGridControl buddyFrm, CadCircularPatternBar bindingShapeMe)
        {
            BuddyFrm = buddyFrm;
            _BindingShapeMe = bindingShapeMe;
            // The base class keeps the same shape, so shared properties are loaded and saved
            // there.
            base.BindingShape = BindingShapeMe;
        }

        CadCircularPatternBar _BindingShapeMe;

        public CadCircularPatternBar BindingShapeMe { get { return _BindingShapeMe; } set { _BindingShapeMe = value; } }

        /// <summary>
        /// 名称
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            internal set
            {
                base.Name = value;
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public override string Type
        {
            get
            {
                return base.Type;
            }
            internal set
            {
                base.Type = value;
            }
        }

        /// <summary>
        /// The override only changes the label shown in the grid.
        /// </summary>
        [DisplayName("Circular CentroidX")]
        public override double Center_X
        {
            get
            {
                return base.Center_X;
            }

            set
            {
                base.Center_X = value;
            }
        }
        [DisplayName("Circular CentroidY")]
        public override double Center_Y
        {
            get
            {
                return base.Center_Y;
            }

            set
            {
                base.Center_Y = value;
            }
        }
        [DisplayName("Circular Radius")]
        public double Radius { get; set; }

        [DisplayName("Bar Area")]
        [TypeConverter(typeof(BarAreaCombolBox))]
        public string BarArea { get; set; }

        /// <summary>
        /// This property is hidden from the grid and is not used in this class.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]  
        public int CarHeight { get; set; }

        public override void Load()
        {
            base.Load();
            if (BindingShapeMe != null)
            {
                this.Center_X = RoundNumber(BindingShapeMe.GetCenterPointUnit().X);
                this.Center_Y = RoundNumber(BindingShapeMe.GetCenterPointUnit().Y);
                // Shape.Width is the diameter in drawing units. Halving it and multiplying by
                // ZoomScale gives the radius in display units.
                this.Radius = RoundNumber(BindingShapeMe.Shape.Width / 2 * this.BuddyFrm.BuddyControl.ZoomScale);
                // The area is π·r² of the bar radius, stored as text so listed names and typed
                // numbers share one property.
                this.BarArea = RoundNumberStro(BindingShapeMe.GetBarRadius() * BindingShapeMe.GetBarRadius() * Math.PI);
            }
        }


        public override void Refresh()
        {
            base.Refresh();
            if (this.BindingShapeMe != null)
            {
                //根据不同的类似 进行转换
                this.Radius *= 2;//半径  转换成直径
                // The current center is kept while the square is rebuilt at the new size.
                PointF rectCenter = this.GetRectCenter(this.BindingShapeMe.Shape);
                float rectWidth = Convert.ToSingle(this.Radius / this.BuddyFrm.BuddyControl.ZoomScale);
                BindingShapeMe.Shape = new RectangleF(rectCenter.X - rectWidth / 2, rectCenter.Y - rectWidth / 2, rectWidth, rectWidth);
                double area = 0;
                //判断是否属于已知的面积
                if (this.NumAndAreaList.ContainsKey(this.BarArea))//属于已知的面积
                {
                    //Get area
                    area = this.NumAndAreaList[this.BarArea];
                    //如果是毫米的话，就要换算成毫米
                    if (this.BuddyFrm.BuddyControl.UnitSystem == UnitSystem.Millimeter)
                    {
                        // Listed areas are converted from square inches by 645.16, which is 25.4²
                        // mm² per in².
                        area = area * 645.16;
                    }
                }
                else
                {
                    try
                    {
                        // If the text does not parse, a message is shown and the method stops. The
                        // shape has already been resized, but its bar radius is left unchanged.
                        area = Convert.ToDouble(this.BarArea);//转换成浮点型
                    }
                    catch
                    {
                        MessageBox.Show("Please finish your input", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;//不往下执行了
                    }

                }
                //判断面积是否大于0
                if (area > 0)
                {
                    // r = √(A/π); for example, A = 3.14159 gives r = 1. The radius is stored in
                    // drawing units, divided by ZoomScale, and also passed in display units to
                    // SetBarRadius.
                    this.BindingShapeMe.BarRadius = Convert.ToSingle(Math.Sqrt(area / Math.PI) / this.BuddyFrm.BuddyControl.ZoomScale);
                    BindingShapeMe.SetBarRadius(Math.Sqrt(area / Math.PI));
                }
                else
                {
                    // For a zero or negative area, the values are reloaded from the shape and the
                    // grid is redrawn, which discards the edits.
                    MessageBox.Show("Area must >0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //重新读取数据
                    this.Load();
                    //显示
                    this.BuddyFrm.propertyGrid1.Refresh();
                }
            }

        }

        public override System.Collections.Generic.Dictionary<string, string> OutputData()
        {
            System.Collections.Generic.Dictionary<string, string> data = base.OutputData();
            // Radius holds the diameter here only after Refresh has doubled it.
            data.Add("Diameter", this.Radius.ToString());
            return data;
        }
    }
}
