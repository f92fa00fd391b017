/*
 * Shows a CadEllipse in the property grid as a center and two semi-axes. Load reads the shape's
 * width and height into Major_Axis and Minor_Axis, and Refresh writes edited axes back into the
 * shape. Load must therefore run before the grid shows values, and Refresh after they change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DalbeTec.Shape;
using System.Drawing;
using DalbeTec.UI;

namespace DalbeTec.Property
{
    public class EllipseProperties : ShapeProperties
    {
        #region ctor

        /// <summary>
        /// The shape is kept twice: typed as CadEllipse here for the axis calls, and as
        /// base.BindingShape for the base class.
        /// </summary>
        public EllipseProperties(PropertyGridControl buddyFrm,CadEllipse bindingShapeMe)
        {
            BuddyFrm = buddyFrm;
            BindingShapeMe = bindingShapeMe;
            base.BindingShape = BindingShapeMe;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hidden from the grid, so that only the center, axis and inherited properties appear.
        /// </summary>
        [Browsable(false)]
        public CadEllipse BindingShapeMe
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the name of current shape.Can not set it.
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

        public override Double Center_X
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

        public override Double Center_Y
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

        [DisplayName("Semimajor axis")]
        [Category("EllipseProperties")]
        [Description("Semimajor axis of ellipse")]
        public double Major_Axis
        {
            get;
            set;
        }

        [DisplayName("Semiminor axis")]
        [Category("EllipseProperties")]
        [Description("Semiminor axis of ellipse")]
        public double Minor_Axis
        {
            get;
            set;
        }

        public override int Opacity
        {
            get
            {
                return base.Opacity;
            }            
        }

        #endregion

        #region Methods

        public override void Load()
        {
            base.Load();
            if (BindingShapeMe != null)
            {                
                // Halves the full extents; a width of 12 gives a semi-axis of RoundNumber(6).
                Major_Axis = RoundNumber(BindingShapeMe.GetWidth() / 2);                
                Minor_Axis = RoundNumber(BindingShapeMe.GetHeight() / 2);
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            if (BindingShapeMe != null)
            {                
                // Keeps the shape's current center and resizes around it. The axes are doubled to
                // full extents and divided by ZoomScale for the screen rectangle. For example,
                // Major_Axis 5 with ZoomScale 0.5 gives a width of 20, while SetWidth receives the
                // undivided 10.
                PointF ct = GetRectCenter(BindingShapeMe.Shape);

                float ma = Convert.ToSingle((Major_Axis*2)/ BuddyFrm.BuddyControl.ZoomScale);
                float mi = Convert.ToSingle((Minor_Axis*2) / BuddyFrm.BuddyControl.ZoomScale);

                BindingShapeMe.Shape = new RectangleF(ct.X - ma / 2, ct.Y - mi / 2, ma, mi);
                BindingShapeMe.SetWidth(Major_Axis*2);
                BindingShapeMe.SetHeight(Minor_Axis*2);
            }
        }

        public override Dictionary<string, string> OutputData()
        {
            Dictionary<string, string> data = base.OutputData();
            // Dictionary.Add throws if the base data already holds either of these keys.
            data.Add("Major axis", Major_Axis.ToString());
            data.Add("Minor axis", Minor_Axis.ToString());

            return data;
        }
        #endregion
    }
}
