/*
 * Connects a CadRectangularPatternBar to the property grid: its layout width and height, its bar
 * area, and a bar count for each side. Only one count field is shown. Choosing a Side loads that
 * side's count into BarNum, and Refresh writes BarNum back to the selected side. Sizes are
 * converted between display and drawing units with BuddyControl.ZoomScale. Areas are looked up in
 * NumAndAreaList or parsed from text.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using DalbeTec.Shape;
using DalbeTec.UI;
using DalbeTec;
using System.Windows.Forms;

namespace DalbeTec.Property
{
    public class RegularPatternBarProperties: ShapeProperties
    {
        /// <summary>
        /// Starts with no side selected.
        /// </summary>
        Side _Side = Side.None;

        public RegularPatternBarProperties(PropertyGridControl buddyFrm, CadRectangularPatternBar bindingShapeMe)
        {
            BuddyFrm = buddyFrm;
            BindingShapeMe = bindingShapeMe;
            BindingShape = BindingShapeMe;
        }

        /// <summary>
        /// Hidden from the grid, so only the edited values are shown.
        /// </summary>
        [Browsable(false)]
        public CadRectangularPatternBar BindingShapeMe { get; set; }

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

        [DisplayName("Rect. centroid X")]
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

        [DisplayName("Rect. centroid Y")]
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

        [DisplayName("Rect. width")]
        [Description("Width of bar group rectangular layout")]
        [Category("RegularPatternBarProperties")]
        public double Width { get; set; }

        [DisplayName("Rect. height")]
        [Category("RegularPatternBarProperties")]
        [Description("Height of bar group rectangular layout")]
        public double Height { get; set; }

        [Category("RegularPatternBarProperties")]
        [DisplayName("Bar area")]
        [Description("Area of a single bar")]
        [TypeConverter(typeof(BarAreaCombolBox))]
        public string BarArea { get; set; }

        [Category("RegularPatternBarProperties")]
        [Description("Current side number of bar group")]
        public Side Side
        {
            get
            {
                return _Side;
            }

            set
            {
                _Side = value;
                // The setter reads BindingShapeMe and BuddyFrm, so both must be set before Side is
                // assigned, as the constructor does. None shows a count of 0.
                switch (_Side)
                {
                    case Side.Left:
                        BarNum = BindingShapeMe.LeftSideBarNum;
                        break;
                    case Side.Right:
                        BarNum = BindingShapeMe.RightSideBarNum;
                        break;
                    case Side.Top:
                        BarNum = BindingShapeMe.TopSideBarNum;
                        break;
                    case Side.Bottom:
                        BarNum = BindingShapeMe.BottomtSideBarNum;
                        break;
                    case Side.None:
                        BarNum = 0;
                        break;
                }
                // The grid is redrawn so BarNum shows the count of the newly chosen side.
                BuddyFrm.propertyGrid1.Refresh();
            }
        }
        [DisplayName("Numer of bars")]
        [Description("Number of bars on current side")]
        [Category("RegularPatternBarProperties")]
        public int BarNum { get; set; }

        public override int Opacity
        {
            get
            {
                return base.Opacity;
            }
        }

        /// <summary>
        /// Hidden from the grid for this shape.
        /// </summary>
        [Browsable(false)]
        public override EVoid IsVoid
        {
            get
            {
                return base.IsVoid;
            }

            set
            {
                base.IsVoid = value;
            }
        }

        public override void  Load()
        {
            base.Load();
 	        if (this.BindingShapeMe != null)
            {
                // Width and height are read in display units and rounded for editing.
                Width = this.RoundNumber(BindingShapeMe.GetWidth());
                Height = RoundNumber(BindingShapeMe.GetHeight());
                BarArea = RoundNumberStro(BindingShapeMe.GetBarRadius() * BindingShapeMe.GetBarRadius() * Math.PI);
                // Assigned through the property, not the field, so BarNum is loaded for the stored
                // side and the grid is refreshed.
                Side = this.BindingShapeMe.Side;
            }
        }
        public override void  Refresh()
        {
 	        base.Refresh();
            if (this.BindingShapeMe != null)
            {
                PointF rectCenter = this.GetRectCenter(this.BindingShapeMe.Shape);
                // Display units are divided by ZoomScale. A width of 10 at a zoom of 2 gives 5
                // drawing units.
                float width = Convert.ToSingle(this.Width / this.BuddyFrm.BuddyControl.ZoomScale);
                float height = Convert.ToSingle(this.Height / this.BuddyFrm.BuddyControl.ZoomScale);
                // The rectangle is rebuilt around its current center.
                BindingShapeMe.Shape = new RectangleF(rectCenter.X - width / 2, rectCenter.Y - height / 2, width, height);
                // The selected side is saved on the shape, so Load can select it again.
                this.BindingShapeMe.Side = this.Side;
                switch (this.Side)   
                {
                    case Side.Left:    
                        BindingShapeMe.LeftSideBarNum = this.BarNum;       
                        break;
                     case Side.Right:        
                        BindingShapeMe.RightSideBarNum = this.BarNum;   
                        break;
                     case Side.Top:    
                        BindingShapeMe.TopSideBarNum = this.BarNum;    
                        break;
                     case Side.Bottom:  
                        BindingShapeMe.BottomtSideBarNum = this.BarNum;    
                        break;
                    case Side.None:   
                        // With no side selected, no count is written and BarNum is reset.
                        BarNum = 0; 
                        break;
                }  
                double area = 0;
                if (this.NumAndAreaList.ContainsKey(this.BarArea))   
                {
                    area = this.NumAndAreaList[BarArea];    
                    if (this.BuddyFrm.BuddyControl.UnitSystem == UnitSystem.Millimeter)    
                    {
                        // Listed areas are converted from square inches by 645.16, which is 25.4²
                        // mm² per in².
                        area *= 645.16;    
                    }      
                }
                else  
                {
                    try 
                    {
                        area = Convert.ToDouble(this.BarArea);    
                    }
                    catch
                    {
                        MessageBox.Show("Please finish your input first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);    
                        // Returning here also skips SetWidth and SetHeight below, although the
                        // rectangle and side counts were already written.
                        return;
                    }          
                }
                if (area > 0)      
                {
                    // r = √(A/π). The radius is stored in drawing units and also passed in display
                    // units.
                    this.BindingShapeMe.BarRadius = Convert.ToSingle(Math.Sqrt(area / Math.PI) / this.BuddyFrm.BuddyControl.ZoomScale);    
                    BindingShapeMe.SetBarRadius(Math.Sqrt(area / Math.PI));
                }
                else    
                {
                    MessageBox.Show("Area must > 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);    
                    // A rejected area reloads every value from the shape, including Width and
                    // Height.
                    this.Load();         
                    this.BuddyFrm.propertyGrid1.Refresh();        
                }
                // These calls are reached after a rejected area as well. In that case they receive
                // the Width and Height that Load has just read back.
                BindingShapeMe.SetWidth(this.Width);
                BindingShapeMe.SetHeight(this.Height);
              
            }
        }

        public override Dictionary<string, string> OutputData()
        {
            Dictionary<string, string> data = base.OutputData();
            // Adds the layout size to the base values as text.
            data.Add("Width", this.Width.ToString());
            data.Add("Height", this.Height.ToString());
            return data;
        }


    }
}
