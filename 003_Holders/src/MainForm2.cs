/*
 * Declares the state of one portion of the Windows Forms main window: menu, tool strip and status
 * strip items, tab pages, split containers, data grids, file dialogs, two ZedGraph chart controls,
 * and fields for documents, selections, curves, unit labels and helper dialogs. No methods live
 * here, so these fields are only storage and wiring targets. Apart from suppressPrompt, no field
 * has an initializer, so references start null, bools false and numbers zero until code elsewhere
 * in the class assigns them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using DalbeTec;
using DalbeTec.Shape;
using DalbeTec.UI;

namespace Holders
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Typed as the general IContainer interface and left null here; nothing in this
        /// declaration creates or disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StatusStrip statusBar;
        private ToolStripStatusLabel firstStatusLabel;
        private ToolStripStatusLabel secondStatusLabel;
        private SaveFileDialog saveDialog;
        private OpenFileDialog openFileDialog;
        private MenuStrip mainMenu;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem fileOpenMenuItem;
        private ToolStripMenuItem fileSaveMenuItem;
        private ToolStripMenuItem fileSaveAsMenuItem;
        private ToolStripMenuItem fileCloseMenuItem;
        private ToolStripMenuItem filePrintMenuItem;
        private ToolStripMenuItem filePrintPreviewMenuItem;
        private ToolStripMenuItem fileExitMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem editUndoMenuItem;
        private ToolStripMenuItem editRedoMenuItem;
        private ToolStripMenuItem editCutMenuItem;
        /// <summary>
        /// Separators only draw a divider line between neighbouring menu items and take no
        /// commands.
        /// </summary>
        private ToolStripSeparator fileMenuSeparator1;
        private ToolStripSeparator fileMenuSeparator2;
        private ToolStripSeparator editMenuSeparator1;
        private ToolStripMenuItem editCopyMenuItem;
        private ToolStripMenuItem editPasteMenuItem;
        private ToolStripMenuItem editDeleteMenuItem;
        private ToolStripMenuItem editSelectAllMenuItem;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripSeparator editMenuSeparator2;
        private ToolStripMenuItem viewZoomInMenuItem;
        private ToolStripSeparator viewMenuSeparator1;
        private ToolStripMenuItem viewZoomOutMenuItem;
        private ToolStripMenuItem viewZoomExtentsMenuItem;
        private ToolStripSeparator viewMenuSeparator2;
        private ToolStripMenuItem toolsMenuItem;
        private ToolStripMenuItem toolsOptionsMenuItem;
        private ToolStripMenuItem toolsMeasureMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem helpAboutMenuItem;
        private ToolStripMenuItem drawMenuItem;
        private ToolStripMenuItem drawLineMenuItem;
        private ToolStripMenuItem drawCircleMenuItem;
        private ToolStripMenuItem drawRectangleMenuItem;
        private ToolStripMenuItem drawTextMenuItem;
        private ToolStripMenuItem drawDimensionMenuItem;
        private ToolStripMenuItem layerMenuItem;
        private ToolStripMenuItem layerNewMenuItem;
        private ToolStripMenuItem layerDeleteMenuItem;
        private ToolStripMenuItem layerPropertiesMenuItem;
        private ToolStripSeparator drawMenuSeparator1;
        private ToolStripSeparator layerMenuSeparator1;
        private ToolStripSeparator toolsMenuSeparator1;
        private ToolStripStatusLabel statusZoomLabel;
        private ToolStripStatusLabel statusUnitsLabel;
        /// <summary>
        /// A drop-down button opens its own item list when clicked, unlike the plain
        /// ToolStripButton fields below it.
        /// </summary>
        private ToolStripDropDownButton layerDropDown;
        private ToolStripMenuItem contextMenuItem1;
        private ToolStripMenuItem contextMenuItem2;
        private ToolStripMenuItem contextMenuItem3;
        private ToolStripMenuItem contextMenuItem4;
        private ToolStripMenuItem metricMenuItem;
        private ToolStripMenuItem imperialMenuItem;
        private ToolStripMenuItem scientificMenuItem;
        private ToolStripMenuItem decimalMenuItem;
        private ToolStripMenuItem contextMenuItem9;
        private ToolStripMenuItem contextMenuItem10;
        private ToolStripMenuItem contextMenuItem11;
        private ToolStripMenuItem contextMenuItem12;
        private ToolStripMenuItem contextMenuItem13;
        private ToolStripMenuItem contextMenuItem14;
        private ToolStripMenuItem contextMenuItem15;
        private ToolStripMenuItem linesMenuItem;
        private ToolStripMenuItem pointsMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem contextMenuItem19;
        private ToolStripMenuItem contextMenuItem20;
        private ToolStripMenuItem contextMenuItem21;
        private ToolStripMenuItem contextMenuItem22;
        private ToolStripSeparator contextMenuSeparator1;
        private ToolStripSeparator contextMenuSeparator2;
        private ToolStripSeparator contextMenuSeparator3;
        private ToolStripSeparator contextMenuSeparator4;
        private ToolStripSeparator contextMenuSeparator5;
        private ToolStripSeparator contextMenuSeparator6;
        private ToolStripSeparator contextMenuSeparator7;
        private ToolStripSeparator contextMenuSeparator8;
        private ToolStripSeparator contextMenuSeparator9;
        private ToolStripSeparator contextMenuSeparator10;
        private ToolStripSeparator contextMenuSeparator11;
        private ToolStrip mainToolStrip;
        private ToolStripButton toolButtonOpen;
        private ToolStripButton toolButtonSave;
        private ToolStripButton toolButtonPrint;
        private ToolStripButton toolButtonUndo;
        private ToolStripButton toolButtonRedo;
        private ToolStripButton toolButtonCut;
        private ToolStripButton toolButtonCopy;
        private ToolStripButton toolButtonPaste;
        private ToolStripButton toolButtonDelete;
        private ToolStripButton toolButtonZoomIn;
        private ToolStripButton toolButtonZoomOut;
        private ToolStripButton toolButtonZoomExtents;
        private ToolStrip drawToolStrip;
        private ToolStripButton toolButtonLine;
        private ToolStripButton toolButtonCircle;
        private ToolStripButton toolButtonRectangle;
        private ToolStripButton toolButtonText;
        private ToolStripButton toolButtonDimension;
        private ToolStripButton toolButtonSelect;
        private ToolStripButton toolButtonMove;
        private ToolStripButton toolButtonRotate;
        private ToolStripButton toolButtonMirror;
        private ToolStripButton toolButtonTrim;
        private ToolStripButton toolButtonExtend;
        private ToolStripButton toolButtonGrid;
        private ToolStripButton toolButtonSnap;
        private Panel drawingPanel;
        private TabControl viewTabs;
        private TabPage drawingTabPage;
        private TabPage modelTab;
        private SplitContainer drawingSplitContainer;
        private SplitContainer dataSplitContainer;
        /// <summary>
        /// The Label type is written fully qualified here and on two later fields, so the WinForms
        /// Label is meant whatever the other using directives bring in.
        /// </summary>
        private System.Windows.Forms.Label emptyStateLabel;
        /// <summary>
        /// CadView2 and CadView share the CadControl type but are two separate public fields, so
        /// each can be reached and replaced from outside the form on its own.
        /// </summary>
        public CadControl CadView2;
        public TabControl ViewTabControl;
        private TabPage tableTabPage;
        /// <summary>
        /// DetailGrid is public while PageGrid below is private, so only DetailGrid can be reached
        /// from outside the form.
        /// </summary>
        public DataGridView DetailGrid;
        private TabPage chartTabPage;
        private ToolStripSeparator chartMenuSeparator1;
        private ToolStripSeparator chartMenuSeparator2;
        private ToolStripSeparator chartMenuSeparator3;
        private ToolStripSeparator chartMenuSeparator4;
        private ToolStripSeparator chartMenuSeparator5;
        private ToolStripSeparator chartMenuSeparator6;
        private ToolStripSeparator chartMenuSeparator7;
        private ToolStripMenuItem chartMenuItem1;
        private ToolStripMenuItem chartMenuItem2;
        private ToolStripSeparator chartMenuSeparator8;
        public CadControl CadView;
        private ToolStripMenuItem chartMenuItem3;
        private ToolStripMenuItem chartMenuItem4;
        private ToolStripMenuItem chartMenuItem5;
        private ToolStripMenuItem chartMenuItem6;
        private ToolStripMenuItem chartMenuItem7;
        private ToolStripSeparator chartMenuSeparator9;
        private DataGridView PageGrid;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label measureLabel;
        /// <summary>
        /// GraphView and PreviewPlotControl are two independent ZedGraph chart controls; each has
        /// its own GraphPane, and curves added to one do not appear in the other.
        /// </summary>
        private ZedGraphControl GraphView;
        private SplitContainer layoutSplit;
        private Button plotApplyButton;
        private Button plotExportButton;
        private ToolStripMenuItem profileMenuItem;
        private ToolStripMenuItem sectionMenuItem;
        private ToolStripSeparator plotMenuSeparator1;
        private ToolStripButton plotToolButton1;
        private ToolStripButton plotToolButton2;
        private ToolStripButton plotToolButton3;
        private ToolStripButton plotToolButton4;
        private ToolStripButton profileButton;
        private ToolStripButton sectionButton;
        private ToolStripSeparator plotMenuSeparator2;
        private ToolStripSeparator plotMenuSeparator3;
        private ToolStripStatusLabel statusLabel2;
        private ToolStripStatusLabel statusSnapLabel;
        private ToolStripStatusLabel statusGridLabel;
        private ToolStripMenuItem plotMenuItem3;
        private ZedGraphControl PreviewPlotControl;

        /// <summary>
        /// loadedPages, CurrentDocument and currentProfile are three distinct references of the
        /// same type; whether they point to one object or to different ones depends only on how
        /// they are assigned.
        /// </summary>
        CadDocument loadedPages;
        List<int> selectedIndexes;
        Font displayFont;
        CadHost cadHost;
        ValueEntryForm aboutDialog;
        WidthInputForm helpDialog;
        /// <summary>
        /// As a nullable bool this has three states, and it starts as null rather than false, so a
        /// check for false does not also catch the not-yet-set case.
        /// </summary>
        bool? isEnabled;
        /// <summary>
        /// Starts at 0.0 because it has no initializer.
        /// </summary>
        double scaleFactor;
        CadDocumentProvider ActiveSession;
        List<string> reportLines;
        List<string> columnFilter;

        public string CurrentFileName;

        /// <summary>
        /// Static, so a single value is shared by every MainForm2 instance rather than stored per
        /// window.
        /// </summary>
        public static string AppVersion;
        public static bool IsReadOnly;

        /// <summary>
        /// hasPendingChanges and hasUnsavedChanges further down are separate flags; both start
        /// false, and setting one leaves the other untouched.
        /// </summary>
        bool hasPendingChanges;

        string helpFilePath;
        string dataRootPath;

        ChartReportForm primaryDialog;
        /// <summary>
        /// The only field with an initializer, so this flag starts true while every other bool here
        /// starts false.
        /// </summary>
        bool suppressPrompt = true;

        /// <summary>
        /// These public strings start null and can be written by any code holding the form.
        /// </summary>
        public string CaptionText;
        public string FileFilterText;
        public string ErrorText; 
        public string ExportPath;
        public string InfoText;
        public string ConfirmText;
        public string ExportText;
        public string BackupPath;

        string lastFilePath;
        string defaultLayerName;

        /// <summary>
        /// unitLabels is keyed by this same type, so looking up unitSystem reads its label; the
        /// Dictionary indexer throws KeyNotFoundException for a missing key, and Add throws
        /// ArgumentException on a duplicate key.
        /// </summary>
        UnitSystemWidthGarranix unitSystem;
        Dictionary<UnitSystemWidthGarranix, string> unitLabels;
        string layoutTemplate;
        string exportFormat;

        /// <summary>
        /// A ZedGraph PointPairList is an ordered list of X/Y points, and CurveList keeps several
        /// such lists, one list per entry.
        /// </summary>
        PointPairList ActiveCurve;
        List<PointPairList> CurveList;

        /// <summary>
        /// Plain strings that start null; nothing in this declaration ties them to a chart pane.
        /// </summary>
        string CurveLabel;
        string XAxisTitle;
        string YAxisTitle;

        /// <summary>
        /// Public, unlike currentProfile below, so outside code can read or swap the current
        /// document directly.
        /// </summary>
        public CadDocument CurrentDocument;
        CadDocument currentProfile;

        /// <summary>
        /// Excel操作控件
        /// </summary>
        private ExcelOperation excelExporter; // Excel控件

        /// <summary>
        /// Starts null like the other helper references.
        /// </summary>
        private BusyIndicator busyIndicator;

        /// <summary>
        /// 打印控件
        /// </summary>
        private Printer printer; // 打印功能控件

        /// <summary>
        /// recentFiles and shapeList are null until created, so adding to either before assignment
        /// throws NullReferenceException.
        /// </summary>
        private List<string> recentFiles;
        private List<CadShape> shapeList;
        private bool hasUnsavedChanges;

        /// <summary>
        /// Bitmap, like the Font in displayFont, implements IDisposable and holds GDI+ resources,
        /// so code that replaces this reference decides whether the old image is disposed.
        /// </summary>
        private Bitmap gridBitmap;

        /// <summary>
        /// These dialog references, through settingsDialog, start null, so each form has to be
        /// created before it can be shown.
        /// </summary>
        private PointEntryForm promptState;
        private GridSettingsForm layerDialog;
        private SnapSettingsDialog exportDialog2;

        ValueEditorForm blockLibrary;
        PageSettingsDialog exportSettings;

        /// <summary>
        /// Starts false because it has no initializer.
        /// </summary>
        bool pagesLoaded;

        private WidthSettingsForm chartView;

        /// <summary>
        /// Public, unlike the other dialog references here, so code outside the form can reach this
        /// dialog.
        /// </summary>
        public DataTableForm exportDialog;

        private SettingsDialog settingsDialog;
    }
}
