using System.Drawing;
using System.Windows.Forms;
using DalbeTec.Property;
using DalbeTec.Shape;

namespace DalbeTec.UI
{
    /// <summary>
    /// The property panel that CadControl places beside itself: a CustomForm shown inside the
    /// parent (TopLevel false) holding a PropertyGrid bound to the properties class of the shape.
    /// </summary>
    public class PropertyGridControl : CustomForm
    {
        /// <summary>
        /// Raised after a value edited in the grid has been written back to the shape.
        /// </summary>
        public delegate void PropertyChangedEvent();
        public event PropertyChangedEvent PropertyChanged;

        public System.Windows.Forms.PropertyGrid propertyGrid1 = new System.Windows.Forms.PropertyGrid();
        private CadShape _Shape;

        public PropertyGridControl()
        {
            this.TopLevel = false;
            this.Size = new Size(250, 400);
            this.Title = "Properties";
            this.propertyGrid1.Dock = DockStyle.Fill;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.PropertyValueChanged += propertyGrid1_PropertyValueChanged;
            this.panel1.Controls.Add(this.propertyGrid1);
        }

        public CadControl BuddyControl { get; set; }

        public ShapeProperties ShapeProperties { get; private set; }

        /// <summary>
        /// Binds the grid to the properties class matching the shape; circles and regular polygons
        /// have none of their own and show the common ShapeProperties. Null empties the grid.
        /// </summary>
        public CadShape Shape
        {
            get { return _Shape; }
            set
            {
                _Shape = value;
                if (value is CadRectangle)
                    ShapeProperties = new RectangleProperties(this, (CadRectangle)value);
                else if (value is CadEllipse)
                    ShapeProperties = new EllipseProperties(this, (CadEllipse)value);
                else if (value is CadIrregularPolygon)
                    ShapeProperties = new IrregularPolygonProperties(this, (CadIrregularPolygon)value);
                else if (value is CadPoint)
                    ShapeProperties = new PointProperties(this, (CadPoint)value);
                else if (value is CadSingleBar)
                    ShapeProperties = new SingleBarProperties(this, (CadSingleBar)value);
                else if (value is CadCircularPatternBar)
                    ShapeProperties = new PatternBarProperties(this, (CadCircularPatternBar)value);
                else if (value is CadRectangularPatternBar)
                    ShapeProperties = new RegularPatternBarProperties(this, (CadRectangularPatternBar)value);
                else if (value != null)
                    ShapeProperties = new ShapeProperties { BuddyFrm = this, BindingShape = value };
                else
                {
                    ShapeProperties = null;
                    propertyGrid1.SelectedObject = null;
                }
            }
        }

        /// <summary>
        /// Reads the shape's values again, after the shape was changed from outside the grid.
        /// </summary>
        public void Reload()
        {
            if (ShapeProperties != null && ShapeProperties.BindingShape != null)
            {
                ShapeProperties.Load();
                propertyGrid1.Refresh();
            }
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (ShapeProperties == null)
            {
                return;
            }
            ShapeProperties.DoRefresh();
            propertyGrid1.Refresh();
            if (BuddyControl != null)
            {
                BuddyControl.Invalidate();
            }
            if (PropertyChanged != null)
            {
                PropertyChanged();
            }
        }
    }
}
