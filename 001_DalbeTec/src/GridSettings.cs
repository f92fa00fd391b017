namespace DalbeTec
{
    /// <summary>
    /// Grid spacing in the drawing's units and the number of spaces across the whole grid. The
    /// default covers the 40 units that UnitChangedMethod fits into the control, one unit apart.
    /// </summary>
    public class GridSettings
    {
        public double SpacingX { get; set; } = 1;
        public double SpacingY { get; set; } = 1;
        public int NumX { get; set; } = 40;
        public int NumY { get; set; } = 40;
    }
}
