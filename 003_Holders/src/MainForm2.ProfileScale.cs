/*
 * Redraws the form's profile chart from vector data, either as stored in the current document or
 * as recomputed by the active session for a given scale or height. Each drawing path picks axis
 * titles from Options.PaperSize, makes the points one curve and each segment its own one-point
 * list, then clears GraphView with ResetGraph before RenderCurve draws them. The scale and load
 * methods clear CurrentDocument and Document and stop when cadHost is null. Exceptions in the
 * public methods are shown in a message box.
 */
namespace Holders
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Plots the points of CurrentDocument as they are stored, with no unit conversion, so the
        /// axes show document coordinates; isEnabled is set to null here, whereas the scale methods
        /// set it to false.
        /// </summary>
        void BuildGraph()
        {
            isEnabled = null;
            System.Collections.Generic.List<ProfilePoint> points = new System.Collections.Generic.List<ProfilePoint>();
            System.Collections.Generic.List<ProfileSegment> segments = new System.Collections.Generic.List<ProfileSegment>();

            string xTitle = "X, m"; string yTitle = "Y, m";
            // string.Equals is an ordinal, case-sensitive comparison, so only exactly "LAT"
            // switches the titles; a null PaperSize keeps the defaults.
            if (string.Equals(Options.PaperSize, "LAT"))
            {
                xTitle = "N, m"; yTitle = "E, m";
            }

            ZedGraph.PointPairList pointList = new ZedGraph.PointPairList();
            foreach (ProfilePoint point in CurrentDocument.Points)
            {
                double x =
                    point.Location.X;
                double y =
                    point.Location.Y;
                pointList.Add(x, y);
            }

            System.Collections.Generic.List<ZedGraph.PointPairList> segmentLists = new System.Collections.Generic.List<ZedGraph.PointPairList>();
            foreach (ProfileSegment segment in CurrentDocument.Segments)
            {
                double xx = segment.X;
                double yy = segment.Y;
                // Each segment yields a list holding a single pair, so RenderCurve receives one
                // list per segment rather than one joined line.
                ZedGraph.PointPairList segmentList = new ZedGraph.PointPairList();
                segmentList.Add(xx, yy);
                segmentLists.Add(segmentList);
            }

            ResetGraph(GraphView);
            RenderCurve(GraphView, pointList, segmentLists,
                System.Drawing.Color.Red, "Векторные данные", xTitle, yTitle);
        }

        public void UpdateScale(double scale)
        {
			try
            {
                // These two assignments happen before the cadHost check, so they stay in effect
                // even when the method returns early without drawing.
                isEnabled = false;
                scaleFactor = scale;

                // With no cadHost the form drops both documents and returns without resetting the
                // chart.
                if (cadHost == null) { CurrentDocument = null; Document = null; return; } // В БАЗЕ НЕТ ВЕКТОРНЫХ ДАННЫХ

                System.Collections.Generic.List<ProfilePoint> points = new System.Collections.Generic.List<ProfilePoint>();
                System.Collections.Generic.List<ProfileSegment> segments = new System.Collections.Generic.List<ProfileSegment>();
                // The session fills both lists through out parameters; the empty lists created
                // above are replaced, not added to.
                ActiveSession.UpdateScale(scale, out points, out segments);

                // Values are converted from the Kip_Inch system to the form's UnitSystem; X comes
                // from the station and Y from the height, whereas UpdateScaleWithinRange plots
                // plan X and Y.
                UnitConverter converter = 
                    new UnitConverter(DalbeTec.UnitSystemWidthGarranix.Kip_Inch, UnitSystem);

                string xTitle = "X, м";
                string yTitle = "Y, м";
                if (string.Equals(Options.PaperSize, "LAT"))
                {
                    xTitle = "С, м";
                    yTitle = "В, м";
                }

                ZedGraph.PointPairList pointList = new ZedGraph.PointPairList();

                foreach (ProfilePoint point in points)
                {
                    double xx = converter.ConvertLength(point.Location.Station);
                    double yy = converter.ConvertHeight(point.Height);
                    pointList.Add(xx, yy);
                }

                System.Collections.Generic.List<ZedGraph.PointPairList> segmentLists = new System.Collections.Generic.List<ZedGraph.PointPairList>();

                foreach (ProfileSegment segment in segments)
                {
                    double xx = converter.ConvertLength(segment.X);
                    double yy = converter.ConvertHeight(segment.Y);
                    ZedGraph.PointPairList segmentList = new ZedGraph.PointPairList();
                    segmentList.Add(xx, yy);
                    segmentLists.Add(segmentList);
                }

                ResetGraph(GraphView);
                // The title shows the scale argument as passed in, not converted to UnitSystem.
                RenderCurve(GraphView, pointList, segmentLists,
                System.Drawing.Color.Red, string.Concat("Векторные данные: H РВ ", FormatDistance(scale), " м"), xTitle, yTitle);
            }
            catch (System.Exception e)
            {
                // The dialog result is not read, so Retry and Cancel lead to the same path; the
                // chart is then cleared.
                System.Windows.Forms.MessageBox.Show(e.Message, "", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Error);
                ResetGraph(GraphView);
            }
        }

        public void UpdateScaleWithinRange(double height)
        {
            try
            {
                // Only heights strictly between the session's lowest height and maxHeight pass:
                // with limits 10 and 50, a height of 10 or 50 is rejected and 30 is accepted. When
                // ActiveSession is null the check is skipped. A rejected height leaves isEnabled
                // and scaleFactor unchanged.
                if (ActiveSession != null && (height <= ActiveSession.Limits.Lowest.Height || height >= ActiveSession.Limits.maxHeight))
                {
                    System.Windows.Forms.MessageBox.Show("Ввод невалидных высот РВ", "", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                isEnabled = false;
                // scaleFactor keeps the height in the input units; only the title below shows it
                // converted with ConvertHeight.
                scaleFactor = height;

                if (cadHost == null) { CurrentDocument = null; Document = null; return; } // В БАЗЕ НЕТ ВЕКТОРНЫХ ДАННЫХ

                System.Collections.Generic.List<ProfilePoint> points;
                System.Collections.Generic.List<ProfileSegment> segments;
                ActiveSession.UpdateScaleWithinRange(height, out points, out segments);

                UnitConverter converter=
                    new UnitConverter(DalbeTec.UnitSystemWidthGarranix.Kip_Inch, UnitSystem);

                string xTitle = "X, m";
                string yTitle = "Y, m";
                if (string.Equals(Options.PaperSize, "LAT"))
                {
                    xTitle = "N, m";
                    yTitle = "E, m";
                }

                ZedGraph.PointPairList pointList = new ZedGraph.PointPairList();

                foreach (ProfilePoint point in points)
                {
                    double xx = 0; double yy = 0;

                    // Both coordinates go through ConvertLength, as plan positions, not through
                    // ConvertHeight.
                    xx = converter.ConvertLength(point.Location.X);
                    yy = converter.ConvertLength(point.Location.Y);

                    pointList.Add(xx, yy);
                }

                System.Collections.Generic.List<ZedGraph.PointPairList> segmentLists = new System.Collections.Generic.List<ZedGraph.PointPairList>();

                foreach (ProfileSegment segment in segments)
                {
                    double xx = 0; double yy = 0;

                    xx = converter.ConvertLength(segment.X);
                    yy = converter.ConvertLength(segment.Y);

                    ZedGraph.PointPairList segmentList = new ZedGraph.PointPairList();
                    segmentList.Add(xx, yy);
                    segmentLists.Add(segmentList);
                }

                ResetGraph(GraphView);
                RenderCurve(GraphView, pointList, segmentLists,
                    System.Drawing.Color.Red,
                    "Векторные данные: H РВ 2о" + FormatDistance(converter.ConvertHeight(height)),
                    xTitle, yTitle);
            }
            catch(System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Error);
                ResetGraph(GraphView);
            }
        }

        /// <summary>
        /// Passes the form's current Document to the session, stores the returned document as
        /// CurrentDocument, then refreshes the grids; with no cadHost the grids are refreshed after
        /// both documents are cleared so they show no data.
        /// </summary>
        public void LoadProfile(string profileName, string sourceName)
        {
            try
            {
                if (cadHost == null)
                {
                    CurrentDocument = null;
                    Document = null;
                    RefreshGrids();
                    return;
                } // В БАЗЕ НЕТ ВЕКТОРНЫХ ДАННЫХ

                CurrentDocument = ActiveSession.LoadDocument(profileName, sourceName, Document);
                RefreshGrids();
            }
            catch (System.Exception e)
            {
                // If LoadDocument throws, CurrentDocument keeps its previous value and the grids
                // are not refreshed.
                System.Windows.Forms.MessageBox.Show(e.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the form with ResetAll before showing the exception text, and always returns
        /// false so a caller can return its result directly.
        /// </summary>
        bool HandleError(System.Exception e)
        {
            ResetAll();
            System.Windows.Forms.MessageBox.Show(e.Message, "Не существует объектов с такой командой",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            return false;
        }
    }
}
