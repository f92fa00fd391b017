using System;
using System.Collections.Generic;
using Geometry;

namespace Holders
{
    /// <summary>
    /// The analysis input built from the section and the dialogs' values (BuildImport).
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

        public void Load(string path)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The engine that runs 002's solver over a CadHost. Only its members stand here; their
    /// behaviour is not written yet.
    /// </summary>
    public class CadDocumentProvider
    {
        private CadHost host;
        public ProfileLimits Limits;

        public CadDocumentProvider(CadHost host)
        {
            this.host = host;
        }

        public CadDocument GetDocument() { throw new NotImplementedException(); }
        public CadDocument LoadPages() { throw new NotImplementedException(); }
        public CadDocument LoadDocument(string profileName, string sourceName, CadDocument document) { throw new NotImplementedException(); }
        public void UpdateScale(double scale, out List<ProfilePoint> points, out List<ProfileSegment> segments) { throw new NotImplementedException(); }
        public void UpdateScaleWithinRange(double height, out List<ProfilePoint> points, out List<ProfileSegment> segments) { throw new NotImplementedException(); }
        public static double CalculateCap(string option) { throw new NotImplementedException(); }
        public static double CalculatePrice(string option, string taxType) { throw new NotImplementedException(); }
        public static double CalculateRate(string taxType) { throw new NotImplementedException(); }
        public static double CalculateOutDesignWaterElev(double thickness, string option) { throw new NotImplementedException(); }
        public static double CalculateInLowestWaterElev(double thickness, string option) { throw new NotImplementedException(); }
    }
}
