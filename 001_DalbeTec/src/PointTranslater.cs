using System;
using System.Collections.Generic;

using System.Drawing;

namespace DalbeTec
{
    public partial class PointTranslater
    {
        /// <summary>
        /// transform points with four parameters
        /// </summary>
        /// <param name="offset">offset value</param>
        /// <param name="degree">rotate angle</param>
        /// <param name="center">rotate center</param>
        /// <param name="pts">points collection</param>
        /// <returns>new points after transform</returns>
        public List<PointF> TransPoints(PointF offset, float degree, PointF center, List<PointF> pts)
        {
            // Translation happens before rotation, so the center refers to the moved coordinates.
            TranslateTransform(offset, pts);
            Rotate(degree, center, pts);
            return pts;
        }

        /// <summary>
        /// translate correspond to the offset values
        /// </summary>
        /// <param name="offset">offset value</param>
        /// <param name="pts">the points stored in a List</param>
        public void TranslateTransform(PointF offset, List<PointF> pts)
        {
            for (int i = 0; i < pts.Count; i++)
            {
                // Offsets are cut to whole numbers; an offset of 2.7 moves points by 2.
                pts[i] = new PointF(pts[i].X + (int)offset.X, pts[i].Y + (int)offset.Y);
            }
        }

        /// <summary>
        /// rotate with correspond to the center
        /// </summary>
        /// <param name="degree">rotate angle</param>
        /// <param name="center">rotate center</param> 
        /// <param name="pts">the points stored in a List</param>
        public void Rotate(float degree, PointF center, List<PointF> pts)
        {
            // Angles below 1 or above 360 degrees leave the points unchanged.
            if (degree < 1 || degree > 360)
                return;

            PointF lastpt;
            PointF curvept;
            double count;

            int sign;
            double flashNum;

            //rotate by clockwise
            degree = (float)(degree * Math.PI / 180);

            for (int i = 0; i < pts.Count; i++)
            {
                curvept = pts[i];
                lastpt = Rotate(degree, center, curvept);

                // Distance from the rotated point to the center, used to put the point back at its
                // exact radius.
                count = Math.Sqrt(Math.Pow((double)(lastpt.X - center.X), 2d) + Math.Pow((double)(lastpt.Y - center.Y), 2d));//distance from current point to center point

                // Rescales the point along its own direction so it stays at distance count; the
                // sign keeps it in the same quadrant.
                if ((lastpt.X - center.X) != 0 && (lastpt.Y - center.Y) != 0)
                {
                    sign = 1;
                    if (lastpt.X - center.X < 0)
                    {
                        sign = sign * (-1);

                    }
                    if (lastpt.Y - center.Y < 0)
                    {
                        sign = sign * (-1);
                    }

                    flashNum = Math.Sqrt(Math.Pow((double)(lastpt.Y - center.Y), 2d) / Math.Pow((double)(lastpt.X - center.X), 2d));

                    lastpt.X = (float)(center.X + Math.Sign(lastpt.X - center.X) * Math.Sqrt((double)(Math.Pow((double)count, 2d) / (1 + Math.Pow(flashNum, 2d)))));
                    lastpt.Y = (float)(center.Y + sign * (lastpt.X - center.X) * flashNum);
                }
                else if ((lastpt.X - center.X) != 0 && (lastpt.Y - center.Y) == 0)
                {
                    if (lastpt.X - center.X > 0)
                    {
                        lastpt.X = (float)(center.X + count);
                    }
                    else
                    {
                        lastpt.X = (float)(center.X - count);
                    }
                }
                else if ((lastpt.X - center.X) == 0 && (lastpt.Y - center.Y) != 0)
                {
                    if (lastpt.Y - center.Y > 0)
                    {
                        lastpt.Y = (float)(center.Y + count);
                    }
                    else
                    {
                        lastpt.Y = (float)(center.Y - count);
                    }
                }

                this.UpdatePt(pts, lastpt, i);
            }
        }

        /// <summary>
        /// Rotate given point with specified angle and center point
        /// </summary>
        /// <param name="degree">rotate angle</param>
        /// <param name="center">center point</param>
        /// <param name="currept">point to rotate</param>
        public PointF Rotate(float degree, PointF center, PointF currept)
        {
            PointF lastPt = currept;
            float cosdegree;
            float sindegree;

            cosdegree = (float)Math.Cos(degree);
            sindegree = (float)Math.Sin(degree);

            lastPt.X = (currept.X - center.X) * cosdegree - (center.Y - currept.Y) * sindegree + center.X;
            lastPt.Y = center.Y - (currept.X - center.X) * sindegree - (center.Y - currept.Y) * cosdegree;

            return lastPt;
        }

        /// <summary>
        /// Puts the rotated point back in place of the one at index.
        /// </summary>
        private void UpdatePt(List<PointF> pts, PointF pt, int index)
        {
            pts[index] = pt;
        }
    }
}
