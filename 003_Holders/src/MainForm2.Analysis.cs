/*
 * Configures the ZedGraph plot control, keeps menu and toolbar enabled states in step with the
 * loaded document, and runs startup. During startup a CAD host is built and loaded, its document
 * is wrapped in a provider, and either a profile plot or a general graph is drawn, depending on a
 * check against the current options. Flags and numbers come from CodeTable and text comes from
 * ResourceStrings, so behaviour is tuned through those tables rather than here. TryInitialize is
 * the entry point; it calls PlotProfile, which reads CurrentDocument points and segments and hands
 * them to RenderCurve.
 */
namespace Holders
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Applies control-level settings first, then fetches the pane and configures two sibling
        /// elements reached from it (through InstanceHolder077 and StaticHolder1212) with paired
        /// table keys, so a change to one side usually needs its partner key changed too.
        /// </summary>
        private void BindPlotEvents(ZedGraphControl graph)
        {
            SingletonHolder0062.Invoke(graph, ResourceStrings.Get(0x655));
            SingletonHolder0572.Invoke(graph, (MouseButtons) CodeTable.GetInt(0x24fc));
            Sentinel107.Invoke(graph, (MouseButtons) CodeTable.GetInt(0x2500));
            StaticHolder130.Invoke(graph, CodeTable.GetNumber(0x2504));
            Sentinel133.Invoke(graph, CodeTable.GetInt(0x250c) != 0);
            GraphPane pane = SingletonHolder0162.Invoke(graph);
            StaticHolder126.Invoke(Sentinel061.Invoke(InstanceHolder077.Invoke(pane)), CodeTable.GetInt(0x2510) != 0);
            StaticHolder126.Invoke(Sentinel061.Invoke(StaticHolder1212.Invoke(pane)), CodeTable.GetInt(0x2514) != 0);
            StaticHolder70.Invoke(SingletonHolder0412.Invoke(Sentinel061.Invoke(InstanceHolder077.Invoke(pane))), CodeTable.GetValue(0x2518));
            StaticHolder70.Invoke(SingletonHolder0412.Invoke(Sentinel061.Invoke(StaticHolder1212.Invoke(pane))), CodeTable.GetValue(0x251c));
            StaticHolder080.Invoke(SingletonHolder070.Invoke(InstanceHolder077.Invoke(pane)), CodeTable.GetInt(0x2520) != 0);
            InstanceHolder127.Invoke(SingletonHolder070.Invoke(InstanceHolder077.Invoke(pane)), StaticHolder072.InvokeStatic());
            SingletonHolder142.Invoke(SingletonHolder070.Invoke(InstanceHolder077.Invoke(pane)), CodeTable.GetValue(0x2524));
            InstanceHolder127.Invoke(SingletonHolder070.Invoke(StaticHolder1212.Invoke(pane)), StaticHolder072.InvokeStatic());
            SingletonHolder142.Invoke(SingletonHolder070.Invoke(StaticHolder1212.Invoke(pane)), CodeTable.GetValue(0x2528));
            InstanceHolder115.Invoke(StaticHolder40.Invoke(InstanceHolder077.Invoke(pane)), CodeTable.GetInt(0x252c) != 0);
            InstanceHolder115.Invoke(StaticHolder40.Invoke(StaticHolder1212.Invoke(pane)), CodeTable.GetInt(0x2530) != 0);
            StaticHolder080.Invoke(SingletonHolder070.Invoke(StaticHolder1212.Invoke(pane)), CodeTable.GetInt(0x2534) != 0);
            Sentinel030.Invoke(InstanceHolder077.Invoke(pane), CodeTable.GetNumber(0x2538));
            Sentinel030.Invoke(StaticHolder1212.Invoke(pane), CodeTable.GetNumber(0x2540));
            // A third element, reached through Holder122, gets a flag and a value, and then a
            // single pane-wide flag is set.
            StaticHolder1162.Invoke(SingletonHolder008.Invoke(Holder122.Invoke(pane)), CodeTable.GetInt(0x2548) != 0);
            StaticHolder70.Invoke(StaticHolder92.Invoke(Holder122.Invoke(pane)), CodeTable.GetValue(0x254c));
            SingletonHolder0872.Invoke(pane, CodeTable.GetInt(0x2550) != 0);
            // BuildContextMenu is passed to the control as its context-menu builder handler, so it
            // runs whenever that menu is built.
            InstanceHolder042.Invoke(graph, new ZedGraphControl.ContextMenuBuilderEventHandler(BuildContextMenu));
        }

        /// <summary>
        /// Holds the document that drives command availability; assigning it, not just reading it,
        /// updates the menus and buttons.
        /// </summary>
        public CadDocument Document
        {
            get
            {
                return this.currentProfile;
            }
            set
            {
                this.currentProfile = value;
                // With a document present, the export, profile and section menu items are always
                // set, but the lines and points items and the section and profile buttons change
                // only when the options check passes; otherwise they keep whatever state they had
                // before.
                if (this.currentProfile != null)
                {
                    StaticHolder128.Invoke(this.exportMenuItem, CodeTable.GetInt(0x2554) != 0);
                    if (Holder129.InvokeStatic(Sentinel052.Invoke(this.Options), ResourceStrings.Get(0x1a5b)))
                    {
                        StaticHolder128.Invoke(this.linesMenuItem, CodeTable.GetInt(0x2558) != 0);
                        StaticHolder128.Invoke(this.pointsMenuItem, CodeTable.GetInt(0x255c) != 0);
                        StaticHolder128.Invoke(this.sectionButton, CodeTable.GetInt(0x2560) != 0);
                        StaticHolder128.Invoke(this.profileButton, CodeTable.GetInt(0x2564) != 0);
                    }
                    StaticHolder128.Invoke(this.profileMenuItem, CodeTable.GetInt(0x2568) != 0);
                    StaticHolder128.Invoke(this.sectionMenuItem, CodeTable.GetInt(0x256c) != 0);
                }
                else
                {
                    // With no document, all seven commands are set, each from its own table entry.
                    StaticHolder128.Invoke(this.exportMenuItem, CodeTable.GetInt(0x2570) != 0);
                    StaticHolder128.Invoke(this.linesMenuItem, CodeTable.GetInt(0x2574) != 0);
                    StaticHolder128.Invoke(this.pointsMenuItem, CodeTable.GetInt(0x2578) != 0);
                    StaticHolder128.Invoke(this.profileMenuItem, CodeTable.GetInt(0x257c) != 0);
                    StaticHolder128.Invoke(this.sectionMenuItem, CodeTable.GetInt(0x2580) != 0);
                    StaticHolder128.Invoke(this.sectionButton, CodeTable.GetInt(0x2584) != 0);
                    StaticHolder128.Invoke(this.profileButton, CodeTable.GetInt(0x2588) != 0);
                }
            }
        }

        /// <summary>
        /// Read-only; it reflects whichever entry exportSettings currently holds, so it can change
        /// between calls without this form assigning anything.
        /// </summary>
        public ProjectInfo2 Options
        {
            get
            {
                return this.exportSettings.CurrentEntry;
            }
        }
		
		/// <summary>
		/// Runs the startup steps in a fixed order and reports success as a table-driven boolean;
		/// an exception from any step is routed to HandleError, whose result becomes the return
		/// value.
		/// </summary>
		private bool TryInitialize()
        {
            try
            {
                this.ResetAll();
                this.ApplyDrawingSettings();
                StaticHolder062.Invoke(this.CadView2);
                // The host is created and loaded before CadDocumentProvider wraps it, so the
                // provider works with the loaded content.
                this.cadHost = this.BuildImport();
                this.cadHost.Load(ResourceStrings.Get(0x4074));
                this.ActiveSession = new CadDocumentProvider(this.cadHost);
                // Assigning through the property runs the setter and refreshes menu states before
                // the name is set; a null document would make the next line throw, which the catch
                // below handles.
                this.Document = this.ActiveSession.GetDocument();
                this.Document.SetName(ResourceStrings.Get(0x40b1));
                // LoadProfile receives two values built the same way: one from a fixed unit-system
                // code in CodeTable and one from the form's current UnitSystem.
                this.LoadProfile(SingletonHolder1112.Invoke(SingletonHolder078.Invoke((DalbeTec.UnitSystemWidthGarranix) CodeTable.GetInt(0x258c))), SingletonHolder1112.Invoke(SingletonHolder078.Invoke(this.UnitSystem)));
                // Chooses the layout: one action on the split container's panel followed by
                // PlotProfile, or SplitPanelAction followed by BuildGraph.
                if (Loader.InvokeStatic(Sentinel052.Invoke(this.Options), ResourceStrings.Get(0x1a5b)))
                {
                    Holder100.Invoke(InstanceHolder075.Invoke(this.layoutSplit));
                    this.PlotProfile();
                }
                else
                {
                    SplitPanelAction.Invoke(InstanceHolder075.Invoke(this.layoutSplit));
                    this.BuildGraph();
                }
                // Status text is built from CurrentDocument counts; with ErrorCount 3 and
                // WarningCount 0, only the error part is appended to the empty string, while with
                // both at zero a fixed message and colour-style value are shown instead.
                if ((this.CurrentDocument.ErrorCount == 0) && (this.CurrentDocument.WarningCount == 0))
                {
                    SingletonHolder034.Invoke(this.statusLabel, SingletonHolder0892.InvokeStatic());
                    StaticHolder15.Invoke(this.statusLabel, ResourceStrings.Get(0x1c6));
                }
                else
                {
                    SingletonHolder034.Invoke(this.statusLabel, SingletonHolder098.InvokeStatic());
                    string str = string.Empty;
                    if (this.CurrentDocument.ErrorCount != 0)
                    {
                        str = StaticHolder91.InvokeStatic(str, this.CurrentDocument.ErrorCount, ResourceStrings.Get(0x40f0));
                    }
                    if (this.CurrentDocument.WarningCount != 0)
                    {
                        str = StaticHolder91.InvokeStatic(str, this.CurrentDocument.WarningCount, ResourceStrings.Get(0x4103));
                    }
                    StaticHolder15.Invoke(this.statusLabel, str);
                }
                // Converts the document centre to a view coordinate through CadView2 and passes
                // the derived result back to the same view.
                DalbeTec.MapPoint point = Sentinel057.InvokeStatic(this.CurrentDocument.CenterX, this.CurrentDocument.CenterY);
                PointF rtMapFrom = StaticHolder73.Invoke(this.CadView2, point);
                Sentinel006.Invoke(this.CadView2, StaticHolder85.InvokeStatic(rtMapFrom));
                ControlEnabler.Invoke(this.CadView2, CodeTable.GetInt(0x2590) != 0);
                return (CodeTable.GetInt(0x2594) != 0);
            }
            catch (Exception exception)
            {
                return this.HandleError(exception);
            }
        }
		
		/// <summary>
		/// Rebuilds the profile plot from CurrentDocument: one point list from its points and one
		/// list per segment, after which the graph is reset and drawn.
		/// </summary>
		private void PlotProfile()
        {
            this.isEnabled = null;
            List<ProfilePoint> list = StaticHolder095.InvokeStatic();
            List<ProfileSegment> list2 = SingletonHolder017.InvokeStatic();
            string str = ResourceStrings.Get(0x3ffd);
            string str2 = ResourceStrings.Get(0x411e);
            // Both labels keep their defaults unless the options value matches the resource
            // string; in that case both are replaced together, so they never mix.
            if (Loader.InvokeStatic(StaticHolder111.Invoke(this.Options), ResourceStrings.Get(0x634)))
            {
                str = ResourceStrings.Get(0x4064);
                str2 = ResourceStrings.Get(0x4125);
            }
            PointPairList list3 = SingletonHolder0662.InvokeStatic();
            // The enumerators are driven by helper calls and disposed in finally blocks, so they
            // are released even if a conversion throws partway through.
            List<ProfilePoint>.Enumerator enumerator = InstanceHolder140.Invoke(this.CurrentDocument.Points);
            try
            {
                while (Holder045.InvokeStatic(ref enumerator))
                {
                    ProfilePoint current = Holder075.InvokeStatic(ref enumerator);
                    // X comes through a nested accessor on the point and Y comes straight from the
                    // point; list order follows the order of the document's Points.
                    double x = SingletonHolder117.Invoke(Holder080.Invoke(current));
                    double y = InstanceHolder065.Invoke(current);
                    StaticHolder113.Invoke(list3, Sentinel028.InvokeStatic(x, y));
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            List<PointPairList> data = InstanceHolder091.InvokeStatic();
            List<ProfileSegment>.Enumerator enumerator2 = StaticHolder055.Invoke(this.CurrentDocument.Segments);
            try
            {
                while (StaticHolder094.InvokeStatic(ref enumerator2))
                {
                    ProfileSegment current2 = StaticHolder023.InvokeStatic(ref enumerator2);
                    double num3 = StaticHolder66.Invoke(current2);
                    double num4 = Sentinel094.Invoke(current2);
                    // A fresh list for each segment keeps the segments separate in data rather
                    // than joined into a single series.
                    PointPairList item = SingletonHolder0662.InvokeStatic();
                    Holder034.Invoke(item, num3, num4);
                    InstanceHolder147.Invoke(data, item);
                }
            }
            finally
            {
                enumerator2.Dispose();
            }
            // ResetGraph runs on GraphView before RenderCurve receives the point list, the segment
            // lists, a title and the two labels chosen above.
            this.ResetGraph(this.GraphView);
            this.RenderCurve(this.GraphView, list3, data, Sentinel037.InvokeStatic(), ResourceStrings.Get(0x412a), str, str2);
        }
    }
}
