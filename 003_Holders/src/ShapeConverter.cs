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
            double[] values = { document.CenterX, document.CenterY, document.SteelRatio, document.Lines.Max(point => point.Height), document.Lines.Min(point => point.Height), document.CheckResults.Count, document.ErrorCount, document.WarningCount };
            string[] names = { "Centroid X", "Centroid Y", "Steel ratio", "Largest axial load", "Smallest axial load", "Loads", "Failing loads", "Loads not checked" };
            for (int i = 0; i < names.Length; i++)
            {
                // Four decimals, and no negative zero left by rounding.
                table.Rows.Add(names[i], Math.Round(values[i], 4) + 0.0);
            }
            return table;
        }
    }
}
