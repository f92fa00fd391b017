/*
 * Represents a circular cross-section as a Polygon whose vertices, area, inertia and bounds all
 * come from a center and a diameter. One constructor measures the diameter from an existing vertex
 * list. The other builds everything from a center, a diameter and a segment count. ApplyTransform
 * and SliceAt both work from the center and diameter rather than from the vertex list.
 */
using System;
using System.Collections.Generic;

namespace Geometry
{
    public class CurveSegment : Polygon
    {
        /// <summary>
        /// 直径
        /// </summary>
        private double diameterValue;

        /// <summary>
        /// Uses X, Y and Points as they stand once the base constructor has run. The diameter is a
        /// scaled distance between the center and one vertex picked by a resource index, with each
        /// coordinate difference raised to a resource exponent before the square root.
        /// </summary>
        public CurveSegment(List<Point2D> points, bool isHole = false, string name = null)
            : base(points, isHole, name)
        {
            Diameter = Math.Sqrt(Math.Pow(X - Points[NumericResource.ReadInt32(1156)].X, NumericResource.ReadDouble(1160))
                + Math.Pow(Y - Points[NumericResource.ReadInt32(1168)].Y, NumericResource.ReadDouble(1172)))
                * NumericResource.ReadDouble(1180);
        }

        /// <summary>
        /// 构造圆形截面
        /// </summary>
        /// <param name="x">圆心X坐标</param>
        /// <param name="y">圆心Y坐标</param>
        /// <param name="diameter">直径</param>
        /// <param name="segments">分段数</param>
        /// <param name="isHole">是否为孔</param>
        /// <param name="name">名称</param>
        public CurveSegment(double x, double y, double diameter, int segments, bool isHole = false, string name = null)
        {
            X = x;
            Y = y;
            Diameter = diameter;
            SegmentCount = segments;
            IsHole = isHole;
            Name = name;
            // Area and Inertia depend only on Diameter, so they are fixed here and Diameter's
            // private setter keeps them from going stale.
            Area = NumericResource.ReadDouble(1188) * Diameter * Diameter * NumericResource.ReadDouble(1196);
            Inertia = NumericResource.ReadDouble(1204) * Math.Pow(Diameter, NumericResource.ReadDouble(1212));
            // Each vertex lies half a diameter from the center at angle i times step, so the
            // loop's start, increment and SegmentCount decide how many vertices the ring gets.
            double step = NumericResource.ReadDouble(1220) / SegmentCount;
            Points = new List<Point2D>();
            int i = NumericResource.ReadInt32(1228);
            while (i < SegmentCount)
            {
                Points.Add(new Point2D(X + Diameter / 2 * Math.Cos(i * step), Y + Diameter / 2 * Math.Sin(i * step)));
                i += NumericResource.ReadInt32(1232);
            }
            IsClosed = NumericResource.ReadInt32(1236) != 0;
            // SliceAt relies on MaxY and MinY to detect a level lying wholly above or below the
            // circle.
            MaxY = Y + Diameter * NumericResource.ReadDouble(1240);
            MinY = Y - Diameter * NumericResource.ReadDouble(1248);
            MaxX = X + Diameter * NumericResource.ReadDouble(1256);
            MinX = X - Diameter * NumericResource.ReadDouble(1264);
        }

        /// <summary>
        /// 直径
        /// </summary>
        public double Diameter
        {
            get
            {
                return diameterValue;
            }
            private set
            {
                diameterValue = value;
            }
        }

        public override Polygon ApplyTransform(Point2D origin, double angle)
        {
            // Only the center is mapped through VertexTransformer. The new segment regenerates its
            // own vertices and keeps Diameter, SegmentCount, IsHole and Name.
            Point2D center = VertexTransformer.Transform(new Point2D(X, Y), origin, angle);
            double x = center.X;
            double y = center.Y;
            CurveSegment segment = new CurveSegment(x, y, Diameter, SegmentCount, IsHole, Name);
            return segment;
        }

        /// <summary>
        /// 水平线以上部分的面积与形心
        /// </summary>
        /// <param name="level">水平线Y坐标</param>
        public override SectionProperties SliceAt(double level)
        {
            // A level past MaxY by the tolerance returns a resource area placed at the level. A
            // level below MinY returns the whole area at the center.
            if (level - MaxY >= NumericResource.ReadDouble(1028))
            {
                return new SectionProperties(NumericResource.ReadDouble(1036), X, level);
            }
            if (level - MinY <= NumericResource.ReadDouble(1044))
            {
                return new SectionProperties(Area, X, Y);
            }
            // Between the bounds, an arccos of the level's distance from the center over a scaled
            // diameter gives the subtended angle, formed differently in each branch.
            double angle = NumericResource.ReadDouble(1052);
            if (level >= X)
            {
                angle = Math.Acos((level - Y) / (Diameter * NumericResource.ReadDouble(1060)));
                angle = NumericResource.ReadDouble(1068) * angle;
            }
            if (level < X)
            {
                angle = Math.Acos((Y - level) / (Diameter * NumericResource.ReadDouble(1076)));
                angle = NumericResource.ReadDouble(1084) - NumericResource.ReadDouble(1092) * angle;
            }
            // Area uses the segment term angle minus sin(angle), and the centroid offset divides
            // by that same term before being added to Y.
            double area = NumericResource.ReadDouble(1100) * Math.Pow(Diameter * NumericResource.ReadDouble(1108), NumericResource.ReadDouble(1116)) * (angle - Math.Sin(angle));
            double offset = NumericResource.ReadDouble(1124) * Diameter * Math.Pow(Math.Sin(NumericResource.ReadDouble(1132) * angle), NumericResource.ReadDouble(1140)) / NumericResource.ReadDouble(1148) / (angle - Math.Sin(angle));
            SectionProperties result = new SectionProperties(area, X, offset + Y);
            return result;
        }
    }
}
