using System;
using System.Data;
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
    /// The report of an analysis shown in DetailGrid. Part of the engine: not written yet.
    /// </summary>
    public static class SystemReport
    {
        public static DataTable BuildSystemReport(CadDocument document)
        {
            throw new NotImplementedException();
        }
    }
}
