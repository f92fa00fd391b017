/*
 * Property-grid view of one circular bar bound to a CadSingleBar. Load fills BarArea from the
 * bar's diameter. Refresh reads BarArea, either as a key of NumAndAreaList or as a plain number,
 * and resizes the bound bar to match. OutputData reports name, centre and area as strings. Name
 * and Type can be set only from inside the assembly, and the void flag is hidden from the grid.
 */
using DalbeTec.Shape;
using DalbeTec.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DalbeTec.Property
{
	public class SingleBarProperties : ShapeProperties
	{
		public SingleBarProperties(PropertyGridControl buddyFrm, CadSingleBar bindingShapeMe)
		{
			BuddyFrm = buddyFrm;
			BindingShapeMe = bindingShapeMe;
			BindingShape = BindingShapeMe;
		}

		[Browsable(false)]
		public CadSingleBar BindingShapeMe { get; set; }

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

		[Description("Area of bar")]
		[DisplayName("Bar area")]
		[Category("SingleBarProperties")]
		[TypeConverter(typeof(BarAreaCombolBox))]
		public string BarArea { get; set; }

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
			get { return base.IsVoid; }
			set { base.IsVoid = value; }
		}

		public override void Load()
		{
			base.Load();
			// Area = π(d/2)², so a diameter of 2 gives about 3.1416 before RoundNumberStro formats
			// it.
			BarArea = RoundNumberStro(Math.Pow(BindingShapeMe.GetDiameter() * 0.5, 2) * Math.PI);
		}

		public override void Refresh()
		{
			base.Refresh();

			double set = 0;
			// A named size in NumAndAreaList takes precedence over parsing. When the view works in
			// millimetres, its area is multiplied by 645.16, the number of square millimetres in a
			// square inch.
			if (NumAndAreaList.ContainsKey(BarArea))
			{
				set = NumAndAreaList[BarArea];
				if (BuddyFrm.BuddyControl.UnitSystem == UnitSystem.Millimeter)
				{
					set *= 645.16;
				}
			}
			else
			{
				try
				{
					set = Convert.ToDouble(BarArea);
				}
				catch
				{
					MessageBox.Show("Please finish your input first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Text that does not parse leaves the bar unchanged.
					return;
				}
			}
			if (set <= 0)
			{
				MessageBox.Show("Area must > 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// A zero or negative area is rejected. BarArea is restored from the current
				// diameter and the grid is redrawn.
				Load();
				BuddyFrm.propertyGrid1.Refresh();
			}
			else
			{
				// r = sqrt(A/π) in model units, divided by ZoomScale to get screen size. For
				// example A = π gives r = 1, drawn as a 2r square centred on Location.
				float radius = Convert.ToSingle(Math.Sqrt(set / Math.PI) / BuddyFrm.BuddyControl.ZoomScale);
				BindingShapeMe.Shape = new System.Drawing.RectangleF(BindingShapeMe.Location.X - radius, BindingShapeMe.Location.Y - radius, radius * 2, radius * 2);
				// The diameter is stored in model units, not divided by zoom, so a later Load
				// gives back the entered area.
				BindingShapeMe.SetDiameter(Math.Sqrt(set / Math.PI) * 2);
			}
		}

		/// <summary>
		/// 输出用户数据
		/// </summary>
		/// <returns></returns>
		public override Dictionary<string, string> OutputData()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("Name", Name);
			result.Add("X", Center_X.ToString());
			result.Add("Y", Center_Y.ToString());
			// The area is the grid text as entered, which may be a size name rather than a number.
			result.Add("Area", BarArea.ToString());
			return result;
		}

	}
}
