/*
 * Holds one line segment as two points and derives its direction vector and Euclidean length; the
 * polygon builds one per edge when checking for self-intersection.
 */
using System;
using System.Drawing;

namespace DalbeTec.Shape
{
    /// <summary>
    ///CadIrregularPolygon.IsSelfIntersects调用
    /// </summary>
    public class Segment
    {
        //线段的起点坐标
        public PointF StartPoint { get; set; }
        //线段的终点坐标
        public PointF EndPoint { get; set; }
        //线段的向量
        public PointF Vector
        {
            get
            {
                return new PointF(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y);
            }
        }
        //线段的模
        public double Mode
        {
            get
            {
                // Length by Pythagoras: from (0,0) to (3,4), Vector is (3,4) and Mode is 5.
                return Math.Sqrt(Vector.X * Vector.X + Vector.Y * Vector.Y);
            }
        }

        //构造函数
        public Segment(PointF startPoint, PointF endPoint)
        {
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
        }
    }
}
