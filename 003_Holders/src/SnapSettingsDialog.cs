/*
 * Lets the user pick one of four snap modes by radio button and exposes the choice as an
 * ESnapObject. Callers call SetSelectedSnap to check the matching button, show the dialog, then
 * read SelectedSnap once it closes.
 */
using System.Windows.Forms;
using DalbeTec;

namespace Holders
{
    public partial class SnapSettingsDialog : MainForm 
    {
        public SnapSettingsDialog()
        {
            InitializeComponent();
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
        }

        //ESnap 변수
        private ESnapObject selectedSnap;
        public ESnapObject SelectedSnap => selectedSnap;

        /// <summary>
        /// Only moves the check mark and leaves selectedSnap unchanged, so SelectedSnap holds this
        /// choice only after OK is pressed. Any value other than the four named ones falls back to
        /// the on/off button.
        /// </summary>
        public void SetSelectedSnap(ESnapObject snap)
        {
            switch (snap)
            {
                case ESnapObject.Shapes:
                    this.nearestRadioButton.Checked = true;
                    break;
                case ESnapObject.Grid:
                    this.endPointRadioButton.Checked = true;
                    break;
                case ESnapObject.ShapesAndGrid:
                    this.intersectionRadioButton.Checked = true;
                    break;
                case ESnapObject.None:
                    this.onOffSnapRadioButton.Checked = true;
                    break;
                default:
                    this.onOffSnapRadioButton.Checked = true;
                    break;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This mapping mirrors SetSelectedSnap, so each of the four named values survives
                // a round trip. For example, Grid checks endPointRadioButton and reads back as
                // Grid.
                if (this.nearestRadioButton.Checked)
                {
                    selectedSnap = ESnapObject.Shapes;
                }
                else if (this.intersectionRadioButton.Checked)
                {
                    selectedSnap = ESnapObject.ShapesAndGrid;
                }
                else if (this.endPointRadioButton.Checked)
                {
                    selectedSnap = ESnapObject.Grid;
                }
                else if (this.onOffSnapRadioButton.Checked)
                {
                    selectedSnap = ESnapObject.None;
                }

            }
            catch { };

            Close();
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            // Closes without touching selectedSnap, which keeps whatever value it held before.
            Close();
        }
    }

}
