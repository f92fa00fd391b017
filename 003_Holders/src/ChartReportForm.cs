/*
 * Shows a multicriterio chart report built from BuddyForm's data, with buttons to print it or to
 * save the rendered viewer as an image file. Each time the form becomes visible, OnVisibleChanged
 * calls CargarReporte, which clears the viewer, copies the CAD view, tables, curves, project info
 * and file name from BuddyForm, and then calls PrepareData. AgregarProyectosAReporte builds the
 * viewer's general table. It labels each row with an entry of cadenasMulticriterio, the list that
 * AgregarNombresProyectosLimpiar refills for the active unit system just before the rows are read.
 * Chart-data export requests from the viewer are passed on to BuddyForm.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

using System.Text;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.UI;

namespace Holders
{
    /// <summary>
    /// Form para visualizar gráfico multicriterio
    /// </summary>
    public partial class ChartReportForm : MainForm
    {
        /// <summary>
        /// Builds the controls, then links the viewer's export callback to this form.
        /// </summary>
        public ChartReportForm()
        {
            // Must run before the subscription below, because reportViewer is only created inside
            // InitializeComponent.
            InitializeComponent();
            // The viewer calls ExportarDatosGrafico through this callback, and nothing is saved
            // while BuddyForm is null.
            reportViewer.ExportChartDataed += new CustReport.ExportChartData(ExportarDatosGrafico);
        }

        /// <summary>
        /// Exportar datos del grafico
        /// </summary>
        private void ExportarDatosGrafico()
        {
            if (BuddyForm != null)
            {
                // The export itself, including what is written and where, belongs to BuddyForm;
                // this form only forwards the viewer's request.
                BuddyForm.ExportToExcel();
            }
        }

        /// <summary>
        /// Adds nothing to the base behaviour; the report is loaded on visibility instead, so it is
        /// rebuilt on every showing and not only on the first load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Only the change to visible triggers a reload; hiding the form leaves the viewer's
            // contents as they are.
            if (Visible)
            {
                // Runs on every showing, so the report always reflects BuddyForm's state at that
                // moment.
                CargarReporte();
            }
        }

        /// <summary>
        /// Cargar reporte grafico multicriterio
        /// </summary>
        private void CargarReporte()
        {
            // Page size is set and the report repositioned even when BuddyForm is null.
            // Repositioning runs after every property above has been assigned.
            reportViewer.Clear();
            //Seteo mis propiedades....
            if (BuddyForm != null)
            {
                // Copies BuddyForm's second CAD view into the viewer's own CAD control, while the
                // project info below is read from the first view, CadView.
                BuddyForm.CadView2.CopyTo(reportViewer.cadControl1);
                // The "as" cast yields null when the grid's source is not a DataTable;
                // AgregarProyectosAReporte then returns null and DtGeneral ends up null.
                DataTable m_TablaProyectos = BuddyForm.DetailGrid.DataSource as DataTable;
                reportViewer.DtGeneral = AgregarProyectosAReporte(m_TablaProyectos);
                //Cargo mi tabla activa en mi reporte...
                reportViewer.DtDesigner = BuddyForm.GetTable();
                // BuddyForm draws its curves straight into the viewer's chart control, not into a
                // copy.
                BuddyForm.PlotCurves(reportViewer.ZedChart);
                // Arguments go to the ProjectInfo constructor in the order project, company,
                // engineer, and this replaces the empty placeholder set in InitializeComponent.
                reportViewer.ProjectInfos = new ProjectInfo(BuddyForm.CadView.ProjectInfo.Project,
                    BuddyForm.CadView.ProjectInfo.Company,
                    BuddyForm.CadView.ProjectInfo.Engineer);
                // The CurrentFilePath value is only used to derive the report's file name.
                string m_Ruta = BuddyForm.CurrentFilePath;

                // Resource default, kept when the current path does not name an existing file, for
                // example for an unsaved project.
                string m_RutaFicheroImagen = ResourceStrings.GetString(5465);
                if (File.Exists(m_Ruta))
                {
                    FileInfo m_InfoArchivoFiltrado = new FileInfo(m_Ruta);
                    // The length is the full path's length minus the extension's length, so the
                    // extension, with its dot, is cut from the end and the result carries no
                    // extension.
                    m_RutaFicheroImagen = m_InfoArchivoFiltrado.FullName.Substring(CodeTable.GetInt(2180),
                        m_InfoArchivoFiltrado.FullName.Length - m_InfoArchivoFiltrado.Extension.Length);
                }
                reportViewer.FileName = m_RutaFicheroImagen;
            }
            //Al final posiciono mi objeto principal....
            reportViewer.PrepareData();
        }

        /// <summary>
        /// Agregamos los proyectos al reporte
        /// </summary>
        /// <param name="podParametrosProyecto">Los parametros de todos los proyectos</param>
        /// <returns>Una tabla indicando los proyectos que se les va a mostrar la tabla de porcentajes ventajas y desventajas</returns>
        private DataTable AgregarProyectosAReporte(DataTable podParametrosProyecto)
        {
            // A missing source table is passed through as null and not as an empty table.
            if (podParametrosProyecto == null)
                return null;
            // Only column names are copied, so every output column has the default string type,
            // and no rows, constraints or keys are carried over.
            DataTable m_Tabla = new DataTable();
            foreach (DataColumn m_Column in podParametrosProyecto.Columns)
                m_Tabla.Columns.Add(m_Column.ColumnName);
            // The label list is rebuilt on each call, so its contents follow the unit system in
            // force at that moment.
            AgregarNombresProyectosLimpiar();
            int m_I = CodeTable.GetInt(2184);

            // Each input row becomes at most one output row, and only the two columns set below
            // are filled; the rest stay DBNull.
            foreach (DataRow m_Row in podParametrosProyecto.Rows)
            {
                // The index is advanced before it is checked and used, so the starting value is
                // never used as an index.
                m_I += CodeTable.GetInt(2188);
                // Stops once the index passes the bound taken from the label list's length, so
                // later rows are dropped and not given a label. With UnitSystem None the list is
                // empty, which makes the bound its offset subtracted from zero.
                if (m_I > cadenasMulticriterio.Count - CodeTable.GetInt(2192))
                    break;
                string m_Numero = Convert.ToString(m_Row[CodeTable.GetInt(2196)]);
                // The label is built as the row's value, a resource string, the unit-system entry
                // at the current index, and another resource string.
                m_Numero = string.Concat(m_Numero, ResourceStrings.GetString(5482), cadenasMulticriterio[m_I], ResourceStrings.GetString(5485));
                DataRow m_RowSalida = m_Tabla.NewRow();
                m_RowSalida[CodeTable.GetInt(2200)] = m_Numero;
                // Carries a second value from the input row across as text; Convert.ToString turns
                // DBNull into an empty string.
                m_RowSalida[CodeTable.GetInt(2204)] = Convert.ToString(m_Row[CodeTable.GetInt(2208)]);
                m_Tabla.Rows.Add(m_RowSalida);
            }
            return m_Tabla;
        }

        /// <summary>
        /// Rellenamos las cadenas multicriterio según el sistema de unidades activo
        /// </summary>
        private void AgregarNombresProyectosLimpiar()
        {
            // Clears the list first, so entries from an earlier unit system never mix with the new
            // ones.
            cadenasMulticriterio.Clear();
            // BuddyForm is read here without a null check. This method is only reached
            // from CargarReporte, inside its null check.
            switch (BuddyForm.UnitSystem)
            {
                // Every case that fills the list adds nine entries in the same pattern: the entry
                // at 2 repeats the one at 1, the entry at 5 repeats the one at 0, and the entries
                // at 4, 6 and 8 share one string in all systems.
                case UnitSystemWidthGarranix.Kip_Feet:
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5502));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5519));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5519));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5532));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5502));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5560));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    return;
                case UnitSystemWidthGarranix.Kip_Inch:
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5579));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5596));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5596));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5609));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5579));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5626));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    return;
                case UnitSystemWidthGarranix.KN_M:
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5645));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5660));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5660));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5671));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5645));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5686));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    return;
                case UnitSystemWidthGarranix.KN_MM:
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5703));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5720));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5720));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5733));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5703));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5750));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    return;
                // Gets exactly the same strings as Kip_Feet; likewise LB_Inch matches Kip_Inch,
                // N_M matches KN_M, and N_MM matches KN_MM.
                case UnitSystemWidthGarranix.LB_Feet:
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5502));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5519));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5519));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5532));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5502));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5560));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    return;
                case UnitSystemWidthGarranix.LB_Inch:
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5579));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5596));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5596));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5609));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5579));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5626));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    return;
                case UnitSystemWidthGarranix.N_M:
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5645));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5660));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5660));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5671));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5645));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5686));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    return;
                case UnitSystemWidthGarranix.N_MM:
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5703));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5720));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5720));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5733));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5703));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5750));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    return;
                // Leaves the list empty, so AgregarProyectosAReporte labels no rows for this
                // system.
                case UnitSystemWidthGarranix.None:
                    break;
                default:
                    // Any other unit system value falls back to the same strings as Kip_Inch and
                    // LB_Inch.
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5579));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5596));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5596));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5609));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5579));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5626));
                    cadenasMulticriterio.Add(ResourceStrings.GetString(5549));
                    break;
            }
        }

        /// <summary>
        /// Imprime el reporte mostrando el cursor de espera
        /// </summary>
        /// <param name="sender">Botón que envió el evento</param>
        /// <param name="e">Event args</param>
        private void btnCerrarReporte_Click(object sender, EventArgs e)
        {
            try
            {
                // The picture box turns gray and is repainted before printing starts, so the
                // change shows while Print blocks the UI thread.
                Cursor = Cursors.WaitCursor;
                pbxImagenReporte.BackColor = Color.Gray;
                pbxImagenReporte.Refresh();
                // Printing runs synchronously, and the white background, repaints and normal
                // cursor that follow only run after it returns.
                reportViewer.Print();
                pbxImagenReporte.BackColor = Color.White;
                reportViewer.Refresh();
                btnCerrarReporte.Refresh();
                Cursor = Cursors.Default;
            }
            catch
            {
                // Any exception from printing or repainting is swallowed and only the cursor is
                // reset, so no error reaches the user.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Para salvar el bitmap del gráfico de multicriterio
        /// </summary>
        /// <param name="sender">Botón que envió el evento</param>
        /// <param name="e">Event args</param>
        private void ConvertirBitmapMulticriterioAImagen(object sender, EventArgs e)
        {
            // The bitmap matches the viewer's current on-screen size, so a smaller window produces
            // a smaller image.
            Bitmap m_BmpOriginal = new Bitmap(reportViewer.Width, reportViewer.Height);
            // The viewer is rendered before the dialog opens, so the capture is taken even when
            // the user then cancels the save.
            reportViewer.DrawToBitmap(m_BmpOriginal, new Rectangle(CodeTable.GetInt(2212),
                CodeTable.GetInt(2216), reportViewer.Width, reportViewer.Height));
            reportDocSaver.Filter = ResourceStrings.GetString(5769);
            // The dialog result is cast to int and compared with a table value to decide whether
            // the file is written.
            if ((int)reportDocSaver.ShowDialog() == CodeTable.GetInt(2220))
            {
                string m_PathFichero = reportDocSaver.FileName;
                // Saves to the chosen path with Image.Save(string), which does not pick the format
                // from the file's extension.
                m_BmpOriginal.Save(m_PathFichero);
            }
        }
    }
}
