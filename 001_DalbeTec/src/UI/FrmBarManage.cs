using System;
using System.Data;
using System.Windows.Forms;
using DalbeTec.Shape;

namespace DalbeTec.UI
{
    /// <summary>
    /// Table of the single bars of BuddyControl (name, centre and area in the drawing's units),
    /// filled each time the dialog is shown.
    /// </summary>
    public class FrmBarManage : CustomForm
    {
        private DataGridView dgvBars = new DataGridView();

        public FrmBarManage()
        {
            this.Title = "Bars";
            this.dgvBars.Dock = DockStyle.Fill;
            this.dgvBars.ReadOnly = true;
            this.dgvBars.AllowUserToAddRows = false;
            this.dgvBars.RowHeadersVisible = false;
            this.dgvBars.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.panel1.Controls.Add(this.dgvBars);
        }

        public CadControl BuddyControl { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Under Mono a modal dialog that ends by hiding leaves the other windows disabled; a
            // dialog result ends it as closing does.
            if (!Visible && Modal && DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
            }
            if (!Visible || BuddyControl == null)
            {
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            dt.Columns.Add("Area", typeof(double));
            foreach (CadShape shape in BuddyControl.GetAllBars())
            {
                CadSingleBar bar = shape as CadSingleBar;
                MapPoint pt = bar.GetCenterPointUnit();
                dt.Rows.Add(bar.Name, BuddyControl.RoundNumber(pt.X), BuddyControl.RoundNumber(pt.Y),
                    BuddyControl.RoundNumber(Math.Pow(bar.GetDiameter() * 0.5, 2) * Math.PI));
            }
            dgvBars.DataSource = dt;
        }
    }
}
