/*
 * Holds plain data: a labelled, switchable list of 2D points and a labelled minimum, maximum and
 * average, with no checks or derived values.
 */
using System.Collections.Generic;
namespace Geometry
{
    public class Group
    {
        public string Label;
        public bool IsActive;
        public List<Point2D> Items;
        /// <summary>
        /// Starts Items as an empty list so it is non-null by default.
        /// </summary>
        public Group() { Items = new List<Point2D>(); }
        public Group(string label, bool isActive, List<Point2D> items)
        {
            this.Label = label;
            this.IsActive = isActive;
            this.Items = new List<Point2D>();
            // Items refers to the caller's list itself, so changes through either reference are
            // shared, and a null argument leaves Items null.
            this.Items = items;
        }
    }
    public class Reading
    {
        public string Label;
        public double Minimum;
        public double Maximum;
        public double Average;
        /// <summary>
        /// Stores values as given, without checking that minimum ≤ average ≤ maximum.
        /// </summary>
        public Reading(string label, double minimum, double maximum, double average)
        {
            this.Label = label;
            this.Minimum = minimum;
            this.Maximum = maximum;
            this.Average = average;
        }
    }
}
