/*
 * Draws and stores a rectangular ring of reinforcing bars on the four edges of a rectangle. The
 * top and bottom rows include the corner bars, while the left and right counts place only bars
 * between the corners. Render rebuilds the bar and vertex lists from the screen rectangle on every
 * border paint. GetMapPointWithoutRotate lays out the same ring in model units, which GetBars
 * uses. Width, height and bar radius are cached in kip-inch units: InitMaps clears the cache and
 * LoadMapPoints refills it. Serialization and Deserialization keep the rectangle, radius,
 * prestrain and counts as invariant-culture comma lists.
 */
using DalbeTec.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace DalbeTec.Shape
{
	public class CadRectangularPatternBar : CadShape
	{
		#region private members

		private double _Prestrain;

		/// <summary>
		/// Dashed pens for the highlighted side: penCyan (drawn blue) when the shape is selected,
		/// penRed otherwise.
		/// </summary>
		private Pen penRed = new Pen(System.Drawing.Color.Red, 3.0f);

		private Pen penCyan = new Pen(System.Drawing.Color.Blue, 3.0f);

		/// <summary>
		/// With the default counts the ring holds 8 + 4 + 8 + 4 = 24 bars.
		/// </summary>
		private int _TopSideBarNum = 8;

		private int _RightSideBarNum = 4;

		private int _BottomtSideBarNum = 8;

		private int _LeftSideBarNum = 4;

		/// <summary>
		/// The side picked for highlighting. It is reset to None whenever the shape is deselected.
		/// </summary>
		private Side _Side = Side.None;

		/// <summary>
		/// Bar centres in screen coordinates from the last Render. They are also returned as the
		/// shape's unrotated points.
		/// </summary>
		private readonly List<PointF> _Vertices = new List<PointF>();

		private readonly List<CadSingleBar> _Bars = new List<CadSingleBar>();

		/// <summary>
		/// Cached model sizes in kip-inch units. A value of -1 means not yet computed, which makes
		/// the Get methods call LoadMapPoints.
		/// </summary>
		private double WidthInKipInch = -1;

		private double HeightInKipInch = -1;

		private double BarRadiusInKipInch = -1;

		#endregion

		#region construction

		/// <summary>
		/// Runs the default constructor first, so colour, type and pen styles are set before the
		/// rectangle.
		/// </summary>
		public CadRectangularPatternBar(RectangleF shape)
			: this()
		{
			Shape = shape;
		}

		public CadRectangularPatternBar()
		{
			FillColor = Color.Black;
			SelectedNodeRadius = 7f;
			Type = ShapeType.RectangularPatternBarGroup;
			penRed.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			penCyan.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
		}

		#endregion

		#region pulic memeber

		public double Prestrain
		{
			get
			{
				return _Prestrain;
			}
			set
			{
				_Prestrain = value;
			}
		}

		/// <summary>
		/// The getter reads the first built bar if there is one, and falls back to
		/// SelectedNodeRadius. The setter stores the value in SelectedNodeRadius and resizes every
		/// existing bar around its Location.
		/// </summary>
		public float BarRadius
		{
			get
			{
				if (_Bars.Count > 0)
				{
					return _Bars[0].Shape.Width / 2;
				}
				else
				{
					return SelectedNodeRadius;
				}
			}
			set
			{
				SelectedNodeRadius = value;
				foreach (CadSingleBar item in _Bars)
				{
					item.Shape = new RectangleF(item.Location.X - value, item.Location.Y - value, value * 2f, value * 2f);
				}
			}
		}

		/// <summary>
		/// rectangle
		/// </summary>
		public RectangleF Shape
		{
			get;
			set;
		}

		/// <summary>
		/// number of bars at top. every other side are in the same circumstance 
		/// </summary>
		public int TopSideBarNum
		{
			get
			{
				return _TopSideBarNum;
			}
			set
			{
				_TopSideBarNum = value;
			}
		}

		public int RightSideBarNum
		{
			get
			{
				return _RightSideBarNum;
			}
			set
			{
				_RightSideBarNum = value;
			}
		}

		public int BottomtSideBarNum
		{
			get
			{
				return _BottomtSideBarNum;
			}
			set
			{
				_BottomtSideBarNum = value;
			}
		}

		public int LeftSideBarNum
		{
			get
			{
				return _LeftSideBarNum;
			}
			set
			{
				_LeftSideBarNum = value;
			}
		}

		public Side Side
		{
			get
			{
				return _Side;
			}
			set
			{
				_Side = value;
			}
		}

		public override bool IsSelected
		{
			get
			{
				return base.IsSelected;
			}
			set
			{
				base.IsSelected = value;
				// Deselecting clears the side highlight, so it is not drawn on an unselected
				// shape.
				if (!IsSelected)
				{
					_Side = Side.None;
				}
			}
		}

		public List<PointF> Vertices
		{
			get
			{
				return _Vertices;
			}
		}

		public List<CadSingleBar> Bars
		{
			get { return _Bars; }
		}

		public override double Area
		{
			get
			{
				try
				{
					// Total bar area is count × πr² in screen units. For example 24 bars of radius
					// 2 give 24·4π ≈ 301.6. It is 0 before the first Render, since _Bars starts
					// empty.
					return Math.PI * Math.Pow(BarRadius, 2) * _Bars.Count;
				}
				catch
				{
					return 0;
				}
			}
			internal set
			{
				base.Area = value;
			}
		}

		/// <summary>
		/// recalculate all measurement in the screen
		/// </summary>
		public override void InitMaps()
		{
			// Resetting to -1 makes the next LoadMapPoints or Get call recompute the sizes from
			// the screen rectangle.
			base.InitMaps();
			WidthInKipInch = -1;
			HeightInKipInch = -1;
			BarRadiusInKipInch = -1;
		}

		/// <summary>
		/// calculate all measurement in the unit defined in buddy control
		/// </summary>
		public override void LoadMapPoints()
		{
			base.LoadMapPoints();

			// Without a buddy control there is no zoom or unit system, so the cache is left as it
			// is.
			if (BuddyControl == null)
			{
				return;
			}

			// Returns early only if all three values are cached. Otherwise all three are
			// recomputed, which overwrites any values stored through the Set methods.
			if (WidthInKipInch != -1 && HeightInKipInch != -1 && BarRadiusInKipInch != -1)
			{
				return;
			}

			// Screen size times ZoomScale gives the length in the control's unit system, which is
			// then converted to kip-inch for the cache.
			WidthInKipInch = BuddyControl.ZoomScale * Shape.Width;
			WidthInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, WidthInKipInch);

			HeightInKipInch = BuddyControl.ZoomScale * Shape.Height;
			HeightInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, HeightInKipInch);

			BarRadiusInKipInch = BuddyControl.ZoomScale * BarRadius;
			BarRadiusInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, BarRadiusInKipInch);
		}

		public double GetWidth()
		{
			if (WidthInKipInch == -1)
			{
				LoadMapPoints();
			}
			// Converts the cached kip-inch width back into the control's current unit system.
			return UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, BuddyControl.PrestrainUnitSystem, WidthInKipInch);
		}

		public double GetHeight()
		{
			if (HeightInKipInch == -1)
			{
				LoadMapPoints();
			}
			return UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, BuddyControl.PrestrainUnitSystem, HeightInKipInch);
		}

		public double GetBarRadius()
		{
			if (BarRadiusInKipInch == -1)
			{
				LoadMapPoints();
			}
			return UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, BuddyControl.PrestrainUnitSystem, BarRadiusInKipInch);
		}

		public void SetWidth(double value)
		{
			// Writes straight into the cache. The on-screen Shape stays unchanged until something
			// redraws it.
			WidthInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, value);
		}

		public void SetHeight(double value)
		{
			HeightInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, value);
		}

		public void SetBarRadius(double value)
		{
			BarRadiusInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, value);
		}

		/// <summary>
		/// show shape's mirror shape according to the demarcation line 
		/// </summary>
		/// <param name="pt1"></param>
		/// <param name="pt2"></param>
		public override void Mirror(PointF pt1, PointF pt2)
		{
			RectangleF outRect;
			float outAngle;

			// MirrorBounds returns the reflected rectangle and angle. The bars follow on the next
			// Render.
			MirrorBounds(pt1, pt2, out outRect, out outAngle);
			Shape = outRect;
			RotateAngle = outAngle;
		}

		public override CadShape Clone()
		{
			CadRectangularPatternBar o = new CadRectangularPatternBar();
			o.BorderColor = BorderColor;
			o.FillColor = FillColor;
			o.Index = Index;
			o.OutIndex = OutIndex;
			o.IsSelected = IsSelected;
			o.IsVoid = IsVoid;
			o.Name = Name;
			o.SelectedNodeRadius = SelectedNodeRadius;
			o.SelectedVetexIndex = SelectedVetexIndex;
			o.Shape = Shape;
			o.Type = Type;
			// The clone gets its own list that holds the same bar objects, until its first Render
			// replaces them.
			o.Bars.AddRange(Bars.ToArray());
			o.LeftSideBarNum = LeftSideBarNum;
			o.RightSideBarNum = RightSideBarNum;
			o.TopSideBarNum = TopSideBarNum;
			o.BottomtSideBarNum = BottomtSideBarNum;
			// BarRadius is assigned after SelectedNodeRadius, so it overwrites it with the
			// original's effective radius and resizes the shared bars.
			o.BarRadius = BarRadius;
			o.Prestrain = Prestrain;
			o.Side = Side;
			o.TotalRotateAngle = TotalRotateAngle;
			// The cached kip-inch sizes are copied, so the clone can answer GetWidth and GetHeight
			// without recomputing.
			o.WidthInKipInch = WidthInKipInch;
			o.HeightInKipInch = HeightInKipInch;
			o.BarRadiusInKipInch = BarRadiusInKipInch;
			o.CenterPointMap = new MapPoint(CenterPointMap.X, CenterPointMap.Y);
			o.BuddyControl = BuddyControl;
			return o;
		}

		public override void SetCenterPoint(PointF newCenter)
		{
			base.SetCenterPoint(newCenter);
			// The shift is the requested centre minus what GetCenterPoint reports after the base
			// call. The rectangle is moved by that offset.
			PointF oldCenter = GetCenterPoint();
			float tX = newCenter.X - oldCenter.X;
			float tY = newCenter.Y - oldCenter.Y;
			Shape = new RectangleF(Shape.X + tX, Shape.Y + tY, Shape.Width, Shape.Height);
		}

		#endregion

		#region protect member

		protected void Render(Graphics eg, RectangleF maxRect)
		{
			var box = Shape;
			if (Shape == RectangleF.Empty)
			{
				return;
			}

			// The centre is used for the selection cross, which is 10 pixels long in each
			// direction.
			PointF centerPoint = new PointF(box.Left + Shape.Width / 2, Shape.Top + Shape.Height / 2);
			if (IsSelected)
			{
				eg.DrawRectangle(ExtentPen, Shape.Left, Shape.Top, Shape.Width, Shape.Height);
				eg.DrawLine(SelectedShapeCenterCrossPen, centerPoint.X - 5, centerPoint.Y, centerPoint.X + 5, centerPoint.Y);
				eg.DrawLine(SelectedShapeCenterCrossPen, centerPoint.X, centerPoint.Y - 5, centerPoint.X, centerPoint.Y + 5);
			}

			//create all bars center points
			List<PointF> bars = new List<PointF>();
			//prepare data for top side
			var span = Shape.Width / (TopSideBarNum - 1);
			// The top row spans the full width including both corners, so n bars leave n − 1 gaps.
			// For example width 70 with 8 bars gives spacing 10.
			for (int i = 0; i < TopSideBarNum; i++)
			{
				PointF sitePoint = new PointF(Shape.Left + i * span, Shape.Top);
				bars.Add(sitePoint);
			}

			// Side bars leave out the corners, so n bars split the height into n + 1 gaps. For
			// example 4 bars on height 50 sit at 10, 20, 30 and 40 below the top.
			span = Shape.Height / (RightSideBarNum + 1);
			for (int i = 1; i <= RightSideBarNum; i++)
			{
				PointF sitePoint = new PointF(Shape.Right, Shape.Top + i * span);
				bars.Add(sitePoint);
			}

			// The bottom row runs from right to left. The point list therefore goes around the
			// rectangle clockwise on screen.
			span = Shape.Width / (BottomtSideBarNum - 1);
			for (int i = 0; i < BottomtSideBarNum; i++)
			{
				PointF sitePoint = new PointF(Shape.Right - i * span, Shape.Bottom);
				bars.Add(sitePoint);
			}

			// The left side climbs from bottom to top, which closes the loop just before the first
			// top bar.
			span = Shape.Height / (LeftSideBarNum + 1);
			for (int i = 1; i <= LeftSideBarNum; i++)
			{
				PointF sitePoint = new PointF(Shape.Left, Shape.Bottom - i * span);
				bars.Add(sitePoint);
			}

			//create all bars
			var radius = BarRadius;
			// The bars are rebuilt on every paint. Each bar copies radius, void flag, prestrain,
			// colour and selection from the group and is drawn straight away.
			_Bars.Clear();
			foreach (var item in bars)
			{
				CadSingleBar cadBar = new CadSingleBar(item);
				cadBar.Radius = radius;
				cadBar.IsVoid = IsVoid;
				cadBar.Prestrain = Prestrain;
				cadBar.FillColor = FillColor;
				cadBar.IsSelected = IsSelected;
				cadBar.RenderMe(eg, maxRect);
				_Bars.Add(cadBar);
			}
			_Vertices.Clear();
			// Vertices holds the bar centres in the same clockwise order.
			_Vertices.AddRange(bars.ToArray());

			//highlight the chosen side
			switch (_Side)
			{
				case Side.Left:
					// A selected shape draws the chosen edge with penCyan, an unselected one with
					// penRed.
					if (IsSelected)
					{
						eg.DrawLine(penCyan, Shape.Left, Shape.Top, Shape.Left, Shape.Bottom);
					}
					else
					{
						eg.DrawLine(penRed, Shape.Left, Shape.Top, Shape.Left, Shape.Bottom);
					}
					break;
				case Side.Right:
					if (IsSelected)
					{
						eg.DrawLine(penCyan, Shape.Right, Shape.Top, Shape.Right, Shape.Bottom);
					}
					else
					{
						eg.DrawLine(penRed, Shape.Right, Shape.Top, Shape.Right, Shape.Bottom);
					}
					break;
				case Side.Top:
					if (IsSelected)
					{
						eg.DrawLine(penCyan, Shape.Left, Shape.Top, Shape.Right, Shape.Top);
					}
					else
					{
						eg.DrawLine(penRed, Shape.Left, Shape.Top, Shape.Right, Shape.Top);
					}
					break;
				case Side.Bottom:
					if (IsSelected)
					{
						eg.DrawLine(penCyan, Shape.Left, Shape.Bottom, Shape.Right, Shape.Bottom);
					}
					else
					{
						eg.DrawLine(penRed, Shape.Left, Shape.Bottom, Shape.Right, Shape.Bottom);
					}
					break;
				case Side.None:
				default:
					break;
			}
		}

		/// <summary>
		/// only get bars' position, but don't render it 
		/// </summary>
		/// <returns></returns>
		public List<CadSingleBar> GetBars()
		{
			// Builds the bars from the model-unit layout and converts each point to the screen. It
			// needs no earlier Render and leaves _Bars untouched.
			List<CadSingleBar> result = new List<CadSingleBar>();
			if (Shape == RectangleF.Empty)
			{
				return result;
			}
			var site = GetMapPoint();
			foreach (var item in site)
			{
				var point = BuddyControl.FromMapPoint2ScreenPoint(item);
				CadSingleBar cadBar = new CadSingleBar(point);
				cadBar.Radius = BarRadius;
				cadBar.IsVoid = IsVoid;
				cadBar.Prestrain = Prestrain;
				cadBar.FillColor = FillColor;
				cadBar.IsSelected = IsSelected;
				result.Add(cadBar);
			}
			return result;
		}

		protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
		{
			base.RenderShapeFill(eg, maxRect);
		}

		protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
		{
			//Render not in resistant zone
			base.RenderShapeBorder(eg, maxRect);
			// The bars are drawn in the border pass, after the base border.
			Render(eg, maxRect);
		}

		#endregion

		#region private member

		/// <summary>
		/// Returns lineNum points on a circle around center, one every 2π/lineNum radians. The
		/// first point is one step in for even counts and half a step for odd counts. For example n
		/// = 4 and r = 1 start at angle π/2, which gives (cx − 1, cy). A lineNum of 0 or less
		/// returns an empty list.
		/// </summary>
		public static List<PointF> GetVertices(PointF center, float radius, int lineNum)
		{
			List<PointF> vertices = new List<PointF>();
			double angle = Math.PI * 2 / lineNum;
			double anglei = angle;
			if ((lineNum % 2) != 0)
			{
				anglei = angle / 2;
			}
			for (int i = 0; i < lineNum; i++)
			{
				PointF pointA = new PointF(Convert.ToSingle(center.X - radius * Math.Sin(anglei)),
				Convert.ToSingle(center.Y - radius * Math.Cos(anglei)));
				vertices.Add(pointA);
				anglei += angle;
			}
			return vertices;
		}

		protected override List<PointF> ToPointsWidthNoRotate()
		{
			// Returns the live list from the last Render, not a copy.
			return _Vertices;
		}

		/// <summary>
		/// Uses the same clockwise order as Render, but in model units with y pointing up. y1 is
		/// the top edge (centre + height/2) and y2 the bottom edge, so the right side steps down
		/// from y1 and the left side climbs from y2.
		/// </summary>
		public override List<MapPoint> GetMapPointWithoutRotate()
		{
			var point = GetCenterPointUnit();
			double width = GetWidth();
			double height = GetHeight();
			double x1 = point.X - width / 2;
			double y1 = point.Y + height / 2;
			double x2 = point.X + width / 2;
			double y2 = point.Y - height / 2;
			List<MapPoint> result = new List<MapPoint>();

			//prepare data for top side
			var span = width / (TopSideBarNum - 1);
			// For example width 14 with 8 bars gives spacing 2, running from x1 to x1 + 14.
			for (int i = 0; i < TopSideBarNum; i++)
			{
				MapPoint p = new MapPoint(x1 + i * span, y1);
				result.Add(p);
			}

			span = height / (RightSideBarNum + 1);//one more space
			for (int i = 1; i <= RightSideBarNum; i++)
			{
				MapPoint p = new MapPoint(x2, y1 - i * span);
				result.Add(p);
			}

			span = width / (BottomtSideBarNum - 1);
			for (int i = 0; i < BottomtSideBarNum; i++)
			{
				MapPoint p = new MapPoint(x2 - i * span, y2);
				result.Add(p);
			}

			span = height / (LeftSideBarNum + 1);//one more space
			for (int i = 1; i <= LeftSideBarNum; i++)
			{
				MapPoint p = new MapPoint(x1, y2 + i * span);
				result.Add(p);
			}

			return result;
		}

		public override RectangleF GetExtent()
		{
			// The extent is the rectangle alone, while bars centred on its edges reach r beyond
			// it.
			return Shape;
		}

		/// <summary>
		/// convert graphic's information to a structure that suits the building file
		/// </summary>
		/// <returns></returns>
		public override ShapeSerialization Serialization()
		{
			// Location stores the top-left corner in model units, then width and height. With
			// centre (10, 5), width 4 and height 2 it becomes "8,6,4,2". OtherInfo stores
			// prestrain, bar radius and the top, right, bottom and left counts.
			ShapeSerialization fatherResult = base.Serialization();
			MapPoint center = GetCenterPointUnit();
			double width = GetWidth();
			double height = GetHeight();
			double x = center.X - width / 2;
			double y = center.Y + height / 2;
			fatherResult.Location = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", x, y, width, height);
			double radius = GetBarRadius();
			fatherResult.OtherInfo = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5}", Prestrain, radius, TopSideBarNum, RightSideBarNum, BottomtSideBarNum, LeftSideBarNum);
			return fatherResult;
		}

		/// <summary>
		/// fill graphic infomation to a structure which modified by building
		/// </summary>
		/// <param name="item"></param>
		public override void Deserialization(ShapeSerialization item)
		{
			base.Deserialization(item);
			// A malformed or short field list ends parsing silently, and fields already set keep
			// their new values.
			try
			{
				var locationTemp = item.Location.Trim();
				string[] locationValue = locationTemp.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				// The screen rectangle is placed at the stored top-left model point, and the
				// stored sizes are divided by ZoomScale.
				var point = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Convert.ToDouble(locationValue[0], CultureInfo.InvariantCulture), Convert.ToDouble(locationValue[1], CultureInfo.InvariantCulture)));
				float width = Convert.ToSingle(Convert.ToDouble(locationValue[2], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
				float height = Convert.ToSingle(Convert.ToDouble(locationValue[3], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
				Shape = new RectangleF(point.X, point.Y, width, height);

				var otherTemp = item.OtherInfo.Trim();
				string[] otherValue = otherTemp.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				Prestrain = Convert.ToDouble(otherValue[0], CultureInfo.InvariantCulture);
				BarRadius = Convert.ToSingle(Convert.ToDouble(otherValue[1], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
				TopSideBarNum = Convert.ToInt32(otherValue[2]);
				RightSideBarNum = Convert.ToInt32(otherValue[3]);
				BottomtSideBarNum = Convert.ToInt32(otherValue[4]);
				LeftSideBarNum = Convert.ToInt32(otherValue[5]);

				// The centre is recovered as (x + w/2, y − h/2), so "8,6,4,2" gives (10, 5).
				MapPoint center = new MapPoint(Convert.ToDouble(locationValue[0], CultureInfo.InvariantCulture) + Convert.ToDouble(locationValue[2], CultureInfo.InvariantCulture) / 2, Convert.ToDouble(locationValue[1], CultureInfo.InvariantCulture) - Convert.ToDouble(locationValue[3], CultureInfo.InvariantCulture) / 2);
				SetCenterPointUnit(center);
				// The stored model sizes go straight into the kip-inch cache, so a later
				// LoadMapPoints keeps them unless InitMaps resets it.
				SetWidth(Convert.ToDouble(locationValue[2], CultureInfo.InvariantCulture));
				SetHeight(Convert.ToDouble(locationValue[3], CultureInfo.InvariantCulture));
				SetBarRadius(Convert.ToDouble(otherValue[1], CultureInfo.InvariantCulture));
			}
			catch
			{
			}
		}

		#endregion
	}
}
