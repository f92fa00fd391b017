/*
 * Declares the option sets shared by the drawing code: point and line styles, arc direction and
 * size, polygon construction, rectangle corners and sides, the active tool, snap targets, shape
 * and edit kinds, and unit systems.
 */
using System.ComponentModel;

namespace DalbeTec
{
    /// <summary>
    /// Members of each enum take implicit values 0, 1, 2 and so on in declaration order, so
    /// inserting or reordering members shifts the numbers of all members after them.
    /// </summary>
    public enum EVoid
    {
        Yes, No,
    }

    public enum PointStyle
    {
        Circle,
        Rectangle,
        Diamand,
        RegularPolygon,
    }

    public enum LineStyle 
    {
        Straight,
        Arc,
    }

    public enum SweepDirection
    {
        Clockwise,
        Counterclockwise
    }

    public enum SmallOrLargeArc
    {
        Small,
        Large
    }

    public enum InscribedOrCircumscribed
    {
        Inscribed,
        Circumscribed
    }

    public enum RectVertex
    {
        Vertex1,
        Vertex2,
        Vertex3,
        Vertex4
    }

    /// <summary>
    /// 长或短边
    /// </summary>
    public enum Side
    {
        Left, Right, Top, Bottom, None
    }

    /// <summary>
    /// 当前工具
    /// </summary>
    public enum CurrentTool
    {
        FreedomTool,   // 拖动工具
        DrawTool,      // 绘图工具
        SelectTool,    // 选择工具
        None,          // 无
    }

    /// <summary>
    /// 自动捕捉对象
    /// </summary>
    public enum ESnapObject
    {
        /// <summary>
        /// The Description attributes attach a Chinese display label to each snap option.
        /// </summary>
        [Description("图元")]
        Shapes,         // 仅图元
        [Description("网格")]
        Grid,           // 仅网格
        [Description("图元+网格")]
        ShapesAndGrid,  // 图元+网格
        [Description("无")]
        None,           // 无捕捉
    }

    public enum ShapeType
    {
        Point,
        Circle,
        Rectangle,
        Ellipse,
        RegularPolygon,
        IrregularPolygon,
        Bar,
        CircularPatternBarGroup,
        RectangularPatternBarGroup,
        None,
    }

    public enum EditType
    {
        Delete,
        MoveTranslation,
        MoveRotation,
        MoveMirror,
        ReplicateTranslation,
        ReplicateRotation,
        ReplicateMirror,
        None
    }

    public enum UnitSystem
    { 
        Inch, Millimeter, Feet, Meters, None
    }

    public enum UnitSystemWidthGarranix
    {
        Kip_Inch, Kip_Feet, KN_MM, KN_M, LB_Inch, LB_Feet, N_MM, N_M, None
    }
}
