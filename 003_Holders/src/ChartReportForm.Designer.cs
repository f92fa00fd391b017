using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Holders
{
    partial class ChartReportForm
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Reporte de gráfico multicriterio
        /// </summary>
        public DalbeTec.UI.CustReport reportViewer;
        private System.Windows.Forms.Button btnCerrarReporte;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pbxImagenReporte;
        private System.Windows.Forms.Button btnAntes;
        /// <summary>
        /// Cadenas multicriterio según el sistema de unidades
        /// </summary>
        private List<string> cadenasMulticriterio = new List<string>();
        /// <summary>
        /// Diálogo para guardar el bitmap del gráfico
        /// </summary>
        private SaveFileDialog reportDocSaver = new SaveFileDialog();

        /// <summary>
        /// Liberar recursos de memoria
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            DalbeTec.ProjectInfo m_ProyectoActual = new DalbeTec.ProjectInfo();
            btnCerrarReporte = new System.Windows.Forms.Button();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            btnAntes = new System.Windows.Forms.Button();
            reportViewer = new DalbeTec.UI.CustReport();
            pbxImagenReporte = new System.Windows.Forms.PictureBox();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxImagenReporte).BeginInit();
            SuspendLayout();
            // 
            // btnCerrarReporte
            //
            btnCerrarReporte.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnCerrarReporte.FlatStyle = (System.Windows.Forms.FlatStyle)CodeTable.GetInt(2224);
            btnCerrarReporte.Image = ToolbarImages.print_graphics;
            btnCerrarReporte.ImageAlign = (System.Drawing.ContentAlignment)CodeTable.GetInt(2228);
            btnCerrarReporte.Location = new System.Drawing.Point(CodeTable.GetInt(2232), CodeTable.GetInt(2236));
            btnCerrarReporte.Name = ResourceStrings.GetString(5143);
            btnCerrarReporte.Size = new System.Drawing.Size(CodeTable.GetInt(2240), CodeTable.GetInt(2244));
            btnCerrarReporte.TabIndex = CodeTable.GetInt(2248);
            btnCerrarReporte.Text = ResourceStrings.GetString(5903);
            btnCerrarReporte.UseVisualStyleBackColor = CodeTable.GetInt(2252) != 0;
            btnCerrarReporte.Click += new System.EventHandler(btnCerrarReporte_Click);
            // 
            // splitContainer1
            //
            splitContainer1.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt(2256);
            splitContainer1.Dock = (System.Windows.Forms.DockStyle)CodeTable.GetInt(2260);
            splitContainer1.IsSplitterFixed = CodeTable.GetInt(2264) != 0;
            splitContainer1.Location = new System.Drawing.Point(CodeTable.GetInt(2268), CodeTable.GetInt(2272));
            splitContainer1.Name = ResourceStrings.GetString(5914);
            splitContainer1.Orientation = (System.Windows.Forms.Orientation)CodeTable.GetInt(2276);
            splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            splitContainer1.Panel1.Controls.Add(btnAntes);
            splitContainer1.Panel1.Controls.Add(btnCerrarReporte);
            splitContainer1.Panel2.AutoScroll = CodeTable.GetInt(2280) != 0;
            splitContainer1.Panel2.Controls.Add(reportViewer);
            splitContainer1.Panel2.Controls.Add(pbxImagenReporte);
            splitContainer1.Size = new System.Drawing.Size(CodeTable.GetInt(2284), CodeTable.GetInt(2288));
            splitContainer1.SplitterDistance = CodeTable.GetInt(2292);
            splitContainer1.SplitterWidth = CodeTable.GetInt(2296);
            splitContainer1.TabIndex = CodeTable.GetInt(2300);
            // 
            // btnAntes
            //
            btnAntes.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnAntes.FlatStyle = (System.Windows.Forms.FlatStyle)CodeTable.GetInt(2304);
            btnAntes.Image = ToolbarImages.Save;
            btnAntes.ImageAlign = (System.Drawing.ContentAlignment)CodeTable.GetInt(2308);
            btnAntes.Location = new System.Drawing.Point(CodeTable.GetInt(2312), CodeTable.GetInt(2316));
            btnAntes.Name = ResourceStrings.GetString(5945);
            btnAntes.Size = new System.Drawing.Size(CodeTable.GetInt(2320), CodeTable.GetInt(2324));
            btnAntes.TabIndex = CodeTable.GetInt(2328);
            btnAntes.Text = ResourceStrings.GetString(3939);
            btnAntes.UseVisualStyleBackColor = CodeTable.GetInt(2332) != 0;
            btnAntes.Click += new System.EventHandler(ConvertirBitmapMulticriterioAImagen);
            // 
            // reportViewer
            //
            reportViewer.BackColor = System.Drawing.Color.White;
            reportViewer.ChartCTable = null;
            reportViewer.ChartCIdealizeTable = null;
            reportViewer.DtDesigner = null;
            reportViewer.DtGeneral = null;
            reportViewer.FileName = ResourceStrings.GetString(5960);
            reportViewer.Font = new System.Drawing.Font(ResourceStrings.GetString(5977), CodeTable.GetFloat(2336));
            reportViewer.IsShowBottomText = CodeTable.GetInt(2340) != 0;
            reportViewer.Location = new System.Drawing.Point(CodeTable.GetInt(2344), CodeTable.GetInt(2348));
            reportViewer.Margin = new System.Windows.Forms.Padding(
                CodeTable.GetInt(2352),
                CodeTable.GetInt(2356),
                CodeTable.GetInt(2360),
                CodeTable.GetInt(2364));
            reportViewer.Name = ResourceStrings.GetString(6008);
            m_ProyectoActual.Company = "";
            m_ProyectoActual.Engineer = "";
            m_ProyectoActual.Project = "";
            reportViewer.ProjectInfos = m_ProyectoActual;
            reportViewer.Size = new System.Drawing.Size(CodeTable.GetInt(2368), CodeTable.GetInt(2372));
            reportViewer.SystemName = ResourceStrings.GetString(6031);
            reportViewer.TabIndex = CodeTable.GetInt(2376);
            // 
            // pbxImagenReporte
            //
            pbxImagenReporte.BackColor = System.Drawing.Color.White;
            pbxImagenReporte.Dock = (System.Windows.Forms.DockStyle)CodeTable.GetInt(2380);
            pbxImagenReporte.Location = new System.Drawing.Point(CodeTable.GetInt(2384), CodeTable.GetInt(2388));
            pbxImagenReporte.Name = ResourceStrings.GetString(4933);
            pbxImagenReporte.Size = new System.Drawing.Size(CodeTable.GetInt(2392), CodeTable.GetInt(2396));
            pbxImagenReporte.TabIndex = CodeTable.GetInt(2400);
            pbxImagenReporte.TabStop = CodeTable.GetInt(2404) != 0;
            // 
            // ChartReportForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(CodeTable.GetFloat(2408), CodeTable.GetFloat(2412));
            AutoScaleMode = (System.Windows.Forms.AutoScaleMode)CodeTable.GetInt(2416);
            AutoScroll = CodeTable.GetInt(2420) != 0;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(CodeTable.GetInt(2424), CodeTable.GetInt(2428));
            Controls.Add(splitContainer1);
            Font = new System.Drawing.Font(ResourceStrings.GetString(1), CodeTable.GetFloat(2432));
            Name = ResourceStrings.GetString(6124);
            Text = ResourceStrings.GetString(6143);
            splitContainer1.Panel1.ResumeLayout(CodeTable.GetInt(2436) != 0);
            splitContainer1.Panel2.ResumeLayout(CodeTable.GetInt(2440) != 0);
            splitContainer1.ResumeLayout(CodeTable.GetInt(2444) != 0);
            ((System.ComponentModel.ISupportInitialize)pbxImagenReporte).EndInit();
            ResumeLayout(CodeTable.GetInt(2448) != 0);
        }

        #endregion
    }
}
