/*
 * Collects report data in memory and writes it as text files into one directory. ReportBuilder
 * holds public scalar fields, a list of point groups, a list of readings and a list of Extent
 * boxes, which callers fill directly before calling ExportAll or a single writer. Each writer
 * creates the directory if it is missing, takes its file name and line formats from
 * StringResource, and overwrites any existing file of that name. Extent is a plain bounding-box
 * record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Geometry
{
    internal class GeometryException : Exception
    {
        public GeometryException(string message) : base(message) { }
    }

    public class ReportBuilder
    {
        public List<Group> Boundaries;
        public List<Reading> Samples;
        public List<Extent> Extents;
        public string Code;
        public double Elevation;
        public double Slope;
        public double Rainfall;
        public double Temperature;
        public double Humidity;
        public double Depth;
        public string Status;
        public double Width;
        public double Height;
        public double Pressure;
        public double Salinity;
        public double Density;
        public string Label;
        public string Note;

        /// <summary>
        /// Only the three lists are initialized; string fields start null and numeric fields zero,
        /// and string formatting prints a null argument as empty text.
        /// </summary>
        public ReportBuilder()
        {
            Boundaries = new List<Group>();
            Samples = new List<Reading>();
            Extents = new List<Extent>();
        }

        /// <summary>
        /// Writes one formatted line per scalar field, each with its own format resource, and then
        /// a closing line from the same resource that ends each group in WriteBoundaries.
        /// </summary>
        public void WriteSummary(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string summaryfile = Path.Combine(path, StringResource.ReadString(60));
            // Text is buffered by the writer and reaches the file when Close is called at the end.
            TextWriter textwriter = new StreamWriter(summaryfile);
            textwriter.WriteLine(StringResource.ReadString(91), Code);
            textwriter.WriteLine(StringResource.ReadString(124), Label);
            textwriter.WriteLine(StringResource.ReadString(157), Note);
            textwriter.WriteLine(StringResource.ReadString(194), Elevation);
            textwriter.WriteLine(StringResource.ReadString(289), Slope);
            textwriter.WriteLine(StringResource.ReadString(380), Rainfall);
            textwriter.WriteLine(StringResource.ReadString(401), Temperature);
            textwriter.WriteLine(StringResource.ReadString(466), Humidity);
            textwriter.WriteLine(StringResource.ReadString(557), Depth);
            textwriter.WriteLine(StringResource.ReadString(644), Status);
            textwriter.WriteLine(StringResource.ReadString(687), Width);
            textwriter.WriteLine(StringResource.ReadString(750), Height);
            textwriter.WriteLine(StringResource.ReadString(821), Pressure);
            textwriter.WriteLine(StringResource.ReadString(848), Salinity);
            textwriter.WriteLine(StringResource.ReadString(869), Density);
            textwriter.WriteLine(StringResource.ReadString(928));
            textwriter.Close();
        }

        public void WriteBoundaries(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string boundaryfile = Path.Combine(path, StringResource.ReadString(1007));
            TextWriter textwriter = new StreamWriter(boundaryfile);

            // Each group becomes a label line, an active-flag line and a header line, then one
            // line per point with x and y as format arguments 0 and 1, then the shared closing
            // line; an empty Boundaries list produces an empty file.
            foreach (Group group in Boundaries)
            {
                textwriter.WriteLine(StringResource.ReadString(1030), group.Label);
                textwriter.WriteLine(StringResource.ReadString(1061), group.IsActive);
                textwriter.WriteLine(StringResource.ReadString(1086));

                foreach (Point2D b in group.Items)
                {
                    textwriter.WriteLine(StringResource.ReadString(1107), b.x, b.y);
                }
                textwriter.WriteLine(StringResource.ReadString(928));
            }

            textwriter.Close();
        }

        public void WriteSamples(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string samplefile = Path.Combine(path, StringResource.ReadString(1128));
            TextWriter textwriter = new StreamWriter(samplefile);
            textwriter.WriteLine(StringResource.ReadString(1147));

            foreach (Reading r in Samples)
            {
                // Arguments go in the order Label, Maximum, Average, Minimum, and WriteExtents
                // uses the same format resource, so changing that format affects both files.
                textwriter.WriteLine(StringResource.ReadString(1184), r.Label, r.Maximum, r.Average, r.Minimum);
            }
            textwriter.Close();
        }

        public void WriteExtents(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string extentfile = Path.Combine(path, StringResource.ReadString(1221));
            TextWriter textwriter = new StreamWriter(extentfile);
            textwriter.WriteLine(StringResource.ReadString(1242));

            foreach (Extent e in Extents)
            {
                // Bounds go out as MinX, MinY, MaxX, MaxY into the four-placeholder format shared
                // with the samples file.
                textwriter.WriteLine(StringResource.ReadString(1184), e.MinX, e.MinY, e.MaxX, e.MaxY);
            }
            textwriter.Close();
        }

        /// <summary>
        /// Calls the four writers in turn against the same directory, each writing its own file; if
        /// one throws, the writers after it do not run.
        /// </summary>
        public void ExportAll(string path)
        {
            WriteSamples(path);
            WriteExtents(path);
            WriteSummary(path);
            WriteBoundaries(path);
        }
    }

    /// <summary>
    /// Box given by its minimum and maximum corners; the constructor stores the values as given
    /// without ordering them.
    /// </summary>
    public class Extent
    {
        public double MinX;
        public double MinY;
        public double MaxX;
        public double MaxY;
        /// <summary>
        /// The parameterless form leaves all four bounds at zero.
        /// </summary>
        public Extent() { }
        public Extent(double MinX, double MinY, double MaxX, double MaxY)
        {
            this.MinX = MinX;
            this.MinY = MinY;
            this.MaxX = MaxX;
            this.MaxY = MaxY;
        }
    }
}
