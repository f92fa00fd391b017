using System;
using System.Data;
using System.Linq;
using DalbeTec;
using Geometry;

namespace Holders
{
    /// <summary>
    /// Turns CadControl's output (GetOutputData) into 002's input: a bar becomes a Reading (name,
    /// area, x, y) and a shape a Group (name, void flag, vertices).
    /// </summary>
    public static class ShapeConverter
    {
        public static Reading ConvertBar(CadBarInput bar)
        {
            return new Reading(bar.barName, bar.barArea, bar.x, bar.y);
        }

        public static Group ConvertShape(CadShapeInput shape)
        {
            return new Group(shape.shapeName, shape.isVoid, shape.vertices.ConvertAll(p => new Point2D(p.X, p.Y)));
        }
    }

    /// <summary>
    /// The report of an analysis shown in DetailGrid: one row of name and value for the section's
    /// centroid and steel ratio, the largest and smallest axial loads of its P-M diagram, and the
    /// counts of loads, of failing loads and of loads that could not be checked.
    /// </summary>
    public static class SystemReport
    {
        public static DataTable BuildSystemReport(CadDocument document)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Item");
            table.Columns.Add("Value");
            if (document == null || document.Lines.Count == 0)
            {
                return table;
            }
            table.Rows.Add("Centroid X", document.CenterX);
            table.Rows.Add("Centroid Y", document.CenterY);
            table.Rows.Add("Steel ratio", document.SteelRatio);
            table.Rows.Add("Largest axial load", document.Lines.Max(point => point.Height));
            table.Rows.Add("Smallest axial load", document.Lines.Min(point => point.Height));
            table.Rows.Add("Loads", document.CheckResults.Count);
            table.Rows.Add("Failing loads", document.ErrorCount);
            table.Rows.Add("Loads not checked", document.WarningCount);
            return table;
        }
    }
}
