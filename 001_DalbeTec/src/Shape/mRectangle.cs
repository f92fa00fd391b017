/*
 * Keeps a rectangle as two corner points in any order and recomputes its edges from them on each
 * read.
 */
using System;
using System.Drawing;

namespace DalbeTec.Shape
{
    public class mRectangle
    {
        //种子点（第一个点）
        public PointF Point1 { get; set; }
        //捕捉点（第二个点）
        public PointF Point2 { get; set; }
        //左边-x最小值的点
        public float Left { get { return Math.Min(Point1.X, Point2.X); } }
        //上边-y最小值的点
        public float Top { get { return Math.Min(Point1.Y, Point2.Y); } }
        //右边-x最大值的点
        public float Right { get { return Math.Max(Point1.X, Point2.X); } }
        //下边-y最大值的点
        public float Bottom { get { return Math.Max(Point1.Y, Point2.Y); } }
        //矩形构造函数
        public mRectangle(PointF pt1, PointF pt2)
        {
            // The points are stored unsorted; for example, (5,1) and (2,4) give Left 2, Top 1,
            // Right 5 and Bottom 4.
            Point1 = pt1; Point2 = pt2;
        }
    }
}
