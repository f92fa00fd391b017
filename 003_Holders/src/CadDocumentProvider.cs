using System;
using System.Collections.Generic;
using Geometry;

namespace Holders
{
    /// <summary>
    /// The analysis input built from the section and the dialogs' values (BuildImport), all in the
    /// fixed unit system Kip_Inch: the concrete shapes and bars of CadView2, the material
    /// (WidthSettingsForm: Width1 f'c, Width2 stress of the stress block, Width3 beta1, Width4 concrete
    /// strain at crushing, Width5 fy, Width6 Es), the resistance factors (ValueEditorForm: Profile1 the
    /// phi rule, Profile2 and Profile4 the axial cap, Profile3 and Profile5 phi in compression, Profile6
    /// phi in tension), the criteria (Info1, Info2: uniaxial or biaxial loads) and the loads (Columns).
    /// The fields follow 002's ReportBuilder one for one.
    /// </summary>
    public class CadHost
    {
        public string UnitSystemName;
        public List<Reading> Bars;
        public List<Group> Shapes;
        public double Width1;
        public double Width2;
        public double Width3;
        public double Width4;
        public double Width5;
        public double Width6;
        public string Profile1;
        public double Profile2;
        public double Profile3;
        public double Profile4;
        public double Profile5;
        public double Profile6;
        public string Info1;
        public string Info2;
        public List<ColumnEntry> Columns = new List<ColumnEntry>();

        /// <summary>
        /// Writes the model into the folder path through 002's ReportBuilder.
        /// </summary>
        public void Load(string path)
        {
            ReportBuilder model = new ReportBuilder { Code = UnitSystemName, Elevation = Width1, Slope = Width2, Rainfall = Width3, Temperature = Width4, Humidity = Width5, Depth = Width6, Status = Profile1, Width = Profile2, Height = Profile3, Pressure = Profile4, Salinity = Profile5, Density = Profile6, Label = Info1, Note = Info2, Boundaries = Shapes, Samples = Bars };
            foreach (ColumnEntry entry in Columns)
            {
                model.Extents.Add(new Extent(entry.Position, entry.Width, entry.StartWidth, entry.EndWidth));
            }
            model.ExportAll(path);
        }
    }

    /// <summary>
    /// The engine between MainForm2 and 002's BondYieldSolver. LoadPages builds the section, runs
    /// the solver and checks every load; the document it returns is in Kip_Inch, and LoadDocument
    /// gives it in another unit system. A load point, a check and a diagram point are ProfilePoints:
    /// X and Height the axial load P, Y and Z the moments Mx and My, Station the moment along the
    /// diagram's direction, AX1 phi, AY1 the strain of the extreme tension bar, Area the angle of the
    /// neutral axis; Location holds the moments (X, Y, Station) of the point drawn on the diagrams.
    /// The loads stand in Segments as drawn, (P, M) or (Mx, My), and the biaxial ones in Points, which
    /// for uniaxial loads hold their P-M diagram; CheckResults go with the loads index for index.
    /// </summary>
    public class CadDocumentProvider
    {
        private CadHost host;
        private BondYieldSolver solver;
        private CadDocument document;
        public ProfileLimits Limits;

        public CadDocumentProvider(CadHost host)
        {
            this.host = host;
        }

        // The first criterion picks loads of P and M about X; the other, loads of P, Mx and My.
        private bool Uniaxial
        {
            get { return host.Info2 == ResourceStrings.GetString(6747); }
        }

        public CadDocument GetDocument()
        {
            return document ?? LoadPages();
        }

        public CadDocument LoadPages()
        {
            List<Polygon> shapes = host.Shapes.ConvertAll(shape => new Polygon(shape.Items, shape.IsActive, shape.Label));
            List<Parcel> bars = host.Bars.ConvertAll(bar => new Parcel(bar.Label, bar.Minimum, bar.Maximum, bar.Average));
            Parameters parameters = new Parameters(host.Width1, host.Width5, host.Width6, host.Width3);
            parameters.FirstFactor = host.Width2 / host.Width1;
            parameters.Strain = host.Width4;
            parameters.OptionType = host.Profile1;
            parameters.FourthFactor = host.Profile2;
            parameters.ThirdFactor = host.Profile3;
            parameters.EndFactor = host.Profile5;
            parameters.SpotFactor = host.Profile6;
            solver = new BondYieldSolver(shapes, bars, parameters);
            Limits = new ProfileLimits { Lowest = Point(solver.Origin, 0), maxHeight = solver.UpperLimit };

            CadDocument result = new CadDocument { CenterX = solver.position.x, CenterY = solver.position.y, SteelRatio = solver.Base / solver.Top };
            foreach (Cell cell in solver.BuildOutline())
            {
                GeometryItem point = Point(cell, 0);
                result.Lines.Add(point);
                result.Items.Add(point);
            }
            foreach (List<Cell> level in solver.BuildLevels())
            {
                List<GeometryItem> points = level.ConvertAll(cell => Point(cell, cell.Position.Angle));
                result.ItemGroups.Add(points);
                result.Polylines.Add(new List<ProfilePoint>(points));
            }
            if (Uniaxial)
            {
                result.Points = result.Lines.ConvertAll(Plotted);
            }
            foreach (ColumnEntry load in host.Columns)
            {
                double mx = Uniaxial ? load.Width : load.StartWidth;
                double my = Uniaxial ? 0 : load.EndWidth;
                CheckResult check = Uniaxial ? Check(load.Position, mx) : Check(load.Position, mx, my);
                result.CheckResults.Add(check);
                result.Segments.Add(Uniaxial ? new ProfileSegment(load.Position, mx) : new ProfileSegment(mx, my));
                if (!Uniaxial)
                {
                    result.Points.Add(new ProfilePoint { X = load.Position, Y = mx, Z = my, Height = load.Position, Station = Math.Sqrt(mx * mx + my * my), Area = Math.Atan2(my, mx), Location = check.Element.Location });
                }
                if (check.Status == PMCalc.CheckStatus.Exceeded || check.Status == PMCalc.CheckStatus.OutOfRange)
                {
                    result.ErrorCount++;
                }
                else if (check.Status != PMCalc.CheckStatus.Computed)
                {
                    result.WarningCount++;
                }
            }
            document = result;
            return document;
        }

        /// <summary>
        /// The document with forces, moments and lengths given in sourceName's unit system instead
        /// of profileName's.
        /// </summary>
        public CadDocument LoadDocument(string profileName, string sourceName, CadDocument document)
        {
            UnitConverter converter = new UnitConverter(profileName, sourceName);
            double force = converter.ConvertPrimary(1), moment = converter.ConvertSecondary(1), length = converter.ConvertLength(1);
            if (force == 1 && moment == 1 && length == 1)
            {
                return document;
            }
            Converter<ProfilePoint, ProfilePoint> convert = point => Convert(point, force, moment);
            Converter<GeometryItem, GeometryItem> convertItem = point => (GeometryItem)Convert(point, force, moment);
            CadDocument result = new CadDocument { ErrorCount = document.ErrorCount, WarningCount = document.WarningCount, CenterX = document.CenterX * length, CenterY = document.CenterY * length, SteelRatio = document.SteelRatio, Name = document.Name };
            result.Lines = document.Lines.ConvertAll(convert);
            result.Points = Uniaxial ? result.Lines.ConvertAll(Plotted) : document.Points.ConvertAll(convert);
            result.Items = document.Items.ConvertAll(convertItem);
            result.Polylines = document.Polylines.ConvertAll(points => points.ConvertAll(convert));
            result.ItemGroups = document.ItemGroups.ConvertAll(points => points.ConvertAll(convertItem));
            result.Segments = document.Segments.ConvertAll(segment => new ProfileSegment(segment.X * (Uniaxial ? force : moment), segment.Y * moment));
            result.CheckResults = document.CheckResults.ConvertAll(check => new CheckResult { Status = check.Status, Value = check.Value, Element = convert(check.Element) });
            return result;
        }

        /// <summary>
        /// The P-M diagram for the moment at angle scale (degrees): the surface's levels cut on both
        /// sides of the axis, and the loads whose moment has that angle.
        /// </summary>
        public void UpdateScale(double scale, out List<ProfilePoint> points, out List<ProfileSegment> segments)
        {
            double angle = scale * Math.PI / 180;
            List<ProfilePoint> near = new List<ProfilePoint>();
            List<ProfilePoint> far = new List<ProfilePoint>();
            foreach (List<Cell> level in solver.BuildLevels())
            {
                Cell cell = Cross(level, Math.Cos(angle), Math.Sin(angle));
                if (cell != null)
                {
                    near.Add(Point(cell, angle));
                }
                cell = Cross(level, -Math.Cos(angle), -Math.Sin(angle));
                if (cell != null)
                {
                    far.Insert(0, Point(cell, angle));
                }
            }
            points = new List<ProfilePoint> { Point(solver.Origin, angle) };
            points.AddRange(near);
            points.AddRange(far);
            points.Add(points[0]);
            segments = new List<ProfileSegment>();
            foreach (ColumnEntry load in host.Columns)
            {
                double mx = Uniaxial ? load.Width : load.StartWidth, my = Uniaxial ? 0 : load.EndWidth;
                if (Math.Abs(Math.IEEERemainder(Math.Atan2(my, mx) - angle, 2 * Math.PI)) < 1e-3)
                {
                    segments.Add(new ProfileSegment(mx * Math.Cos(angle) + my * Math.Sin(angle), load.Position));
                }
            }
        }

        /// <summary>
        /// The M-M diagram at the axial load height, and the loads at that load.
        /// </summary>
        public void UpdateScaleWithinRange(double height, out List<ProfilePoint> points, out List<ProfileSegment> segments)
        {
            points = solver.SliceAt(height).ConvertAll(cell => (ProfilePoint)Point(cell, cell.Position.Angle));
            segments = new List<ProfileSegment>();
            foreach (ColumnEntry load in host.Columns)
            {
                if (Math.Abs(load.Position - height) <= 1e-3 * Math.Max(1, Math.Abs(height)))
                {
                    segments.Add(Uniaxial ? new ProfileSegment(load.Width, 0) : new ProfileSegment(load.StartWidth, load.EndWidth));
                }
            }
        }

        // ACI 318 values in Kip_Inch (stresses in ksi), for the computed choices of the dialogs: the
        // axial cap and phi for tied members, phi where tension controls, the stress of the
        // equivalent block (0.85 f'c) and beta1.
        public static double CalculateCap(string option) { return 0.80; }
        public static double CalculatePrice(string option, string taxType) { return 0.65; }
        public static double CalculateRate(string taxType) { return 0.90; }
        public static double CalculateOutDesignWaterElev(double thickness, string option) { return 0.85 * thickness; }
        public static double CalculateInLowestWaterElev(double thickness, string option) { return Math.Min(0.85, Math.Max(0.65, 0.85 - 0.05 * (thickness - 4))); }

        // A uniaxial load is checked by the solver about X.
        private CheckResult Check(double p, double m)
        {
            CalcResult result = solver.Evaluate(p, m);
            return new CheckResult { Status = result.Status, Value = result.Count, Element = Point(result.Cell, 0) };
        }

        // A biaxial load is checked against the solver's M-M contour at its axial load: the capacity
        // is where the contour meets the ray of the load's moment, and the ratio capacity / load.
        private CheckResult Check(double p, double mx, double my)
        {
            List<Cell> slice = solver.SliceAt(p);
            CheckResult check = new CheckResult { Status = PMCalc.CheckStatus.OutOfRange, Element = Point(new Cell(), 0) };
            if (slice.Count == 0)
            {
                return check;
            }
            check.Status = PMCalc.CheckStatus.ZeroMoment;
            if (mx == 0 && my == 0)
            {
                return check;
            }
            Cell cell = Cross(slice, mx, my);
            check.Status = PMCalc.CheckStatus.NoCrossing;
            if (cell == null)
            {
                return check;
            }
            check.Value = cell.Position.Length / Math.Sqrt(mx * mx + my * my);
            check.Status = check.Value >= 1 ? PMCalc.CheckStatus.Computed : PMCalc.CheckStatus.Exceeded;
            check.Element = Point(cell, Math.Atan2(my, mx));
            return check;
        }

        /// <summary>
        /// The farthest point where the ray t (mx, my), t > 0, meets the closed contour, with the
        /// contour's values taken linearly between its two cells; null when it meets none.
        /// </summary>
        private static Cell Cross(List<Cell> contour, double mx, double my)
        {
            Cell found = null;
            double reach = 0;
            for (int i = 0; i + 1 < contour.Count; i++)
            {
                Cell a = contour[i], b = contour[i + 1];
                double dx = b.Position.X - a.Position.X, dy = b.Position.Y - a.Position.Y;
                double d = mx * dy - my * dx;
                if (d == 0)
                {
                    continue;
                }
                double t = (a.Position.X * dy - a.Position.Y * dx) / d;
                double s = (my * a.Position.X - mx * a.Position.Y) / d;
                if (s >= 0 && s <= 1 && t > reach)
                {
                    reach = t;
                    double turn = b.Offset < a.Offset ? 2 * Math.PI : 0;
                    found = new Cell(a.Level + s * (b.Level - a.Level), new Curve(new Point2D(t * mx, t * my)), a.Root + s * (b.Root - a.Root), a.Strain + s * (b.Strain - a.Strain), a.Offset + s * (b.Offset + turn - a.Offset), a.Depth + s * (b.Depth - a.Depth));
                }
            }
            return found;
        }

        private GeometryItem Point(Cell cell, double angle)
        {
            double along = cell.Position.X * Math.Cos(angle) + cell.Position.Y * Math.Sin(angle);
            GeometryItem point = new GeometryItem { X = cell.Level, Y = cell.Position.X, Z = cell.Position.Y, Height = cell.Level, Station = along, AX1 = solver.ComputeByOptionType(cell.Strain), AY1 = cell.Strain, Area = cell.Offset };
            point.Location = new ProfilePoint { X = cell.Position.X, Y = cell.Position.Y, Station = along };
            return point;
        }

        // The uniaxial diagram as PlotProfile draws it beside the loads (Segments), in the order of
        // the loads' table: P across, M up.
        private static ProfilePoint Plotted(ProfilePoint point)
        {
            return new ProfilePoint { X = point.Height, Station = point.Station, Height = point.Station, Location = new ProfilePoint { X = point.Height } };
        }

        private static ProfilePoint Convert(ProfilePoint point, double force, double moment)
        {
            ProfilePoint result = point is GeometryItem ? new GeometryItem() : new ProfilePoint();
            result.X = point.X * force;
            result.Height = point.Height * force;
            result.Y = point.Y * moment;
            result.Z = point.Z * moment;
            result.Station = point.Station * moment;
            result.AX1 = point.AX1;
            result.AY1 = point.AY1;
            result.Area = point.Area;
            result.Location = new ProfilePoint { X = point.Location.X * moment, Y = point.Location.Y * moment, Station = point.Location.Station * moment };
            return result;
        }
    }
}
