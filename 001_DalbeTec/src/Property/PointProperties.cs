/*
 * Property-grid wrapper for a CadPoint: it re-exposes the base shape properties to relabel the
 * centre as X and Y and hide Radius and IsVoid. Load and Refresh move the point's radius between
 * screen units and zoomed units, multiplying or dividing by the control's ZoomScale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DalbeTec.Shape;
using DalbeTec.UI;

namespace DalbeTec.Property
{
    public class PointProperties : ShapeProperties
    {
        /// <summary>
        /// Both BindingShapeMe and base.BindingShape point at the same CadPoint, so base logic and
        /// the radius code here act on one object.
        /// </summary>
        public PointProperties(PropertyGridControl buddyFrm , CadPoint bindingShapeMe)
        {
            BuddyFrm = buddyFrm;
            BindingShapeMe = bindingShapeMe;          
            base.BindingShape = BindingShapeMe;
        }

        [Browsable(false)]
        public CadPoint BindingShapeMe
        {
            get;
            set;
        }

        /// <summary>
        /// Passes straight through to the base; only the getter is public, so code outside this
        /// assembly cannot assign a name.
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
        /// <summary>
        /// Labelled "X" in the grid; reads and writes the base centre unchanged.
        /// </summary>
        [DisplayName("X")]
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
        [DisplayName("Y")]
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

        /// <summary>
        /// Holds the radius in zoomed units, filled by Load and written back by Refresh.
        /// </summary>
        [Browsable(false)]
        [CategoryAttribute("PointProperties"),
        DescriptionAttribute("radius of the point")]
        public double Radius { get; set; }

        public override int Opacity
        {
            get
            {
                return base.Opacity;
            }
        }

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

        /// <summary>
        /// Exports the name and the centre coordinates as strings formatted with the current
        /// culture.
        /// </summary>
        public override Dictionary<string, string> OutputData()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            result.Add("Name", Name);
            result.Add("X", Center_X.ToString());
            result.Add("Y", Center_Y.ToString());
            return result;
        }

        /// <summary>
        /// Scales the screen radius by ZoomScale and rounds it; for example, radius 5 at ZoomScale
        /// 0.2 gives 1.
        /// </summary>
        public override void Load()
        {
            base.Load();
            Radius = RoundNumber(BuddyFrm.BuddyControl.ZoomScale * BindingShapeMe.Radius);
        }

        /// <summary>
        /// Reverses Load by dividing by ZoomScale, so 1 at 0.2 becomes 5 again; a ZoomScale of zero
        /// would give an infinite radius.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            BindingShapeMe.Radius = Convert.ToSingle(Radius / BuddyFrm.BuddyControl.ZoomScale);
        }
    }
}
