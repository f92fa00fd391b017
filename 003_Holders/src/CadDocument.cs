using System;
using System.Collections.Generic;

namespace Holders
{
    /// <summary>
    /// The results of one analysis, as the result tables and diagrams of MainForm2 read them.
    /// </summary>
    public class CadDocument
    {
        public List<ProfileSegment> Segments = new List<ProfileSegment>();
        public List<CheckResult> CheckResults = new List<CheckResult>();
        public List<ProfilePoint> Points = new List<ProfilePoint>();
        public List<ProfilePoint> Lines = new List<ProfilePoint>();
        public List<List<ProfilePoint>> Polylines = new List<List<ProfilePoint>>();
        public List<GeometryItem> Items = new List<GeometryItem>();
        public List<List<GeometryItem>> ItemGroups = new List<List<GeometryItem>>();
        public int ErrorCount;
        public int WarningCount;
        public double CenterX;
        public double CenterY;
        public double SteelRatio;
        public string Name;

        public void SetName(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// The check of one load: its status, the point of the diagram it was checked at and its ratio.
    /// </summary>
    public class CheckResult
    {
        public PMCalc.CheckStatus Status;
        public ProfilePoint Element;
        public double Value;
    }

    /// <summary>
    /// A point of a result curve or table row; Location is the point it is drawn at.
    /// </summary>
    public class ProfilePoint
    {
        public double X;
        public double Y;
        public double Z;
        public double Station;
        public double Height;
        public double AX1;
        public double AY1;
        public double Area;
        public ProfilePoint Location;
    }

    public class GeometryItem : ProfilePoint
    {
    }

    public class ProfileSegment
    {
        public double X;
        public double Y;

        public ProfileSegment(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// The direction of a segment, in radians from the X axis.
    /// </summary>
    public class AreaCalculator
    {
        private ProfileSegment segment;

        public AreaCalculator(ProfileSegment segment)
        {
            this.segment = segment;
        }

        public double Angle
        {
            get { return Math.Atan2(segment.Y, segment.X); }
        }
    }

    /// <summary>
    /// The range of heights that UpdateScaleWithinRange accepts.
    /// </summary>
    public class ProfileLimits
    {
        public ProfilePoint Lowest;
        public double maxHeight;
    }
}
