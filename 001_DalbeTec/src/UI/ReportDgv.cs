using System.Drawing;
using System.Windows.Forms;

namespace DalbeTec.UI
{
    /// <summary>
    /// Read-only table styled for the printed report: no row headers, no new-row line and a white
    /// background, so PutDataTable can size it to exactly its rows.
    /// </summary>
    public class ReportDgv : DataGridView
    {
        public ReportDgv()
        {
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.BackgroundColor = Color.White;
            this.BorderStyle = BorderStyle.None;
        }
    }
}
