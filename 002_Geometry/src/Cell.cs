using System;

namespace Geometry
{
    /// <summary>
    /// One point of an interaction surface: axial load Level, moments Position, neutral axis
    /// height Root, strain at the extreme tension bar, section rotation Offset and depth c.
    /// </summary>
    public class Cell
    {
        public double Level;
        public Curve Position;
        public double Root;
        public double Strain;
        public double Offset;
        public double Depth;

        /// <summary>
        /// An empty cell: zero load and zero moments.
        /// </summary>
        public Cell()
        {
            this.Position = new Curve(new Point2D(0, 0));
        }

        public Cell(double level, Curve position, double root, double strain, double offset, double depth)
        {
            this.Level = level;
            this.Position = position;
            this.Root = root;
            this.Strain = strain;
            this.Offset = offset;
            this.Depth = depth;
        }

        public double? Key { get { return Level; } }

        public double GetId()
        {
            return Level;
        }
    }

    /// <summary>
    /// A moment vector (X, Y). Angle runs from 0 to 2 pi.
    /// </summary>
    public class Curve
    {
        public double X;
        public double Y;

        public Curve(Point2D point)
        {
            this.X = point.x;
            this.Y = point.y;
        }

        public Curve(double length, double angle)
        {
            this.X = length * Math.Cos(angle);
            this.Y = length * Math.Sin(angle);
        }

        public double Angle
        {
            get
            {
                double angle = Math.Atan2(Y, X);
                return angle < 0 ? angle + 2 * Math.PI : angle;
            }
        }

        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }

        public void Scale(double factor)
        {
            X *= factor;
            Y *= factor;
        }

        public void Apply(double factor) { Scale(factor); }

        public void ApplyFactor(double factor) { Scale(factor); }

        /// <summary>
        /// Turns the vector by angle, the way a rotation of the section turns its moments.
        /// </summary>
        public void Shift(double angle)
        {
            double x = X * Math.Cos(angle) - Y * Math.Sin(angle);
            Y = X * Math.Sin(angle) + Y * Math.Cos(angle);
            X = x;
        }

        public void Offset(double angle) { Shift(angle); }

        /// <summary>
        /// Brings a moment of the section turned half round back to the section's own axes.
        /// </summary>
        public void Normalize()
        {
            X = -X;
            Y = -Y;
        }

        public void Negate()
        {
            X = -X;
        }
    }

    /// <summary>
    /// Outcome of BondYieldSolver.Evaluate: status, the capacity cell and the capacity / load
    /// ratio (Count).
    /// </summary>
    public class CalcResult
    {
        public PMCalc.CheckStatus Status;
        public Cell Cell;
        public double Count;

        public CalcResult(PMCalc.CheckStatus status, Cell cell, double count)
        {
            this.Status = status;
            this.Cell = cell;
            this.Count = count;
        }

        public object Data { get { return Status; } }
    }

    /// <summary>
    /// A load case: name, moment and the two moments of a biaxial load.
    /// </summary>
    public class Marker
    {
        public string Id;
        public double Value;
        public double FirstValue;
        public double SecondValue;
    }

    public enum BracketStatus { Found, OutOfRange, NotBracketed, NotConverged }
}

namespace PMCalc
{
    /// <summary>
    /// Computed (the default) has a capacity cell and ratio; Exceeded has them too, with the load
    /// outside the surface.
    /// </summary>
    public enum CheckStatus { Computed, Exceeded, OutOfRange, ZeroMoment, NoSolution, NoCrossing }
}
