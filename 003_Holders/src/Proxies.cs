/*
 * Holds stateless static helpers whose every method is one expression: it reads or writes one
 * property, adds one event handler, builds one object or makes one call on Windows Forms controls,
 * ADO.NET tables, ZedGraph panes, the DalbeTec CAD control or the option classes of Options.cs. No
 * class has fields, so the helpers share no state and need no set-up. Any order of calls comes
 * from the wrapped member, such as adding BackgroundWorker handlers before RunWorkerAsync or
 * matching SuspendLayout with ResumeLayout. Helpers over List<T>.Enumerator take it by ref because
 * that enumerator is a mutable struct, and a copy would advance without the caller's. Where a
 * class has several method names, they all run the same body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.Data;
using DalbeTec.Shape;
using DalbeTec.UI;
using Geometry;
using ZedGraph;

namespace Holders
{
    // The one-line forwarders that 003's code calls: each calls the one member its call sites show,
    // under every method name it is called with.
    static class AutoScaleModeSetter { public static void Invoke(ContainerControl c, AutoScaleMode v) => c.AutoScaleMode = v; public static void Run(ContainerControl c, AutoScaleMode v) => c.AutoScaleMode = v; public static void Execute(ContainerControl c, AutoScaleMode v) => c.AutoScaleMode = v; }
    /// <summary>
    /// Takes TextBoxBase, so it serves TextBox and RichTextBox alike; BorderStyle.None removes the
    /// frame and Fixed3D gives the sunken edge.
    /// </summary>
    static class BorderStyleSetter { public static void Invoke(TextBoxBase c, BorderStyle v) => c.BorderStyle = v; }
    /// <summary>
    /// Writes MaterialProfile.TaxType, which Holder102 reads back; the field has no check, so null
    /// is stored as given.
    /// </summary>
    static class CallHolder1 { public static void Invoke(MaterialProfile p, string v) => p.TaxType = v; }
    /// <summary>
    /// Clear keeps the list object and its capacity, so every other reference to the same list also
    /// sees it empty.
    /// </summary>
    static class CallHolder2 { public static void Invoke(List<Reading> l) => l.Clear(); }
    /// <summary>
    /// Has the same body as ListAppender; List.Add accepts null and duplicate entries, so the loads
    /// table can hold two rows with the same Position.
    /// </summary>
    static class CallHolder4 { public static void Invoke(List<ColumnEntry> l, ColumnEntry e) => l.Add(e); }
    /// <summary>
    /// Sets the CAD control's grid display flag, not Enabled; StaticHolder30 reads the same flag
    /// back.
    /// </summary>
    static class ControlEnabler { public static void Invoke(CadControl c, bool v) => c.IsShowGrid = v; }
    /// <summary>
    /// Each call returns a new parentless Button; it is shown only once it is added to a Controls
    /// collection, as StaticHolder45 does.
    /// </summary>
    static class Factory { public static Button Run() => new Button(); public static Button Execute() => new Button(); }
    /// <summary>
    /// Formats nothing: it returns the table's live column collection, so columns added through it
    /// with Sentinel137 change the table itself.
    /// </summary>
    static class Formatter { public static DataColumnCollection Invoke(DataTable t) => t.Columns; }
    /// <summary>
    /// Returns whatever InstanceHolder124 bound, typed as object, or null when the grid is unbound;
    /// callers cast it, and a wrong cast throws InvalidCastException.
    /// </summary>
    static class GridDataSourceProvider { public static object Invoke(DataGridView g) => g.DataSource; }
    static class GridOptionSetter { public static void Invoke(DataGridView g, bool v) => g.AllowUserToResizeColumns = v; }
    static class Holder001 { public static void Invoke(ShapeOption s, double v) => s.MarginRight = v; }
    /// <summary>
    /// File.Exists returns false instead of throwing for null, empty or malformed paths and for a
    /// path that names a directory, so a false result does not say why.
    /// </summary>
    static class Holder002 { public static bool Call(string p) => File.Exists(p); public static bool Run(string p) => File.Exists(p); }
    /// <summary>
    /// AutoScaleDimensions records the size the layout was designed at; together with AutoScaleMode
    /// it sets the scale ratio. For example, a layout designed at 6x13 and run at 8x16 is scaled by
    /// 8/6 ≈ 1.33 across and 16/13 ≈ 1.23 down.
    /// </summary>
    static class Holder003 { public static void Invoke(ContainerControl c, SizeF v) => c.AutoScaleDimensions = v; public static void Run(ContainerControl c, SizeF v) => c.AutoScaleDimensions = v; public static void Execute(ContainerControl c, SizeF v) => c.AutoScaleDimensions = v; }
    /// <summary>
    /// Links a MainForm to a MainForm2; OwnerLookup reads the same property, so it returns the form
    /// last set here.
    /// </summary>
    static class Holder008 { public static void Invoke(MainForm f, MainForm2 v) => f.BuddyForm = v; }
    /// <summary>
    /// Adding with += does not check for duplicates, so subscribing the same method twice makes it
    /// run twice per event; the same holds for every subscription helper here.
    /// </summary>
    static class Holder013 { public static void Invoke(CadControl c, CadControl.ShapeAdd h) => c.ShapeAdded += h; }
    /// <summary>
    /// Reads the unit system that StaticHolder1332 writes; the value fits UnitConverter's enum
    /// constructor, which passes values through unchanged when both units are the same.
    /// </summary>
    static class Holder022 { public static UnitSystemWidthGarranix Invoke(CadControl c) => c.PrestrainUnitSystem; }
    /// <summary>
    /// Show (Holder100) is the same as setting Visible to true; a child reports Visible as false
    /// while any of its parents is hidden, whatever was set here.
    /// </summary>
    static class Holder023 { public static void Invoke(Control c, bool v) => c.Visible = v; public static void Execute(Control c, bool v) => c.Visible = v; }
    /// <summary>
    /// Convert.ToInt32 returns 0 for null, throws FormatException for "12.5" or other non-integer
    /// text, and OverflowException for values outside the Int32 range, such as "3000000000".
    /// </summary>
    static class Holder028 { public static int Execute(string s) => Convert.ToInt32(s); }
    static class Holder030 { public static double Invoke(ProfilePoint p) => p.AY1; }
    /// <summary>
    /// DateTime.Now is local time, so two readings taken across a daylight-saving change differ
    /// from the real elapsed time by an hour.
    /// </summary>
    static class Holder033 { public static DateTime Run() => DateTime.Now; }
    /// <summary>
    /// PointPairList keeps the points in the order they are added and does not sort them, so a
    /// curve joins its points in that order.
    /// </summary>
    static class Holder034 { public static void Invoke(PointPairList l, double x, double y) => l.Add(x, y); }
    /// <summary>
    /// Resize is raised on every size change, including those made by layout and by restoring the
    /// window, not only by the user dragging.
    /// </summary>
    static class Holder036 { public static void Invoke(Control c, EventHandler h) => c.Resize += h; }
    /// <summary>
    /// Shows a modal box with a single OK button and blocks until it is closed, then returns
    /// DialogResult.OK.
    /// </summary>
    static class Holder039 { public static DialogResult InvokeStatic(string s) => MessageBox.Show(s); }
    /// <summary>
    /// ToArray copies the list, so later changes to the list do not reach the array; an empty list
    /// gives a zero-length array.
    /// </summary>
    static class Holder042 { public static string[] Invoke(List<string> l) => l.ToArray(); }
    /// <summary>
    /// The ref keeps the caller's struct enumerator advancing; MoveNext throws
    /// InvalidOperationException if the list was changed after GetEnumerator.
    /// </summary>
    static class Holder045 { public static bool InvokeStatic(ref List<ProfilePoint>.Enumerator e) => e.MoveNext(); }
    /// <summary>
    /// With AutoCheck on, the default, checking one radio button unchecks the others in the same
    /// container.
    /// </summary>
    static class Holder046 { public static void Invoke(RadioButton r, bool v) => r.Checked = v; }
    /// <summary>
    /// Counts a DataColumnCollection or a DataRowCollection; rows marked Deleted stay in the row
    /// collection, and in this count, until AcceptChanges.
    /// </summary>
    static class Holder061 { public static int Invoke(InternalDataCollectionBase c) => c.Count; }
    /// <summary>
    /// The non-generic Current is object and is valid only after MoveNext has returned true; the
    /// items of a row collection need a cast to DataRow.
    /// </summary>
    static class Holder065 { public static object Invoke(IEnumerator e) => e.Current; }
    static class Holder067 { public static void Invoke(CadControl c, CadControl.SnapeOn h) => c.Snaped += h; }
    /// <summary>
    /// Builds a new ExcelOperation on each call; Sentinel010 then writes a list of tables through
    /// it.
    /// </summary>
    static class Holder070 { public static ExcelOperation Call(string f) => new ExcelOperation(f); }
    /// <summary>
    /// The ref reads Y without copying the Point; StaticHolder83 reads X the same way.
    /// </summary>
    static class Holder073 { public static int Run(ref Point p) => p.Y; }
    /// <summary>
    /// The auto-size modes size the header column themselves, so only EnableResizing or
    /// DisableResizing keeps a width set through InstanceHolder055; set the mode first.
    /// </summary>
    static class Holder074 { public static void Invoke(DataGridView g, DataGridViewRowHeadersWidthSizeMode v) => g.RowHeadersWidthSizeMode = v; }
    /// <summary>
    /// Before the first MoveNext and after the last one, List&lt;T&gt;.Enumerator.Current gives
    /// default(ProfilePoint) instead of throwing.
    /// </summary>
    static class Holder075 { public static ProfilePoint InvokeStatic(ref List<ProfilePoint>.Enumerator e) => e.Current; }
    static class Holder080 { public static ProfilePoint Invoke(ProfilePoint p) => p.Location; }
    /// <summary>
    /// Ends the deferred set-up begun by SingletonHolder032's BeginInit; every BeginInit needs this
    /// call on the same object, or controls such as DataGridView stay in init mode.
    /// </summary>
    static class Holder081 { public static void Invoke(ISupportInitialize c) => c.EndInit(); }
    static class Holder083 { public static void Invoke(ShapeOption s, double v) => s.MarginLeft = v; }
    /// <summary>
    /// The resource name is case-sensitive and usually starts with the project's default namespace;
    /// an unknown name gives null, not an exception. The caller owns the stream and disposes it,
    /// for example with Holder116.
    /// </summary>
    static class Holder086 { public static Stream Invoke(Assembly a, string n) => a.GetManifestResourceStream(n); }
    static class Holder087 { public static void Invoke(CadControl c, CadControl.SelectedShapesChange h) => c.SelectedShapesChanged += h; }
    static class Holder090 { public static void Invoke(List<DataTable> l, DataTable t) => l.Add(t); }
    /// <summary>
    /// string.Concat treats a null argument as empty: Concat(null, "b") gives "b".
    /// </summary>
    static class Holder091 { public static string Call(string a, string b) => string.Concat(a, b); public static string Run(string a, string b) => string.Concat(a, b); }
    /// <summary>
    /// With recursive false, a directory that is not empty throws IOException; a missing directory
    /// throws DirectoryNotFoundException in both modes.
    /// </summary>
    static class Holder095 { public static void Call(string p, bool r) => Directory.Delete(p, r); }
    static class Holder100 { public static void Invoke(Control c) => c.Show(); }
    static class Holder102 { public static string Invoke(MaterialProfile p) => p.TaxType; }
    static class Holder104 { public static void Invoke(List<Group> l, Group g) => l.Add(g); }
    static class Holder105 { public static void Invoke(CadControl c) => c.ClearDataT(); }
    /// <summary>
    /// CellValueChanged is raised when the user commits an edit, usually on leaving the cell, and
    /// when code sets a cell's Value; it is not raised for each keystroke.
    /// </summary>
    static class Holder111 { public static void Invoke(DataGridView g, DataGridViewCellEventHandler h) => g.CellValueChanged += h; }
    static class Holder113 { public static void Invoke(CadControl c, CadControl.OpenEvent h) => c.Newed += h; }
    /// <summary>
    /// True wraps cell text, which grows rows only under an auto row-height mode; NotSet takes the
    /// value from the parent style.
    /// </summary>
    static class Holder114 { public static void Invoke(DataGridViewCellStyle s, DataGridViewTriState v) => s.WrapMode = v; }
    /// <summary>
    /// Names ZedGraph.Label in full because System.Windows.Forms, which has a Label too, is also
    /// imported here.
    /// </summary>
    static class Holder115 { public static void Invoke(ZedGraph.Label l, string v) => l.Text = v; }
    /// <summary>
    /// Both names dispose; the object must not be used afterwards.
    /// </summary>
    static class Holder116 { public static void Invoke(IDisposable d) => d.Dispose(); public static void Apply(IDisposable d) => d.Dispose(); }
    /// <summary>
    /// Close raises FormClosing, where a handler can cancel it, then FormClosed; when the form is
    /// the MainForm2 run by Main, the FormClosed handler added there ends the process.
    /// </summary>
    static class Holder120 { public static void Invoke(Form f) => f.Close(); public static void Run(Form f) => f.Close(); }
    static class Holder122 { public static Legend Invoke(GraphPane p) => p.Legend; }
    static class Holder125 { public static string Invoke(Control c) => c.Text; }
    /// <summary>
    /// The string != compares ordinally, case-sensitively and allows null: "Abc" != "abc" is true
    /// and null != null is false. Loader is its opposite.
    /// </summary>
    static class Holder129 { public static bool Call(string a, string b) => a != b; public static bool InvokeStatic(string a, string b) => a != b; }
    /// <summary>
    /// Throws ArgumentOutOfRangeException for any index outside 0 to Count - 1.
    /// </summary>
    static class Holder132 { public static string Invoke(List<string> l, int i) => l[i]; }
    /// <summary>
    /// A rectangle's Location is its top-left corner.
    /// </summary>
    static class Holder135 { public static Point Run(ref Rectangle r) => r.Location; }
    /// <summary>
    /// The executing assembly is the one holding this code, which is where Holder086 looks for
    /// embedded resources.
    /// </summary>
    static class Holder136 { public static Assembly Call() => Assembly.GetExecutingAssembly(); }
    static class Holder139 { public static DataGridViewRowCollection Invoke(DataGridView g) => g.Rows; }
    /// <summary>
    /// Opens the dialog modally and returns OK when the user confirms, or Cancel when it is closed
    /// in any other way.
    /// </summary>
    static class Holder140 { public static DialogResult Invoke(CommonDialog d) => d.ShowDialog(); }
    static class Holder141 { public static double Call(string s) => Convert.ToDouble(s); public static double Run(string s) => Convert.ToDouble(s); public static double Execute(string s) => Convert.ToDouble(s); public static double InvokeStatic(string s) => Convert.ToDouble(s); }
    static class InstanceHolder004 { public static double Invoke(ShapeOption s) => s.MarginTop; }
    static class InstanceHolder012 { public static void Invoke(CadControl c, CadControl.MoveOrCopyShapesClick h) => c.MoveOrCopyShapesClicked += h; }
    static class InstanceHolder014 { public static List<Reading> Call() => new List<Reading>(); }
    /// <summary>
    /// SystemColors follow the desktop colour scheme, unlike the fixed colours that Sentinel037 and
    /// StaticHolder069 return.
    /// </summary>
    static class InstanceHolder015 { public static Color Run() => SystemColors.HighlightText; }
    static class InstanceHolder019 { public static void Invoke(Form f, bool v) => f.MinimizeBox = v; }
    /// <summary>
    /// Draws from x, y as the top-left of the text, on one line without wrapping or clipping.
    /// </summary>
    static class InstanceHolder021 { public static void Invoke(Graphics g, string s, Font f, Brush b, float x, float y) => g.DrawString(s, f, b, x, y); }
    /// <summary>
    /// Reads a table with DataTable2Txt.Open; InstanceHolder071 saves one through the same class.
    /// </summary>
    static class InstanceHolder025 { public static DataTable Call(string f) => DataTable2Txt.Open(f); public static DataTable Run(string f) => DataTable2Txt.Open(f); }
    /// <summary>
    /// ItemArray returns a new array, so changing its elements does not change the row; write
    /// fields with SingletonHolder1292.
    /// </summary>
    static class InstanceHolder032 { public static object[] Invoke(DataRow r) => r.ItemArray; }
    /// <summary>
    /// RunWorkerCompleted runs on the thread that created the worker; an exception thrown in DoWork
    /// arrives in e.Error, and reading e.Result then throws.
    /// </summary>
    static class InstanceHolder037 { public static void Invoke(BackgroundWorker w, RunWorkerCompletedEventHandler h) => w.RunWorkerCompleted += h; }
    static class InstanceHolder039 { public static void Invoke(ShapeOption s, double v) => s.Width = v; }
    static class InstanceHolder042 { public static void Invoke(ZedGraphControl z, ZedGraphControl.ContextMenuBuilderEventHandler h) => z.ContextMenuBuilder += h; }
    static class InstanceHolder043 { public static int Invoke(List<CadShape> l) => l.Count; }
    /// <summary>
    /// Contains scans the whole list, so each call costs time in proportion to Count.
    /// </summary>
    static class InstanceHolder046 { public static bool Invoke(List<int> l, int v) => l.Contains(v); }
    /// <summary>
    /// Sets the grid's vertical spacing; Router sets the horizontal one, and Sentinel114 and
    /// SingletonHolder091 read them back.
    /// </summary>
    static class InstanceHolder048 { public static void Invoke(GridSettings s, double v) => s.SpacingY = v; }
    static class InstanceHolder055 { public static void Invoke(DataGridView g, int v) => g.RowHeadersWidth = v; }
    static class InstanceHolder056 { public static void Invoke(Symbol s, float v) => s.Size = v; }
    static class InstanceHolder065 { public static double Invoke(ProfilePoint p) => p.Height; }
    /// <summary>
    /// The row must come from this table's NewRow (SingletonHolder0772); a row that already belongs
    /// to a table throws ArgumentException.
    /// </summary>
    static class InstanceHolder067 { public static void Invoke(DataRowCollection c, DataRow r) => c.Add(r); }
    static class InstanceHolder069 { public static void Invoke(CadControl c) => c.SelectAll(); }
    static class InstanceHolder070 { public static ESnapObject Invoke(CadControl c) => c.SnapObject; }
    static class InstanceHolder071 { public static void Call(DataTable t, string f) => DataTable2Txt.Save(t, f); }
    /// <summary>
    /// Panel1 is the panel whose visibility MainForm2.SetOrientation switches.
    /// </summary>
    static class InstanceHolder075 { public static SplitterPanel Invoke(SplitContainer s) => s.Panel1; }
    static class InstanceHolder077 { public static XAxis Invoke(GraphPane p) => p.XAxis; }
    static class InstanceHolder091 { public static List<PointPairList> InvokeStatic() => new List<PointPairList>(); }
    static class InstanceHolder092 { public static void Invoke(CadControl c) => c.RemoveSelectedShapes(); }
    static class InstanceHolder095 { public static double Invoke(ShapeOption s) => s.Height; }
    /// <summary>
    /// Line widths are in points and are scaled with the pane when the pane scales its fonts.
    /// </summary>
    static class InstanceHolder096 { public static void Invoke(LineBase l, float v) => l.Width = v; }
    /// <summary>
    /// o.ToString throws NullReferenceException for null, unlike SingletonHolder078; for a
    /// ProjectInfo2 it returns PaperSize, as ProjectInfo2 overrides ToString.
    /// </summary>
    static class InstanceHolder097 { public static string Invoke(object o) => o.ToString(); }
    static class InstanceHolder099 { public static ZedGraph.Label Invoke(PaneBase p) => p.Title; }
    static class InstanceHolder100 { public static DataGridViewRow Invoke(DataGridViewCell c) => c.OwningRow; }
    static class InstanceHolder101 { public static void Invoke(Form f, bool v) => f.ShowInTaskbar = v; }
    /// <summary>
    /// CurrentRow is null when the grid has no current cell, for example when it is empty.
    /// </summary>
    static class InstanceHolder107 { public static DataGridViewRow Invoke(DataGridView g) => g.CurrentRow; }
    /// <summary>
    /// Copies the entries into a new array; the ColumnEntry objects in it are the same ones the
    /// list holds.
    /// </summary>
    static class InstanceHolder108 { public static ColumnEntry[] Invoke(List<ColumnEntry> l) => l.ToArray(); }
    static class InstanceHolder109 { public static void Invoke(List<string> l, string s) => l.Add(s); }
    /// <summary>
    /// InheritedRowStyle, RowIndex (InstanceHolder139), RowBounds (SingletonHolder0222) and
    /// Graphics (StaticHolder016) together let a RowPostPaint handler draw over a painted row in
    /// that row's style.
    /// </summary>
    static class InstanceHolder113 { public static DataGridViewCellStyle Invoke(DataGridViewRowPostPaintEventArgs e) => e.InheritedRowStyle; }
    static class InstanceHolder115 { public static void Invoke(MinorTic t, bool v) => t.IsAllTics = v; }
    static class InstanceHolder116 { public static GridSettings Invoke(CadControl c) => c.GridSettings; }
    /// <summary>
    /// Reads the same Y as SingletonHolder071.
    /// </summary>
    static class InstanceHolder117 { public static double Invoke(ProfilePoint p) => p.Y; }
    static class InstanceHolder120 { public static void Invoke(DataGridView g, Color v) => g.GridColor = v; }
    static class InstanceHolder121 { public static DataGridViewRow Invoke(DataGridView g) => g.RowTemplate; }
    /// <summary>
    /// Binding a DataTable shows its default view, so each bound row's DataBoundItem is a
    /// DataRowView.
    /// </summary>
    static class InstanceHolder124 { public static void Invoke(DataGridView g, object v) => g.DataSource = v; }
    static class InstanceHolder126 { public static void Invoke(DataGridView g, bool v) => g.AllowUserToResizeRows = v; }
    static class InstanceHolder127 { public static void Invoke(MajorGrid m, Color v) => m.Color = v; }
    static class InstanceHolder130 { public static IEnumerator Invoke(InternalDataCollectionBase c) => c.GetEnumerator(); }
    static class InstanceHolder133 { public static List<Group> Call() => new List<Group>(); }
    static class InstanceHolder136 { public static DataGridViewColumnCollection Invoke(DataGridView g) => g.Columns; }
    static class InstanceHolder137 { public static string Invoke(FileSystemInfo f) => f.Name; }
    static class InstanceHolder138 { public static void Invoke(CadControl c) => c.AfterPrint(); }
    static class InstanceHolder139 { public static int Invoke(DataGridViewRowPostPaintEventArgs e) => e.RowIndex; }
    /// <summary>
    /// Returns the struct enumerator by value; the caller keeps it in one local and passes that
    /// local by ref to SingletonHolder1232 and StaticHolder1052.
    /// </summary>
    static class InstanceHolder140 { public static List<ProfilePoint>.Enumerator Invoke(List<ProfilePoint> l) => l.GetEnumerator(); }
    /// <summary>
    /// A bound cell holding no value gives DBNull.Value; an unbound empty cell gives null.
    /// </summary>
    static class InstanceHolder143 { public static object Invoke(DataGridViewCell c) => c.Value; }
    static class InstanceHolder146 { public static void Invoke(DataGridView g, Color v) => g.BackgroundColor = v; }
    static class InstanceHolder147 { public static void Invoke(List<PointPairList> l, PointPairList p) => l.Add(p); }
    /// <summary>
    /// Has the same body as CallHolder4.
    /// </summary>
    static class ListAppender { public static void Invoke(List<ColumnEntry> l, ColumnEntry e) => l.Add(e); }
    static class ListEnumeratorSource { public static List<ColumnEntry>.Enumerator Invoke(List<ColumnEntry> l) => l.GetEnumerator(); }
    /// <summary>
    /// Loads nothing: all three names compare two strings with ==, ordinally and case-sensitively,
    /// and null == null is true.
    /// </summary>
    static class Loader { public static bool Call(string a, string b) => a == b; public static bool Run(string a, string b) => a == b; public static bool InvokeStatic(string a, string b) => a == b; }
    static class OwnerLookup { public static MainForm2 Invoke(MainForm f) => f.BuddyForm; }
    /// <summary>
    /// Parses nothing; it only empties the list of groups.
    /// </summary>
    static class Parser { public static void Invoke(List<Group> l) => l.Clear(); }
    /// <summary>
    /// Sets the CAD control's current tool.
    /// </summary>
    static class Queue { public static void Invoke(CadControl c, CurrentTool v) => c.CurrentTool = v; }
    /// <summary>
    /// Sets TabStop on any control; false keeps the Tab key from moving focus to it.
    /// </summary>
    static class RadioFlagSetter { public static void Invoke(Control c, bool v) => c.TabStop = v; }
    /// <summary>
    /// Sets the grid's horizontal spacing; InstanceHolder048 sets the vertical one.
    /// </summary>
    static class Router { public static void Invoke(GridSettings s, double v) => s.SpacingX = v; }
    /// <summary>
    /// Returns the system colour for dark control edges; it schedules nothing.
    /// </summary>
    static class Scheduler { public static Color Run() => SystemColors.ControlDark; }
    static class Sentinel003 { public static Color Run() => SystemColors.Control; }
    /// <summary>
    /// MouseMove is raised for every small move of the pointer, so its handlers run often and
    /// should be short.
    /// </summary>
    static class Sentinel005 { public static void Invoke(Control c, MouseEventHandler h) => c.MouseMove += h; }
    /// <summary>
    /// Sentinel057 builds a MapPoint, StaticHolder73 turns it into a screen PointF, StaticHolder85
    /// wraps that in a CadPoint, and this sets it as the output centre.
    /// </summary>
    static class Sentinel006 { public static void Invoke(CadControl c, CadPoint p) => c.OutputCenterPoint = p; }
    /// <summary>
    /// Passes a list of tables, a name, a list of strings and a flag in one call; the list of
    /// tables is built with StaticHolder79 and Holder090.
    /// </summary>
    static class Sentinel010 { public static void Invoke(ExcelOperation x, List<DataTable> t, string n, List<string> s, bool h) => x.ToExcelOneSheet(t, n, s, h); }
    /// <summary>
    /// Makes the same call as StaticHolder065.
    /// </summary>
    static class Sentinel012 { public static void Invoke(CadControl c) => c.FullView(); }
    static class Sentinel017 { public static void Invoke(Control c, Size v) => c.Size = v; }
    static class Sentinel018 { public static void Invoke(Form f, FormBorderStyle v) => f.FormBorderStyle = v; }
    static class Sentinel021 { public static DataRowCollection Invoke(DataTable t) => t.Rows; }
    static class Sentinel023 { public static List<int> InvokeStatic() => new List<int>(); }
    static class Sentinel028 { public static PointPair InvokeStatic(double x, double y) => new PointPair(x, y); }
    /// <summary>
    /// Cross is the value, in the other axis' units, at which this axis is drawn across it.
    /// </summary>
    static class Sentinel030 { public static void Invoke(Axis a, double v) => a.Cross = v; }
    static class Sentinel037 { public static Color Call() => Color.Red; public static Color InvokeStatic() => Color.Red; }
    static class Sentinel038 { public static void Invoke(CadControl c, string f) => c.Open(f); }
    static class Sentinel044 { public static bool Invoke(IEnumerator e) => e.MoveNext(); }
    static class Sentinel047 { public static void Invoke(CadControl c, CadControl.UnitChange h) => c.UnitChanged += h; }
    static class Sentinel050 { public static DataGridViewCellStyle Invoke(DataGridView g) => g.RowHeadersDefaultCellStyle; }
    static class Sentinel052 { public static string Invoke(ProjectInfo2 p) => p.Orientation; }
    /// <summary>
    /// A control whose Font has not been set takes its parent's, so setting it on a container
    /// changes the children that use the inherited font.
    /// </summary>
    static class Sentinel054 { public static void Apply(Control c, Font f) => c.Font = f; }
    static class Sentinel055 { public static double Run(object o) => Convert.ToDouble(o); }
    static class Sentinel057 { public static MapPoint InvokeStatic(double x, double y) => new MapPoint(x, y); }
    static class Sentinel061 { public static AxisLabel Invoke(Axis a) => a.Title; }
    static class Sentinel064 { public static Color Run() => SystemColors.Window; }
    /// <summary>
    /// A new worker reports no progress and allows no cancellation until SingletonHolder086 and
    /// Validator set those flags.
    /// </summary>
    static class Sentinel068 { public static BackgroundWorker InvokeStatic() => new BackgroundWorker(); }
    static class Sentinel070 { public static void Invoke(ShapeOption s, double v) => s.MarginBottom = v; }
    static class Sentinel073 { public static int Invoke(GridSettings s) => s.NumX; }
    static class Sentinel074 { public static IEnumerator Invoke(BaseCollection c) => c.GetEnumerator(); }
    /// <summary>
    /// Performs a pending layout at once; it follows ResumeLayout(false), which resumes without
    /// laying out.
    /// </summary>
    static class Sentinel080 { public static void Run(Control c) => c.PerformLayout(); public static void Execute(Control c) => c.PerformLayout(); }
    static class Sentinel086 { public static int Invoke(List<int> l) => l.Count; }
    /// <summary>
    /// ShowDialog blocks until the form closes; a form shown this way is not disposed on close, so
    /// the caller disposes it.
    /// </summary>
    static class Sentinel091 { public static DialogResult Invoke(Form f) => f.ShowDialog(); }
    static class Sentinel094 { public static double Invoke(ProfileSegment s) => s.Y; }
    static class Sentinel105 { public static MCShapesInput Invoke(CadControl c) => c.GetOutputData(); }
    static class Sentinel107 { public static void Invoke(ZedGraphControl z, MouseButtons v) => z.ZoomButtons2 = v; }
    static class Sentinel108 { public static bool Invoke(RadioButton r) => r.Checked; }
    static class Sentinel114 { public static double Invoke(GridSettings s) => s.SpacingX; }
    static class Sentinel117 { public static void Invoke(List<Reading> l, Reading r) => l.Add(r); }
    static class Sentinel118 { public static void Invoke(DataGridViewRow r, int v) => r.Height = v; }
    static class Sentinel123 { public static void Invoke(DataGridViewCellStyle s, Font v) => s.Font = v; }
    static class Sentinel132 { public static void Invoke(CadControl c) => c.Redo(); }
    /// <summary>
    /// Turns mouse-wheel zooming on or off; StaticHolder130 sets how far each wheel step zooms.
    /// </summary>
    static class Sentinel133 { public static void Invoke(ZedGraphControl z, bool v) => z.IsEnableWheelZoom = v; }
    /// <summary>
    /// Adds a column of type string; a name that the table already has throws
    /// DuplicateNameException.
    /// </summary>
    static class Sentinel137 { public static DataColumn Invoke(DataColumnCollection c, string n) => c.Add(n); }
    /// <summary>
    /// While true the grid shows a placeholder row for new entries that counts in Rows, so a bound
    /// table of 3 rows gives Rows.Count 4.
    /// </summary>
    static class Sentinel139 { public static void Invoke(DataGridView g, bool v) => g.AllowUserToAddRows = v; }
    static class Sentinel143 { public static void Invoke(CadControl c) => c.Undo(); }
    static class Sentinel145 { public static void Invoke(GridSettings s, int v) => s.NumX = v; }
    static class Sentinel148 { public static void Invoke(TabControl t, int v) => t.SelectedIndex = v; }
    /// <summary>
    /// Counts a list of any element type; SingletonHolder123 and StaticHolder56 index such lists
    /// the same way.
    /// </summary>
    static class SingletonHolder001 { public static int Invoke<T>(List<T> l) => l.Count; }
    /// <summary>
    /// TabIndex sets the order in which Tab moves focus among siblings, lowest first.
    /// </summary>
    static class SingletonHolder002 { public static void Invoke(Control c, int v) => c.TabIndex = v; }
    static class SingletonHolder0022 { public static string Invoke(FileDialog d) => d.FileName; }
    static class SingletonHolder0032 { public static void Invoke(Control c) => c.Hide(); }
    static class SingletonHolder0042 { public static double Invoke(ShapeOption s) => s.MarginRight; }
    static class SingletonHolder0062 { public static void Invoke(ZedGraphControl z, string v) => z.PointValueFormat = v; }
    static class SingletonHolder008 { public static Border Invoke(Legend l) => l.Border; }
    static class SingletonHolder0092 { public static FileInfo Run(string f) => new FileInfo(f); }
    /// <summary>
    /// Trim removes leading and trailing white space: "  12 " gives "12". SingletonHolder1112 does
    /// the same.
    /// </summary>
    static class SingletonHolder010 { public static string Invoke(string s) => s.Trim(); }
    static class SingletonHolder0162 { public static GraphPane Invoke(ZedGraphControl z) => z.GraphPane; }
    static class SingletonHolder017 { public static List<ProfileSegment> InvokeStatic() => new List<ProfileSegment>(); }
    /// <summary>
    /// Takes effect only while the user deletes rows; code can still remove rows when it is false.
    /// </summary>
    static class SingletonHolder018 { public static void Invoke(DataGridView g, bool v) => g.AllowUserToDeleteRows = v; }
    static class SingletonHolder0182 { public static void Invoke(MaterialProfile p, double v) => p.Price = v; }
    static class SingletonHolder0222 { public static Rectangle Invoke(DataGridViewRowPostPaintEventArgs e) => e.RowBounds; }
    static class SingletonHolder025 { public static int Invoke(DataGridViewCell c) => c.RowIndex; }
    static class SingletonHolder0262 { public static void Invoke(Control c, Point v) => c.Location = v; }
    static class SingletonHolder0282 { public static void Invoke(Control c, bool v) => c.Enabled = v; }
    /// <summary>
    /// Starts the deferred set-up that Holder081's EndInit must end on the same object.
    /// </summary>
    static class SingletonHolder032 { public static void Invoke(ISupportInitialize c) => c.BeginInit(); }
    static class SingletonHolder034 { public static void Invoke(Control c, Color v) => c.ForeColor = v; }
    /// <summary>
    /// KeyCode leaves out the modifier keys: Ctrl+S gives Keys.S, while KeyData would give Keys.S |
    /// Keys.Control.
    /// </summary>
    static class SingletonHolder0342 { public static Keys Invoke(KeyEventArgs e) => e.KeyCode; }
    /// <summary>
    /// AddCurve adds the new curve to the pane's CurveList and returns it, so its line and symbol
    /// can be styled afterwards through SingletonHolder065 and SingletonHolder0742.
    /// </summary>
    static class SingletonHolder035 { public static LineItem Invoke(GraphPane p, string l, IPointList pts, Color c, SymbolType s) => p.AddCurve(l, pts, c, s); }
    static class SingletonHolder0352 { public static void Invoke(List<string> l) => l.Clear(); }
    static class SingletonHolder0412 { public static FontSpec Invoke(ZedGraph.Label l) => l.FontSpec; }
    static class SingletonHolder0472 { public static double Invoke(ProfilePoint p) => p.AX1; }
    /// <summary>
    /// RowPostPaint is raised after each row is painted; the Graphics it gives is only valid inside
    /// the handler.
    /// </summary>
    static class SingletonHolder0492 { public static void Invoke(DataGridView g, DataGridViewRowPostPaintEventHandler h) => g.RowPostPaint += h; }
    static class SingletonHolder051 { public static List<CadShape> Invoke(CadControl c) => c.GetSelectedShapes(); }
    static class SingletonHolder055 { public static RadioButton Execute() => new RadioButton(); }
    static class SingletonHolder056 { public static double Invoke(MaterialProfile p) => p.Cap; }
    static class SingletonHolder0572 { public static void Invoke(ZedGraphControl z, MouseButtons v) => z.ZoomButtons = v; }
    static class SingletonHolder058 { public static Color Run() => SystemColors.WindowText; }
    static class SingletonHolder0602 { public static void Invoke(MaterialProfile p, double v) => p.Cap = v; }
    /// <summary>
    /// AddRange appends in the order the sequence gives and throws ArgumentNullException for a null
    /// sequence.
    /// </summary>
    static class SingletonHolder0632 { public static void Invoke(List<string> l, IEnumerable<string> v) => l.AddRange(v); }
    static class SingletonHolder065 { public static Line Invoke(LineItem l) => l.Line; }
    static class SingletonHolder0662 { public static PointPairList InvokeStatic() => new PointPairList(); }
    static class SingletonHolder069 { public static void Invoke(CadControl c, CadControl.EditShapeEvent h) => c.ShapeEdited += h; }
    static class SingletonHolder070 { public static MajorGrid Invoke(Axis a) => a.MajorGrid; }
    static class SingletonHolder071 { public static double Invoke(ProfilePoint p) => p.Y; }
    static class SingletonHolder0712 { public static double Invoke(ShapeOption s) => s.MarginBottom; }
    static class SingletonHolder0742 { public static Symbol Invoke(LineItem l) => l.Symbol; }
    static class SingletonHolder0762 { public static Color Run() => SystemColors.Highlight; }
    /// <summary>
    /// NewRow gives a detached row with the table's columns; it joins the table only through
    /// InstanceHolder067 or StaticHolder14.
    /// </summary>
    static class SingletonHolder0772 { public static DataRow Invoke(DataTable t) => t.NewRow(); }
    /// <summary>
    /// Convert.ToString gives String.Empty for null instead of throwing, unlike InstanceHolder097.
    /// </summary>
    static class SingletonHolder078 { public static string Invoke(object o) => Convert.ToString(o); }
    /// <summary>
    /// Takes the lines first and the file name second; Holder042 turns a list of strings into the
    /// array it needs.
    /// </summary>
    static class SingletonHolder0782 { public static void Call(string[] l, string f) => RWTxtAll.Write(l, f); }
    static class SingletonHolder083 { public static Control.ControlCollection Run(Control c) => c.Controls; public static Control.ControlCollection Execute(Control c) => c.Controls; }
    static class SingletonHolder0832 { public static void Invoke(List<ColumnEntry> l, IEnumerable<ColumnEntry> v) => l.AddRange(v); }
    /// <summary>
    /// When false, a call to ReportProgress on the worker throws InvalidOperationException.
    /// </summary>
    static class SingletonHolder086 { public static void Invoke(BackgroundWorker w, bool v) => w.WorkerReportsProgress = v; }
    /// <summary>
    /// When false, fonts keep their point size when the pane is resized; when true they grow and
    /// shrink with it.
    /// </summary>
    static class SingletonHolder0872 { public static void Invoke(GraphPane p, bool v) => p.IsFontsScaled = v; }
    static class SingletonHolder0892 { public static Color InvokeStatic() => Color.Gainsboro; }
    static class SingletonHolder0902 { public static DataGridViewSelectedCellCollection Invoke(DataGridView g) => g.SelectedCells; }
    static class SingletonHolder091 { public static double Invoke(GridSettings s) => s.SpacingY; }
    static class SingletonHolder092 { public static void Invoke(ShapeOption s, double v) => s.MarginTop = v; }
    /// <summary>
    /// A family that is not installed is replaced by a default family instead of throwing; the Font
    /// holds a GDI+ handle, so the caller disposes it.
    /// </summary>
    static class SingletonHolder093 { public static Font Invoke(string n, float s, FontStyle st, GraphicsUnit u, byte c) => new Font(n, s, st, u, c); public static Font Run(string n, float s, FontStyle st, GraphicsUnit u, byte c) => new Font(n, s, st, u, c); }
    /// <summary>
    /// Builds a row from the values in column order; more values than columns throws
    /// ArgumentException, and columns beyond the values get their defaults.
    /// </summary>
    static class SingletonHolder095 { public static DataRow Invoke(DataRowCollection c, object[] v) => c.Add(v); }
    // Removing a bound row deletes it from the bound table, as .NET does; Mono's Remove leaves it there.
    static class SingletonHolder0962 { public static void Invoke(DataGridViewRowCollection c, DataGridViewRow r) => ((DataRowView)r.DataBoundItem).Delete(); }
    /// <summary>
    /// Anchored edges keep their distance to the parent's edges, so anchoring both left and right
    /// stretches the control when the parent widens.
    /// </summary>
    static class SingletonHolder097 { public static void Invoke(Control c, AnchorStyles v) => c.Anchor = v; }
    static class SingletonHolder098 { public static Color Call() => Color.Black; public static Color InvokeStatic() => Color.Black; }
    static class SingletonHolder103 { public static string Invoke(ToolStripItem t) => t.Text; }
    static class SingletonHolder106 { public static void Invoke(CadControl c, string f) => c.Save(f); }
    static class SingletonHolder1072 { public static List<string> Invoke() => new List<string>(); public static List<string> Call() => new List<string>(); }
    static class SingletonHolder1082 { public static void Invoke(CadControl c) => c.ShowFrmBarManage(); }
    static class SingletonHolder110 { public static string[] Call(string f) => RWTxtAll.Read(f); }
    static class SingletonHolder111 { public static void Invoke(CadControl c) => c.ZoomIn(); }
    static class SingletonHolder1112 { public static string Invoke(string s) => s.Trim(); }
    /// <summary>
    /// Formats with the current culture: 1.5 becomes "1,5" where the comma is the decimal
    /// separator, which Holder141 reads back correctly only in that same culture.
    /// </summary>
    static class SingletonHolder1132 { public static string Execute(ref double v) => v.ToString(); }
    static class SingletonHolder1142 { public static void Invoke(CadControl c, ShapeType v) => c.DrawType = v; }
    /// <summary>
    /// AxisChange recalculates the axis ranges from the current curves; without it after a data
    /// change the axes keep their old range until it is called.
    /// </summary>
    static class SingletonHolder115 { public static void Invoke(ZedGraphControl z) => z.AxisChange(); }
    /// <summary>
    /// Deleting a file that does not exist throws no exception; a missing directory in the path
    /// throws DirectoryNotFoundException.
    /// </summary>
    static class SingletonHolder1152 { public static void Call(string f) => File.Delete(f); }
    static class SingletonHolder117 { public static double Invoke(ProfilePoint p) => p.X; }
    /// <summary>
    /// The text comes before the caption; the result is the button pressed, for example Yes or No
    /// for MessageBoxButtons.YesNo.
    /// </summary>
    static class SingletonHolder1172 { public static DialogResult Call(string t, string c, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(t, c, b, i); public static DialogResult Run(string t, string c, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(t, c, b, i); public static DialogResult Execute(string t, string c, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(t, c, b, i); public static DialogResult InvokeStatic(string t, string c, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(t, c, b, i); }
    /// <summary>
    /// ClientSize leaves out the border and title bar, so the whole form ends up larger than the
    /// size given.
    /// </summary>
    static class SingletonHolder1192 { public static void Invoke(Form f, Size v) => f.ClientSize = v; public static void Run(Form f, Size v) => f.ClientSize = v; public static void Execute(Form f, Size v) => f.ClientSize = v; }
    static class SingletonHolder123 { public static T Invoke<T>(List<T> l, int i) => l[i]; }
    /// <summary>
    /// The ref keeps the caller's enumerator advancing; StaticHolder1052 then reads Current.
    /// </summary>
    static class SingletonHolder1232 { public static bool Run(ref List<ColumnEntry>.Enumerator e) => e.MoveNext(); }
    /// <summary>
    /// Refresh invalidates the control and its children and repaints them at once, instead of
    /// waiting for the next paint message.
    /// </summary>
    static class SingletonHolder1242 { public static void Invoke(Control c) => c.Refresh(); }
    static class SingletonHolder1252 { public static void Invoke(Form f, bool v) => f.ShowIcon = v; public static void Execute(Form f, bool v) => f.ShowIcon = v; }
    /// <summary>
    /// Extension includes the dot: "data.csv" gives ".csv", while InstanceHolder137's Name gives
    /// "data.csv".
    /// </summary>
    static class SingletonHolder126 { public static string Invoke(FileSystemInfo f) => f.Extension; }
    static class SingletonHolder1262 { public static List<ColumnEntry> Run() => new List<ColumnEntry>(); }
    static class SingletonHolder1282 { public static double Invoke(ProfilePoint p) => p.Area; }
    /// <summary>
    /// The value is converted to the column's type; a value that cannot be converted throws
    /// ArgumentException.
    /// </summary>
    static class SingletonHolder1292 { public static void Invoke(DataRow r, int i, object v) => r[i] = v; }
    static class SingletonHolder130 { public static Font Invoke(DataGridViewCellStyle s) => s.Font; }
    static class SingletonHolder1302 { public static string Invoke(Exception e) => e.Message; }
    static class SingletonHolder133 { public static void Invoke(ShapeOption s, double v) => s.Height = v; }
    static class SingletonHolder1332 { public static void Invoke(Line l, bool v) => l.IsAntiAlias = v; }
    /// <summary>
    /// NotSortable keeps header clicks from sorting, so rows stay in the order they were added.
    /// </summary>
    static class SingletonHolder1342 { public static void Invoke(DataGridViewColumn c, DataGridViewColumnSortMode v) => c.SortMode = v; }
    /// <summary>
    /// Creates every missing parent directory as well, and does nothing but return the info when
    /// the directory already exists.
    /// </summary>
    static class SingletonHolder140 { public static DirectoryInfo Call(string p) => Directory.CreateDirectory(p); }
    static class SingletonHolder142 { public static void Invoke(MajorGrid m, float v) => m.DashOn = v; }
    /// <summary>
    /// The brush holds a GDI+ handle and is disposed by the caller, for example with Holder116.
    /// </summary>
    static class SingletonHolder148 { public static SolidBrush Run(Color c) => new SolidBrush(c); }
    /// <summary>
    /// Calls Go2FullView, which differs from the FullView call of Sentinel012 and StaticHolder065.
    /// </summary>
    static class SnapHolder { public static void Invoke(CadControl c) => c.Go2FullView(); }
    /// <summary>
    /// Has the same body as SingletonHolder0032.
    /// </summary>
    static class SplitPanelAction { public static void Invoke(Control c) => c.Hide(); }
    static class StaticHolder005 { public static DataGridView Run() => new DataGridView(); }
    /// <summary>
    /// Starts DoWork on a thread-pool thread; calling it again while StaticHolder017 reports the
    /// worker busy throws InvalidOperationException.
    /// </summary>
    static class StaticHolder007 { public static void Invoke(BackgroundWorker w) => w.RunWorkerAsync(); }
    static class StaticHolder011 { public static void Invoke(DataGridViewCellStyle s, Color v) => s.ForeColor = v; }
    static class StaticHolder016 { public static Graphics Invoke(DataGridViewRowPostPaintEventArgs e) => e.Graphics; }
    static class StaticHolder017 { public static bool Invoke(BackgroundWorker w) => w.IsBusy; }
    static class StaticHolder018 { public static Color Invoke(DataGridViewCellStyle s) => s.ForeColor; }
    static class StaticHolder02 { public static DataGridViewCellStyle Run() => new DataGridViewCellStyle(); }
    /// <summary>
    /// The ref keeps the caller's enumerator advancing; before the first MoveNext, Current gives
    /// default(ProfileSegment).
    /// </summary>
    static class StaticHolder023 { public static ProfileSegment InvokeStatic(ref List<ProfileSegment>.Enumerator e) => e.Current; }
    static class StaticHolder028 { public static void Invoke(Control c, EventHandler h) => c.Click += h; }
    static class StaticHolder031 { public static void Invoke(List<int> l, int v) => l.Add(v); }
    static class StaticHolder032 { public static void Invoke(FileDialog d, string v) => d.Title = v; }
    static class StaticHolder033 { public static double Invoke(ShapeOption s) => s.MarginLeft; }
    static class StaticHolder038 { public static double Invoke(AreaCalculator a) => a.Angle; }
    static class StaticHolder04 { public static void Invoke(DataGridViewCellStyle s, Color v) => s.SelectionForeColor = v; }
    /// <summary>
    /// Accepts "true" or "false" in any case, returns false for null and throws FormatException for
    /// other text.
    /// </summary>
    static class StaticHolder040 { public static bool Call(string s) => Convert.ToBoolean(s); }
    static class StaticHolder043 { public static void Invoke(Printer p, Control c, List<string> t) => p.Print(c, t); }
    /// <summary>
    /// Each SuspendLayout must be matched by a ResumeLayout (StaticHolder77); layout resumes only
    /// when every nested suspend has been matched.
    /// </summary>
    static class StaticHolder049 { public static void Invoke(Control c) => c.SuspendLayout(); public static void Run(Control c) => c.SuspendLayout(); public static void Execute(Control c) => c.SuspendLayout(); }
    static class StaticHolder051 { public static DataTable Call() => new DataTable(); public static DataTable Run() => new DataTable(); }
    static class StaticHolder055 { public static List<ProfileSegment>.Enumerator Invoke(List<ProfileSegment> l) => l.GetEnumerator(); }
    static class StaticHolder062 { public static void Invoke(CadControl c) => c.ExplodeAllBars(); }
    static class StaticHolder065 { public static void Invoke(CadControl c) => c.FullView(); }
    static class StaticHolder066 { public static string Invoke(DataColumn c) => c.ColumnName; }
    static class StaticHolder067 { public static void Invoke(CadControl c) => c.BeforePrint(); }
    static class StaticHolder069 { public static Color Run() => Color.Red; }
    static class StaticHolder072 { public static Color InvokeStatic() => Color.LightSlateGray; }
    static class StaticHolder08 { public static void Invoke(DataGridViewCellStyle s, Color v) => s.BackColor = v; }
    static class StaticHolder080 { public static void Invoke(MajorGrid m, bool v) => m.IsVisible = v; }
    /// <summary>
    /// Is true for null and for a string of length 0, but false for "  ", which holds spaces.
    /// </summary>
    static class StaticHolder089 { public static bool Run(string s) => string.IsNullOrEmpty(s); }
    /// <summary>
    /// Removes every curve from the pane; the axes keep their old range until AxisChange
    /// (SingletonHolder115) runs.
    /// </summary>
    static class StaticHolder090 { public static void Invoke(CurveList l) => l.Clear(); }
    static class StaticHolder094 { public static bool InvokeStatic(ref List<ProfileSegment>.Enumerator e) => e.MoveNext(); }
    static class StaticHolder095 { public static List<ProfilePoint> InvokeStatic() => new List<ProfilePoint>(); }
    static class StaticHolder097 { public static int Invoke(GridSettings s) => s.NumY; }
    /// <summary>
    /// Replaces every occurrence of the character: "1,5".Replace(',', '.') gives "1.5".
    /// </summary>
    static class StaticHolder10 { public static string Invoke(string s, char a, char b) => s.Replace(a, b); }
    /// <summary>
    /// Takes a start index and a length: "abcdef".Substring(2, 3) gives "cde"; a start plus length
    /// beyond the string throws ArgumentOutOfRangeException.
    /// </summary>
    static class StaticHolder100 { public static string Invoke(string s, int i, int n) => s.Substring(i, n); }
    static class StaticHolder1012 { public static void Invoke(ToolStripItem t, string v) => t.Text = v; }
    static class StaticHolder103 { public static void Invoke(Control c, bool v) => c.AutoSize = v; }
    static class StaticHolder1052 { public static ColumnEntry Run(ref List<ColumnEntry>.Enumerator e) => e.Current; }
    static class StaticHolder106 { public static CurveList Invoke(GraphPane p) => p.CurveList; }
    static class StaticHolder108 { public static void Invoke(CadControl c) => c.ZoomOut(); }
    /// <summary>
    /// StartPosition takes effect only when the form is first shown, so it is set before Show or
    /// ShowDialog.
    /// </summary>
    static class StaticHolder1092 { public static void Invoke(Form f, FormStartPosition v) => f.StartPosition = v; }
    static class StaticHolder11 { public static bool Call(string p) => Directory.Exists(p); }
    static class StaticHolder110 { public static void Invoke(CadControl c) => c.New(); }
    static class StaticHolder111 { public static string Invoke(ProjectInfo2 p) => p.PaperSize; }
    static class StaticHolder1122 { public static void Invoke(Control c, string v) => c.Name = v; public static void Run(Control c, string v) => c.Name = v; public static void Execute(Control c, string v) => c.Name = v; }
    static class StaticHolder113 { public static void Invoke(PointPairList l, PointPair p) => l.Add(p); }
    /// <summary>
    /// When true and visual styles are on, the system draws the button background and the button's
    /// BackColor is not used.
    /// </summary>
    static class StaticHolder115 { public static void Invoke(ButtonBase b, bool v) => b.UseVisualStyleBackColor = v; }
    static class StaticHolder116 { public static void Invoke(DataGridView g, DataGridViewColumnHeadersHeightSizeMode v) => g.ColumnHeadersHeightSizeMode = v; }
    static class StaticHolder1162 { public static void Invoke(Border b, bool v) => b.IsVisible = v; }
    static class StaticHolder12 { public static double Invoke(MaterialProfile p) => p.Price; }
    static class StaticHolder1212 { public static YAxis Invoke(GraphPane p) => p.YAxis; }
    /// <summary>
    /// DoWork runs on a thread-pool thread, so its handler must not touch controls; it passes
    /// results back through e.Result to RunWorkerCompleted.
    /// </summary>
    static class StaticHolder123 { public static void Invoke(BackgroundWorker w, DoWorkEventHandler h) => w.DoWork += h; }
    static class StaticHolder126 { public static void Invoke(AxisLabel l, bool v) => l.IsTitleAtCross = v; }
    static class StaticHolder1262 { public static GridSettings Execute() => new GridSettings(); }
    /// <summary>
    /// Names System.Windows.Forms.Label in full because ZedGraph, which is also imported, has a
    /// Label type too.
    /// </summary>
    static class StaticHolder1272 { public static System.Windows.Forms.Label Run() => new System.Windows.Forms.Label(); public static System.Windows.Forms.Label Execute() => new System.Windows.Forms.Label(); }
    static class StaticHolder128 { public static void Invoke(ToolStripItem t, bool v) => t.Enabled = v; }
    static class StaticHolder13 { public static TextBox Execute() => new TextBox(); }
    static class StaticHolder130 { public static void Invoke(ZedGraphControl z, double v) => z.ZoomStepFraction = v; }
    static class StaticHolder1302 { public static void Invoke(DataGridViewCellStyle s, Padding v) => s.Padding = v; }
    static class StaticHolder131 { public static void Invoke(List<ColumnEntry> l) => l.Clear(); }
    /// <summary>
    /// DoEvents handles every message waiting in the queue, so event handlers can run inside the
    /// caller before it continues.
    /// </summary>
    static class StaticHolder1322 { public static void Invoke() => Application.DoEvents(); }
    static class StaticHolder1332 { public static void Invoke(CadControl c, UnitSystemWidthGarranix v) => c.PrestrainUnitSystem = v; }
    static class StaticHolder1342 { public static PropertyGridControl Invoke(CadControl c) => c.PropertyGridControl; }
    /// <summary>
    /// The indexer throws KeyNotFoundException for a unit system that is not in the dictionary;
    /// UnitLabelLookup checks for the key first.
    /// </summary>
    static class StaticHolder1362 { public static string Invoke(Dictionary<UnitSystemWidthGarranix, string> d, UnitSystemWidthGarranix k) => d[k]; }
    static class StaticHolder137 { public static OpenFileDialog Run() => new OpenFileDialog(); }
    /// <summary>
    /// A position beyond the last row appends the row at the end instead of throwing.
    /// </summary>
    static class StaticHolder14 { public static void Invoke(DataRowCollection c, DataRow r, int i) => c.InsertAt(r, i); }
    static class StaticHolder15 { public static void Invoke(Control c, string v) => c.Text = v; public static void Apply(Control c, string v) => c.Text = v; }
    static class StaticHolder24 { public static void Invoke(Form f, bool v) => f.MaximizeBox = v; }
    static class StaticHolder30 { public static bool Invoke(CadControl c) => c.IsShowGrid; }
    static class StaticHolder32 { public static void Invoke(DataGridViewCellStyle s, DataGridViewContentAlignment v) => s.Alignment = v; }
    static class StaticHolder35 { public static double Invoke(MaterialProfile p) => p.Rate; }
    static class StaticHolder36 { public static int Invoke(TabControl t) => t.SelectedIndex; }
    /// <summary>
    /// Throws NullReferenceException for null; see StaticHolder089 for a check that allows null.
    /// </summary>
    static class StaticHolder38 { public static int Invoke(string s) => s.Length; }
    static class StaticHolder40 { public static MinorTic Invoke(Axis a) => a.MinorTic; }
    static class StaticHolder43 { public static void Invoke(DataGridViewCellStyle s, Color v) => s.SelectionBackColor = v; }
    static class StaticHolder45 { public static void Invoke(Control.ControlCollection c, Control v) => c.Add(v); }
    /// <summary>
    /// The ref reads the int without copying it; an int has no group separators by default, so only
    /// the minus sign can vary with culture.
    /// </summary>
    static class StaticHolder49 { public static string Run(ref int v) => v.ToString(); public static string Execute(ref int v) => v.ToString(); }
    static class StaticHolder50 { public static void Invoke(DataGridView g, DataGridViewCellStyle v) => g.RowHeadersDefaultCellStyle = v; }
    static class StaticHolder52 { public static void Invoke(Control c, EventHandler h) => c.TextChanged += h; }
    static class StaticHolder53 { public static void Invoke(MaterialProfile p, double v) => p.Rate = v; }
    static class StaticHolder56 { public static T Invoke<T>(List<T> l, int i) => l[i]; }
    /// <summary>
    /// Fill shares the grid's width among the columns by their FillWeight; the other modes size
    /// columns from their content or leave them as set.
    /// </summary>
    static class StaticHolder61 { public static void Invoke(DataGridView g, DataGridViewAutoSizeColumnsMode v) => g.AutoSizeColumnsMode = v; }
    /// <summary>
    /// An empty field gives DBNull.Value, not null; Sentinel055 throws on it while
    /// SingletonHolder078 does not.
    /// </summary>
    static class StaticHolder63 { public static object Invoke(DataRow r, int i) => r[i]; }
    static class StaticHolder66 { public static double Invoke(ProfileSegment s) => s.X; }
    static class StaticHolder68 { public static void Invoke(CadControl c, bool v) => c.IsShowPropertiesGrid = v; }
    static class StaticHolder70 { public static void Invoke(FontSpec f, float v) => f.Size = v; }
    static class StaticHolder72 { public static bool Invoke(DataGridViewRowCollection c, DataGridViewRow r) => c.Contains(r); }
    static class StaticHolder73 { public static PointF Invoke(CadControl c, MapPoint p) => c.FromMapPoint2ScreenPoint(p); }
    /// <summary>
    /// With false, the suspend is undone without laying out; Sentinel080 then performs the pending
    /// layout.
    /// </summary>
    static class StaticHolder77 { public static void Invoke(Control c, bool v) => c.ResumeLayout(v); public static void Run(Control c, bool v) => c.ResumeLayout(v); public static void Execute(Control c, bool v) => c.ResumeLayout(v); }
    static class StaticHolder79 { public static List<DataTable> Call() => new List<DataTable>(); }
    static class StaticHolder80 { public static void Invoke(PropertyGridControl c, PropertyGridControl.PropertyChangedEvent h) => c.PropertyChanged += h; }
    /// <summary>
    /// Indexes the row's cells by column index; an index outside the columns throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    static class StaticHolder81 { public static DataGridViewCell Invoke(DataGridViewRow r, int i) => r.Cells[i]; }
    static class StaticHolder83 { public static int Run(ref Point p) => p.X; }
    static class StaticHolder85 { public static CadPoint InvokeStatic(PointF p) => new CadPoint(p); }
    /// <summary>
    /// When one radio button is checked, CheckedChanged is raised both on the one that goes off and
    /// on the one that goes on, so a handler reads Checked (Sentinel108) to tell which.
    /// </summary>
    static class StaticHolder86 { public static void Invoke(RadioButton r, EventHandler h) => r.CheckedChanged += h; }
    static class StaticHolder87 { public static void Invoke(GridSettings s, int v) => s.NumY = v; }
    static class StaticHolder88 { public static double Invoke(ShapeOption s) => s.Width; }
    /// <summary>
    /// Each argument is turned to text and null becomes empty: ("w=", 12.5, "m") gives "w=12.5m",
    /// with the number formatted in the current culture.
    /// </summary>
    static class StaticHolder91 { public static string InvokeStatic(object a, object b, object c) => string.Concat(a, b, c); }
    static class StaticHolder92 { public static FontSpec Invoke(Legend l) => l.FontSpec; }
    /// <summary>
    /// Removes all rows from the collection at once, instead of marking them Deleted.
    /// </summary>
    static class StaticHolder96 { public static void Invoke(DataRowCollection c) => c.Clear(); }
    /// <summary>
    /// Makes the same call as ZoomFitHolder.
    /// </summary>
    static class StaticHolder99 { public static void Invoke(CadControl c) => c.ZoomAll(); }
    /// <summary>
    /// Reads the first table of a workbook through DataHelper; Holder070 and Sentinel010 handle
    /// writing.
    /// </summary>
    static class TableFileReader { public static DataTable Run(string f) => DataHelper.FromExcel1stTable(f); }
    /// <summary>
    /// Sets the control's outer spacing, which layout panels use; it tracks nothing.
    /// </summary>
    static class Tracker { public static void Invoke(Control c, Padding v) => c.Margin = v; }
    /// <summary>
    /// Lets callers check for a key before StaticHolder1362 reads it.
    /// </summary>
    static class UnitLabelLookup { public static bool Invoke(Dictionary<UnitSystemWidthGarranix, string> d, UnitSystemWidthGarranix k) => d.ContainsKey(k); }
    /// <summary>
    /// When false, a call to CancelAsync on the worker throws InvalidOperationException.
    /// </summary>
    static class Validator { public static void Invoke(BackgroundWorker w, bool v) => w.WorkerSupportsCancellation = v; }
    /// <summary>
    /// Calls ZoomAll, as StaticHolder99 does.
    /// </summary>
    static class ZoomFitHolder { public static void Invoke(CadControl c) => c.ZoomAll(); }
}
