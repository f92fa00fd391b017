/*
 * Sets up the main window in a fixed order. Fields are first filled from ResourceStrings and
 * numeric CodeTable entries, and the helper forms are created. Then InitializeComponent runs, and
 * handlers for the two CAD views, the dialog buttons and the plot are hooked up through the
 * Holder-style Invoke helpers. Menu items are set from CodeTable flags last. A static constructor
 * fills the type-wide AppVersion and IsReadOnly, and Dispose releases the designer's component
 * container.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.Shape;
using DalbeTec.UI;
using ZedGraph;
using System.Text;

namespace Holders
{
    public partial class MainForm2 : Form
    {
        public MainForm2()
        {
            CaptionText = ResourceStrings.GetString(21330);
            FileFilterText = ResourceStrings.GetString(21367);
            ErrorText = ResourceStrings.GetString(21392);
            ExportPath = ResourceStrings.GetString(21431);
            InfoText = ResourceStrings.GetString(21452);
            ConfirmText = ResourceStrings.GetString(21511);
            ExportText = ResourceStrings.GetString(21564);
            BackupPath = ResourceStrings.GetString(21593);
            recentFiles = new List<string>();
            shapeList = new List<CadShape>();
            dataRootPath = "";
            helpFilePath = ResourceStrings.GetString(5465);
            primaryDialog = new ChartReportForm();
            settingsDialog = new SettingsDialog();
            printer = new Printer();
            // The bitmap is built from whatever Holder086.Invoke returns for the Holder136.Call()
            // result and a resource string, so a failure there stops the form from being
            // constructed.
            gridBitmap = new Bitmap(Holder086.Invoke(Holder136.Call(), ResourceStrings.GetString(21620)));
            promptState = new PointEntryForm();
            layerDialog = new GridSettingsForm();
            exportDialog2 = new SnapSettingsDialog();
            // CodeTable flags are stored as integers, so any nonzero value counts as true; the
            // same test is used for every flag below.
            suppressPrompt = CodeTable.GetInt(10804) != 0;
            lastFilePath = "";
            defaultLayerName = "";
            unitLabels = new Dictionary<UnitSystemWidthGarranix, string>();
            layoutTemplate = "";
            exportFormat = "";
            CurveLabel = "";
            XAxisTitle = "";
            YAxisTitle = "";
            selectedIndexes = new List<int>();
            // The font family comes from a resource string, while its size, style and GraphicsUnit
            // come from CodeTable; the integer codes are cast straight to enums.
            displayFont = new Font(ResourceStrings.GetString(1), CodeTable.GetFloat(10808), (FontStyle)CodeTable.GetInt(10812), (GraphicsUnit)CodeTable.GetInt(10816));
            aboutDialog = new ValueEntryForm();
            helpDialog = new WidthInputForm();
            // The toolbar's Run (OpenDrawing2) hides it; the menu's Run makes a new one each time.
            busyIndicator = new BusyIndicator();
            isEnabled = null;
            reportLines = new List<string>();
            columnFilter = new List<string>();
            exportSettings = new PageSettingsDialog();
            blockLibrary = new ValueEditorForm();
            chartView = new WidthSettingsForm();
            exportDialog = new DataTableForm();

            // CadView, CadView2, GraphView and the menu items are not assigned before this call,
            // so all of the wiring below has to come after it.
            InitializeComponent();

            Sentinel005.Invoke(CadView, new MouseEventHandler(OnMouseDownRecordPoint));
            Holder067.Invoke(CadView, new CadControl.SnapeOn(ShowCoordinates));
            Holder036.Invoke(CadView, new EventHandler(OnFormResizeNoop));
            InstanceHolder012.Invoke(CadView, new CadControl.MoveOrCopyShapesClick(SetGridVisible));
            Sentinel047.Invoke(CadView, new CadControl.UnitChange(SetUnitSystem));
            Holder113.Invoke(CadView, new CadControl.OpenEvent(ResetChart));
            SingletonHolder069.Invoke(CadView, new CadControl.EditShapeEvent(ApplyExportDisabled));
            StaticHolder80.Invoke(CadView.PropertyGridControl, new PropertyGridControl.PropertyChangedEvent(ApplyExportEnabled));
            Holder013.Invoke(CadView, new CadControl.ShapeAdd(RefreshControls));

            // CadView2 gets its own selection, mouse and unit handlers, separate from CadView, so
            // changes to the two views are handled independently.
            Holder087.Invoke(CadView2, new CadControl.SelectedShapesChange(ReloadShapes));
            Sentinel005.Invoke(CadView2, new MouseEventHandler(OnMouseMoveShowCoordinates));
            Sentinel047.Invoke(CadView2, new CadControl.UnitChange(SetSecondaryUnitSystem));
            ControlEnabler.Invoke(CadView2, CodeTable.GetInt(10820) != 0);
            StaticHolder68.Invoke(CadView2, CodeTable.GetInt(10824) != 0);
            Holder023.Invoke(CadView2.PropertyGridControl, CodeTable.GetInt(10828) != 0);
            // The starting tool of the second view is a CodeTable integer cast to CurrentTool.
            Queue.Invoke(CadView2, (CurrentTool)CodeTable.GetInt(10832));

            // layerDialog and exportDialog2 were created before InitializeComponent, so their
            // buttons already exist when these handlers are attached.
            StaticHolder028.Invoke(layerDialog.saveButton, new EventHandler(OnSelectPanTool));
            StaticHolder028.Invoke(exportDialog2.okButton, new EventHandler(OnSelectZoomTool));

            ConfigureUnitTable();
            EnsureSettingsFolder();

            // The same Holder008 call is made with this form for each of the nine helper dialogs;
            // a new dialog field would need its own call here.
            Holder008.Invoke(primaryDialog, this);
            Holder008.Invoke(exportDialog2, this);
            Holder008.Invoke(blockLibrary, this);
            Holder008.Invoke(chartView, this);
            Holder008.Invoke(settingsDialog, this);
            Holder008.Invoke(exportDialog, this);
            Holder008.Invoke(helpDialog, this);
            Holder008.Invoke(aboutDialog, this);
            Holder008.Invoke(exportSettings, this);

            BindPlotEvents(GraphView);
            Document = null;

            // Each menu item and toolbar button gets its own CodeTable flag, so changing one entry
            // affects only that item.
            StaticHolder128.Invoke(exportMenuItem, CodeTable.GetInt(10836) != 0);
            StaticHolder128.Invoke(linesMenuItem, CodeTable.GetInt(10840) != 0);
            StaticHolder128.Invoke(pointsMenuItem, CodeTable.GetInt(10844) != 0);
            StaticHolder128.Invoke(profileMenuItem, CodeTable.GetInt(10848) != 0);
            StaticHolder128.Invoke(sectionMenuItem, CodeTable.GetInt(10852) != 0);
            StaticHolder128.Invoke(sectionButton, CodeTable.GetInt(10856) != 0);
            StaticHolder128.Invoke(profileButton, CodeTable.GetInt(10860) != 0);
        }

        /// <summary>
        /// Runs once, before the first instance or static member is used, so AppVersion and
        /// IsReadOnly are ready when any constructor runs.
        /// </summary>
        static MainForm2()
        {
            AppVersion = ResourceStrings.GetString(21667);
            IsReadOnly = CodeTable.GetInt(10864) != 0;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not during finalization, and
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    Holder116.Invoke(components);
                }
            }
            base.Dispose(disposing);
        }
    }
}
