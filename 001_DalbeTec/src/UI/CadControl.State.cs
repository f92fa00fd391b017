/*
 * Holds the event delegate fields and the editing state shared by the CadControl partial class:
 * current tool, grid and menu switches, unit systems, drag and undo bookkeeping and the last zoom.
 */
using System.Windows.Forms;
using DalbeTec.Shape;

namespace DalbeTec.UI
{
    public partial class CadControl : UserControl
    {
        #region 事件委托
        private ShapeAdd o;
        private PanMethod q;
        private PropertiesGridVisibleChange r;
        private OpenEvent t;
        private OpenEvent u;
        private SelectedShapesChange v;
        private EditShapeEvent w;
        private UnitChange z;
        private ZoomSacleChange aa;
        private SnapeOn ab;
        private CadShapesLoad ac;
        private MoveOrCopyShapesClick ad;
        #endregion

        #region 状态变量
        /// <summary>
        /// A new control starts in the free tool, with the grid shown and the context menu enabled.
        /// </summary>
        private CurrentTool _CurrentTool = CurrentTool.FreedomTool;
        private bool _IsShowGrid = true;
        private CadPoint _LineY;
        private CadPoint _OutputCenterPoint;
        /// <summary>
        /// Starts in kip-inch, the unit that the shape size caches are kept in.
        /// </summary>
        private UnitSystemWidthGarranix _PrestrainUnitSystem = UnitSystemWidthGarranix.Kip_Inch;
        private UnitSystem _UnitSystem = UnitSystem.Inch;
        private bool _IsEnableContextMenue = true;
        private bool _IsEnableDelectShortCut;
        private bool IsDateLoaded;
        private bool IsLoaded;
        private bool IsMoveSelectedShapes;
        private bool IsOnDragging;
        private bool IsPressControlKey;
        private int PointCount;
        private bool IsFromUndo;
        private bool IsFromRedo;
        private bool IsUndoFirst;
        private int UndoIndex;
        private float delX;
        private float delY;
        /// <summary>
        /// Starts at 1, that is, no scaling.
        /// </summary>
        private double LastZoom = 1;
        private CadRectangularPatternBar TempRegularBar;
        private ExcelOperation ExcelOperator;
        /// <summary>
        /// Public switches: zoom enabled and main control by default, border hidden.
        /// </summary>
        public bool IsEnableZoom = true;
        public bool IsMain = true;
        public bool IsShowBorder;
        #endregion
    }
}
