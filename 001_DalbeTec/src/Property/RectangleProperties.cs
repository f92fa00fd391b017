/*
 * Exposes a bound CadRectangle to a property grid, adding width, height, a one-based vertex
 * selector and the selected vertex's coordinates. Load copies values from the shape into these
 * properties, and Refresh writes them back, rebuilding the screen rectangle around its current
 * centre. The selector's setter keeps the shape's zero-based SelectedVetexIndex in step and
 * refreshes the grid on BuddyFrm. BuddyFrm and BindingShapeMe must therefore be set before the
 * selector is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DalbeTec.Shape;
using System.Drawing;
using DalbeTec.UI;
using System.Drawing.Design;

namespace DalbeTec.Property
{
    public class RectangleProperties : ShapeProperties
    {
        private RectVertex _RectVertex;
        #region Contactors
        /// <summary>
        /// BindingShape is assigned the same rectangle so that base-class Load, Refresh and
        /// OutputData act on the shape this class edits.
        /// </summary>
        public RectangleProperties(PropertyGridControl buddyFrm, CadRectangle bindingShapeMe)
        {
            this.BuddyFrm = buddyFrm;
            this.BindingShapeMe = bindingShapeMe;

            //BindingShape
            this.BindingShape = this.BindingShapeMe;
        }
        #endregion
        #region Properties
        [Browsable(false)]
        public CadRectangle BindingShapeMe { get; set; }
        /// <summary>
        /// The setter is internal, so the grid treats Name as read-only while code in this assembly
        /// can still rename the shape.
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
        [Category("RectangleProperties")]
        [Description("Width of rectangle")]
        public double Width { get; set; }
        [Category("RectangleProperties")]
        [Description("Height of rectangle")]
        public double Height { get; set; }
        [Description("Vertex of the rectangle")]
        [Browsable(false)]
        [Category("RectangleProperties")]
        [DisplayName("Vertex")]
        public RectVertex RectVertex
        {
            get
            {
                return _RectVertex;               
            }
            set
            {     
                _RectVertex = value; 
                // Each RectVertex member maps to a fixed number passed through the
                // SelectedVertexIndex setter. Any other value passes -1, which that setter clamps
                // to 0, so no vertex ends up selected.
                switch (_RectVertex)
                {
                    case RectVertex.Vertex1:
                        SelectedVertexIndex = 0;
                        break;
                    case RectVertex.Vertex2:
                        SelectedVertexIndex = 1 ;
                        break;
                    case RectVertex.Vertex3:
                        SelectedVertexIndex = 2;
                        break;
                    case RectVertex.Vertex4:
                        SelectedVertexIndex = 3;
                        break;
                    default:
                        SelectedVertexIndex =-1;
                        break;
                }
            }
        }
        [Category("RectangleProperties")]
        [DisplayName("Vertex")]
        [Description("Current vertex number")]
        public int SelectedVertexIndex
        {
            get { return BindingShapeMe.SelectedVetexIndex + 1; }
            set
            {
                // Out-of-range input is clamped to 0 to 4 before conversion. For example, 7
                // becomes 4 and selects shape index 3, while -2 becomes 0 and clears the
                // selection.
                if (value < 0)
                    value = 0;
                if (value > 4)
                    value = 4;
                BindingShapeMe.SelectedVetexIndex = value - 1;
                if (BindingShapeMe.SelectedVetexIndex >= 0)
                {
                    // For a value of 3, this reads the shape's third map point, index 2, and shows
                    // its rounded X and Y.
                    MapPoint pt = BindingShapeMe.GetMapPoint()[BindingShapeMe.SelectedVetexIndex];
                    VertexX = RoundNumber(pt.X);
                    VertexY = RoundNumber(pt.Y);
                }
                else
                {
                    // With no vertex selected, the coordinate fields are zeroed so they don't show
                    // a stale vertex.
                    VertexX = 0;
                    VertexY = 0;
                }
                // The grid is redrawn here because VertexX and VertexY change as a side effect of
                // this setter.
                BuddyFrm.propertyGrid1.Refresh();
            }
        }
        [Category("RectangleProperties")]
        [Description("X coordinate of current vertex")]
        [DisplayName("Vertex X")]
        public double VertexX { get; internal set; }
        [Category("RectangleProperties")]
        [Description("Y coordinate of current vertex")]
        [DisplayName("Vertex Y")]
        public double VertexY { get; internal set; }
        public override int Opacity
        {
            get
            {
                return base.Opacity;
            }
        }
        #endregion
        #region Functions
        public override void Load()
        {
            base.Load();
            if (BindingShapeMe != null)
            {
                // Assigning through the setter fills VertexX and VertexY from the shape's current
                // vertex rather than just copying the index.
                SelectedVertexIndex = BindingShapeMe.SelectedVetexIndex + 1;
                
                Width = RoundNumber( BindingShapeMe.GetWidth());
                Height = RoundNumber(BindingShapeMe.GetHeight());
            }
        }
        public override void Refresh()
        {
            base.Refresh();
            if (BindingShapeMe != null)
            {
                PointF pf = GetRectCenter(BindingShapeMe.Shape);
                // Width and Height are in map units, so dividing by ZoomScale gives screen size.
                // For example, width 20 at ZoomScale 2 gives 10 screen units, and a centre at
                // (50,40) yields a left edge of 45.
                float wc = Convert.ToSingle(Width /BuddyFrm.BuddyControl.ZoomScale);
                float hc = Convert.ToSingle(Height / BuddyFrm.BuddyControl.ZoomScale);
                // The rectangle is rebuilt about its old centre, so a resize grows or shrinks it
                // evenly on both sides.
                BindingShapeMe.Shape = new RectangleF(pf.X - wc / 2, pf.Y - hc / 2, wc, hc);
                BindingShapeMe.SelectedVetexIndex = SelectedVertexIndex - 1;
                // The map-unit sizes are also stored on the shape, so its own width and height
                // readers return the edited values.
                BindingShapeMe.SetWidth(Width);
                BindingShapeMe.SetHeight(Height);
            }
        }
        public override Dictionary<string, string> OutputData()
        {
            Dictionary<string, string> properties = base.OutputData();


            // Dictionary.Add throws if the base already supplied a Width or Height key.
            properties.Add("Width", Width.ToString());
            properties.Add("Height", Height.ToString());
            return properties;
        }
        #endregion
    }
}
