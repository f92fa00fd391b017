// Call-site proxies of PMCalc: each forwards to the one member its call sites show.
// BondYieldSolver names three classes that stand here under other names:
global using Boundary = Geometry.Polygon;
global using Benchmark = Geometry.Parcel;
global using Projection = Geometry.SectionProperties;

using System;
using System.Collections.Generic;
using System.IO;

namespace Geometry
{
    /// <summary>
    /// Each class in this list wraps one expression under a call-site name and adds no checks of
    /// its own; AbsoluteValue.Invoke(-2.5) gives 2.5.
    /// </summary>
    static class AbsoluteValue { public static double Invoke(double value) { return Math.Abs(value); } }
    static class AlderHolder { public static HullException Invoke(string message) { return new HullException(message); } }
    /// <summary>
    /// Returns SecondFactor, which the Parameters constructor fills from fc.
    /// </summary>
    static class Area { public static double Get(Parameters p) { return p.SecondFactor; } }
    static class AttributeWriter { public static void Invoke(TextWriter writer, string format, object first, object second) { writer.WriteLine(format, first, second); } }
    /// <summary>
    /// Returns the cell's Depth.
    /// </summary>
    static class BoolFormatter { public static double Invoke(Cell cell) { return cell.Depth; } }
    /// <summary>
    /// BoundOp, LowerLimit and PairFunction return the smaller value, while ExponentOp, UpperLimit,
    /// PairSelector and MathHelper.Combine return the larger: (3,-1) gives -1 and 3.
    /// </summary>
    static class BoundOp { public static double Invoke(double a, double b) { return Math.Min(a, b); } }
    /// <summary>
    /// List&lt;Cell&gt;.Enumerator is a struct, so the Current and MoveNext helpers take it by ref.
    /// A copy would advance only itself and leave the caller's enumerator in place. Call the
    /// factory first, then MoveNext before each Current.
    /// </summary>
    static class CellEnumeratorCurrent { public static Cell Execute(ref List<Cell>.Enumerator e) { return e.Current; } }
    static class CellEnumeratorFactory { public static List<Cell>.Enumerator Invoke(List<Cell> list) { return list.GetEnumerator(); } }
    static class CellEnumeratorMoveNext { public static bool Execute(ref List<Cell>.Enumerator e) { return e.MoveNext(); } }
    /// <summary>
    /// Returns Offset, the rotation of the section.
    /// </summary>
    static class CellFlagFormatter { public static double Invoke(Cell cell) { return cell.Offset; } }
    static class CellIdFormatter
    {
        /// <summary>
        /// Get and Invoke both return Level, the axial load, through GetId.
        /// </summary>
        public static double Get(Cell cell) { return cell.GetId(); }
        public static double Invoke(Cell cell) { return cell.GetId(); }
    }
    static class CellSelector { public static Cell Invoke(List<Cell> list, int index) { return list[index]; } }
    /// <summary>
    /// CellShifter and CellUpdater both overwrite Offset instead of adding to it, so two calls with
    /// 0.3 leave 0.3.
    /// </summary>
    static class CellShifter { public static void Invoke(Cell cell, double angle) { cell.Offset = angle; } }
    static class CellUpdater { public static void Invoke(Cell cell, double angle) { cell.Offset = angle; } }
    static class CellValueFormatter
    {
        /// <summary>
        /// Returns the moment's Y; IntFormatter gives X, NumberFormatter the Length and LevelReader
        /// the Angle, where (-1,0) gives pi and (0,-1) gives 3 pi / 2.
        /// </summary>
        public static double Get(Curve curve) { return curve.Y; }
        public static double Invoke(Curve curve) { return curve.Y; }
    }
    /// <summary>
    /// Returns CentroidY; Offset gives CentroidX and Length gives Area of the same
    /// SectionProperties.
    /// </summary>
    static class Centroid { public static double Get(SectionProperties p) { return p.CentroidY; } }
    /// <summary>
    /// Returns the segment's end point; Origin gives its start.
    /// </summary>
    static class Coordinates { public static Point2D Invoke(Segment segment) { return segment.end; } }
    /// <summary>
    /// Cos and Sin take the angle in radians.
    /// </summary>
    static class Cos { public static double Evaluate(double angle) { return Math.Cos(angle); } }
    static class Derivative
    {
        /// <summary>
        /// Returns the bar's x; Sensitivity gives y and Weight gives area.
        /// </summary>
        public static double Get(Parcel bar) { return bar.xcoord; }
        public static double Invoke(Parcel bar) { return bar.xcoord; }
    }
    /// <summary>
    /// Directory.CreateDirectory also succeeds when the directory already exists and returns its
    /// DirectoryInfo; PathGuard only tests for it.
    /// </summary>
    static class DirectoryFactory { public static DirectoryInfo Execute(string path) { return Directory.CreateDirectory(path); } }
    static class DiscountFactor
    {
        public static double Get(Parameters p) { return p.DiscountFactor; }
        public static double Invoke(Parameters p) { return p.DiscountFactor; }
    }
    static class DoubleFormatter
    {
        public static double Get(Cell cell) { return cell.Strain; }
        public static double Invoke(Cell cell) { return cell.Strain; }
    }
    static class EndFactor { public static double Get(Parameters p) { return p.EndFactor; } }
    static class ExponentOp { public static double Invoke(double a, double b) { return Math.Max(a, b); } }
    /// <summary>
    /// File.CreateText replaces an existing file, and text reaches the file once WriterCloser
    /// closes the writer.
    /// </summary>
    static class FileWriterFactory { public static TextWriter Execute(string path) { return File.CreateText(path); } }
    /// <summary>
    /// The array fills the format slots in order, so "{0};{1}" with 1 and 2 writes "1;2";
    /// AttributeWriter passes two arguments and FormattedWriter one.
    /// </summary>
    static class FormatWriter { public static void Invoke(TextWriter writer, string format, object[] args) { writer.WriteLine(format, args); } }
    static class FormattedWriter { public static void Invoke(TextWriter writer, string format, object arg) { writer.WriteLine(format, arg); } }
    static class GroupEnumeratorCurrent { public static List<Cell> Execute(ref List<List<Cell>>.Enumerator e) { return e.Current; } }
    static class GroupEnumeratorFactory { public static List<List<Cell>>.Enumerator Invoke(List<List<Cell>> list) { return list.GetEnumerator(); } }
    static class GroupEnumeratorMoveNext { public static bool Execute(ref List<List<Cell>>.Enumerator e) { return e.MoveNext(); } }
    static class IntFormatter
    {
        public static double Get(Curve curve) { return curve.X; }
        public static double Invoke(Curve curve) { return curve.X; }
    }
    static class IsConnected { public static bool Get(Polygon region) { return region.IsExcluded(); } }
    /// <summary>
    /// The pair is read by ref and not changed; ValueExtractor gives its Value.
    /// </summary>
    static class KeyExtractor { public static BracketStatus Invoke(ref KeyValuePair<BracketStatus, double> pair) { return pair.Key; } }
    static class Length { public static double Get(SectionProperties p) { return p.Area; } }
    static class LevelReader { public static double Invoke(Curve curve) { return curve.Angle; } }
    static class LineWriter { public static void Invoke(TextWriter writer, string line) { writer.WriteLine(line); } }
    static class ListCounter { public static int Invoke(List<Cell> list) { return list.Count; } }
    static class LowerBoundSource { public static double Get(Cell cell) { return cell.Root; } }
    static class LowerLimit { public static double Invoke(double a, double b) { return Math.Min(a, b); } }
    static class MarkerIndexer { public static Marker Invoke(List<Marker> list, int index) { return list[index]; } }
    static class MathHelper
    {
        /// <summary>
        /// Invoke and Limit both raise x to the power y: (2,3) gives 8.
        /// </summary>
        public static double Invoke(double x, double y) { return Math.Pow(x, y); }
        public static double Limit(double x, double y) { return Math.Pow(x, y); }
        public static double Combine(double a, double b) { return Math.Max(a, b); }
    }
    static class Modulus { public static double Get(Parameters p) { return p.Divisor; } }
    static class NullableValueAccessor { public static Curve Invoke(Cell cell) { return cell.Position; } }
    static class NumberFormatter { public static double Invoke(Curve curve) { return curve.Length; } }
    static class ObjectFormatter { public static object Invoke(object value) { return Convert.ToString(value); } }
    static class Offset { public static double Get(SectionProperties p) { return p.CentroidX; } }
    static class Origin { public static Point2D Invoke(Segment segment) { return segment.start; } }
    static class PairFunction { public static double Call(double a, double b) { return Math.Min(a, b); } }
    static class PairSelector { public static double Invoke(double a, double b) { return Math.Max(a, b); } }
    /// <summary>
    /// Returns Strain, the concrete strain limit, 0.003 by default.
    /// </summary>
    static class Parameter
    {
        public static double Get(Parameters p) { return p.Strain; }
        public static double Invoke(Parameters p) { return p.Strain; }
    }
    /// <summary>
    /// ParameterDivisor and Ratio both return Beta; ParameterScale and Modulus both return Divisor,
    /// which holds Es.
    /// </summary>
    static class ParameterDivisor { public static double Invoke(Parameters p) { return p.Beta; } }
    static class ParameterFactorA { public static double Invoke(Parameters p) { return p.FirstFactor; } }
    static class ParameterFactorB { public static double Invoke(Parameters p) { return p.SecondFactor; } }
    /// <summary>
    /// Returns Ratio, which the constructor never sets, so it is 0 unless assigned.
    /// </summary>
    static class ParameterMode { public static double Invoke(Parameters p) { return p.Ratio; } }
    /// <summary>
    /// Returns ThirdFactor, 0.65 by default.
    /// </summary>
    static class ParameterMultiplier { public static double Invoke(Parameters p) { return p.ThirdFactor; } }
    static class ParameterScale { public static double Invoke(Parameters p) { return p.Divisor; } }
    static class PathCombiner { public static string Execute(string path, string name) { return Path.Combine(path, name); } }
    static class PathGuard { public static bool Execute(string path) { return Directory.Exists(path); } }
    static class Ratio { public static double Get(Parameters p) { return p.Beta; } }
    static class SegmentCounter { public static int Invoke(List<CalcResult> list) { return list.Count; } }
    static class SegmentIndexer { public static CalcResult Invoke(List<CalcResult> list, int index) { return list[index]; } }
    static class Sensitivity
    {
        public static double Get(Parcel bar) { return bar.ycoord; }
        public static double Invoke(Parcel bar) { return bar.ycoord; }
    }
    /// <summary>
    /// SignFunction and SingletonHolder009 return -1, 0 or 1; Math.Sign throws ArithmeticException
    /// on NaN.
    /// </summary>
    static class SignFunction { public static int Invoke(double value) { return Math.Sign(value); } }
    static class Sin { public static double Evaluate(double angle) { return Math.Sin(angle); } }
    static class SingletonHolder009 { public static int Invoke(double value) { return Math.Sign(value); } }
    /// <summary>
    /// SingletonHolder124 and TagNameAccessor return x; VergeHolder and TagValueAccessor return y.
    /// </summary>
    static class SingletonHolder124 { public static double Call(Point2D point) { return point.x; } }
    static class SpotFactor { public static double Get(Parameters p) { return p.SpotFactor; } }
    static class SquareRoot { public static double Invoke(double value) { return Math.Sqrt(value); } }
    static class Stiffness { public static double Get(Parameters p) { return p.FirstFactor; } }
    /// <summary>
    /// Ordinal and case-sensitive; two nulls compare equal.
    /// </summary>
    static class StringOps { public static bool Invoke(string a, string b) { return a == b; } }
    static class TagEnumeratorCurrent { public static Point2D Execute(ref List<Point2D>.Enumerator e) { return e.Current; } }
    static class TagEnumeratorFactory { public static List<Point2D>.Enumerator Invoke(List<Point2D> list) { return list.GetEnumerator(); } }
    static class TagEnumeratorMoveNext { public static bool Execute(ref List<Point2D>.Enumerator e) { return e.MoveNext(); } }
    static class TagNameAccessor
    {
        public static double Get(Point2D point) { return point.x; }
        public static double Invoke(Point2D point) { return point.x; }
    }
    static class TagValueAccessor
    {
        public static double Get(Point2D point) { return point.y; }
        public static double Invoke(Point2D point) { return point.y; }
    }
    static class TimeFactor
    {
        /// <summary>
        /// Returns TimeFactor, -fy from the constructor, negative because compression is positive.
        /// </summary>
        public static double Get(Parameters p) { return p.TimeFactor; }
        public static double Invoke(Parameters p) { return p.TimeFactor; }
    }
    static class UpperLimit { public static double Invoke(double a, double b) { return Math.Max(a, b); } }
    static class ValueExtractor { public static double Invoke(ref KeyValuePair<BracketStatus, double> pair) { return pair.Value; } }
    static class VergeHolder { public static double Call(Point2D point) { return point.y; } }
    static class Weight
    {
        public static double Get(Parcel bar) { return bar.area; }
        public static double Invoke(Parcel bar) { return bar.area; }
    }
    static class WriterCloser { public static void Invoke(TextWriter writer) { writer.Close(); } }

    // Missing helpers of the same kind: every vertex move is a turn about a centre.
    static class VertexTransformer
    {
        /// <summary>
        /// All three methods make the same call to RotatePoint with their arguments unchanged.
        /// </summary>
        public static Point2D Move(Point2D point, Point2D center, double angle) { return LineGeometry.RotatePoint(point, center, angle); }
        public static Point2D Transform(Point2D point, Point2D center, double angle) { return LineGeometry.RotatePoint(point, center, angle); }
        public static Point2D VertexRotate(Point2D point, Point2D center, double angle) { return LineGeometry.RotatePoint(point, center, angle); }
    }
    /// <summary>
    /// Removes leading and trailing white space; a null value throws NullReferenceException.
    /// </summary>
    static class StringNormalizer { public static string Normalize(string value) { return value.Trim(); } }
}
