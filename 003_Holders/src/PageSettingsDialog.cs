namespace Holders {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	/// <summary>
	/// Dialog that edits the paper size and orientation of a ProjectInfo2 entry and passes each
	/// change on to BuddyForm.
	/// </summary>
	public class PageSettingsDialog : MainForm{ 
		// Fields
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblPaperSize;
		private System.Windows.Forms.ComboBox cmbPaperSize;
		private System.Windows.Forms.Panel pnlPaperSize;
		private System.Windows.Forms.Panel pnlOrientation;
		private System.Windows.Forms.ComboBox cmbOrientation;
		private System.Windows.Forms.Label lblOrientation;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		
		// Methods
		public PageSettingsDialog() : base() {
			// InitializeComponent has to run first because it creates the combo boxes whose
			// starting indexes are set next; OnLoad later replaces these with the current entry's
			// values.
			this.InitializeComponent();
			this.cmbOrientation.SelectedIndex = CodeTable.GetInt(11188);
			this.cmbPaperSize.SelectedIndex = CodeTable.GetInt(11192);
		}
		
		public void ResetCurrentEntry() {
			CurrentEntry = new ProjectInfo2(ResourceStrings.GetString(21694), ResourceStrings.GetString(6747));
		}
		
		/// <summary>
		/// The default entry takes the first paper-size item and the first orientation item listed
		/// in InitializeComponent; ResetCurrentEntry rebuilds exactly this value.
		/// </summary>
		private ProjectInfo2 currentEntry = new ProjectInfo2(ResourceStrings.GetString(21694), ResourceStrings.GetString(6747));
		
		public ProjectInfo2 CurrentEntry {  
			get{
				return this.currentEntry;
			} 
			set{
				this.currentEntry = value;
				// A new entry re-applies its orientation to BuddyForm only when one is attached;
				// the branch depends on whether the orientation equals the first orientation item.
				if (this.BuddyForm != null)
				{
					if (this.currentEntry.Orientation == ResourceStrings.GetString(6747))
					{
						this.BuddyForm.SetOrientation(CodeTable.GetInt(10868) != 0);
					}
					else
					{
						this.BuddyForm.SetOrientation(CodeTable.GetInt(10872) != 0);
					}
				}
			}
		}
		
		protected override void OnLoad(System.EventArgs e) {
			base.OnLoad(e);
			// Setting Text selects the matching list item, so the entry's stored values take over
			// from the constructor's indexes.
			this.cmbOrientation.Text = this.currentEntry.Orientation;
			this.cmbPaperSize.Text = this.currentEntry.PaperSize;
		}
		
		private void btnOK_Click(object sender, System.EventArgs e) {
			string orientation = Convert.ToString(this.cmbOrientation.SelectedItem);
			string paperSize = Convert.ToString(this.cmbPaperSize.SelectedItem);
			// Either difference enters the block: a paper-size change refreshes views, an
			// orientation change refreshes the grid, and HasChanges is set once.
			if ((orientation == this.currentEntry.Orientation) == false | (paperSize == this.currentEntry.PaperSize) == false)
			{
				if (paperSize != this.currentEntry.PaperSize)
				{
					this.currentEntry.PaperSize = paperSize;
					this.BuddyForm.RefreshViews();
				}
				if (orientation != this.currentEntry.Orientation)
				{
					this.currentEntry.Orientation = orientation;
					this.BuddyForm.RefreshGrid();
				}
				this.BuddyForm.HasChanges = (CodeTable.GetInt(10876) != 0);
			}
			// This runs even when nothing changed, so BuddyForm always matches the selection on
			// close.
			this.UpdateOrientation();
			this.Close();
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e) {
			this.Close();
		}
		
		public override MainForm2 BuddyForm {  
			get{
				return base.BuddyForm;
			} 
			set{
				base.BuddyForm = value;
				// Attaching a form syncs its orientation at once with the current combo selection.
				this.UpdateOrientation();
			}
		}
		
		private void UpdateOrientation() {
			if (this.BuddyForm != null)
			{
				// Reads the combo selection, not the entry, so it can differ from the CurrentEntry
				// setter before OK saves.
				if (Convert.ToString(this.cmbOrientation.SelectedItem) == ResourceStrings.GetString(6747))
				{
					this.BuddyForm.SetOrientation(CodeTable.GetInt(10880) != 0);
				}
				else
				{
					this.BuddyForm.SetOrientation(CodeTable.GetInt(10884) != 0);
				}
			}
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing)
			{
				if ((this.components != null))
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			this.lblPaperSize = new System.Windows.Forms.Label();
			this.cmbPaperSize = new System.Windows.Forms.ComboBox();
			this.pnlPaperSize = new System.Windows.Forms.Panel();
			this.pnlOrientation = new System.Windows.Forms.Panel();
			this.cmbOrientation = new System.Windows.Forms.ComboBox();
			this.lblOrientation = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlPaperSize.SuspendLayout();
			this.pnlOrientation.SuspendLayout();
			this.SuspendLayout();
			this.lblPaperSize.AutoSize = (CodeTable.GetInt(10888) != 0);
			this.lblPaperSize.Location = new System.Drawing.Point(CodeTable.GetInt(10892), CodeTable.GetInt(10896));
			this.lblPaperSize.Name = ResourceStrings.GetString(138);
			this.lblPaperSize.Size = new System.Drawing.Size(CodeTable.GetInt(10900), CodeTable.GetInt(10904));
			this.lblPaperSize.TabIndex = CodeTable.GetInt(10908);
			this.lblPaperSize.Text = ResourceStrings.GetString(18595);
			this.cmbPaperSize.Dock = ((System.Windows.Forms.DockStyle)(CodeTable.GetInt(10912)));
			this.cmbPaperSize.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(CodeTable.GetInt(10916)));
			this.cmbPaperSize.FormattingEnabled = (CodeTable.GetInt(10920) != 0);
			this.cmbPaperSize.Items.AddRange(new object[] {
						ResourceStrings.GetString(21694),
						ResourceStrings.GetString(21719),
						ResourceStrings.GetString(21744),
						ResourceStrings.GetString(21769),
						ResourceStrings.GetString(1588)});
			this.cmbPaperSize.Location = new System.Drawing.Point(CodeTable.GetInt(10948), CodeTable.GetInt(10952));
			this.cmbPaperSize.Name = ResourceStrings.GetString(21826);
			this.cmbPaperSize.Size = new System.Drawing.Size(CodeTable.GetInt(10956), CodeTable.GetInt(10960));
			this.cmbPaperSize.TabIndex = CodeTable.GetInt(10964);
			this.pnlPaperSize.BorderStyle = ((System.Windows.Forms.BorderStyle)(CodeTable.GetInt(10968)));
			this.pnlPaperSize.Controls.Add(this.cmbPaperSize);
			this.pnlPaperSize.Location = new System.Drawing.Point(CodeTable.GetInt(10972), CodeTable.GetInt(10976));
			this.pnlPaperSize.Name = ResourceStrings.GetString(1301);
			this.pnlPaperSize.Size = new System.Drawing.Size(CodeTable.GetInt(10980), CodeTable.GetInt(10984));
			this.pnlPaperSize.TabIndex = CodeTable.GetInt(10988);
			this.pnlOrientation.BorderStyle = ((System.Windows.Forms.BorderStyle)(CodeTable.GetInt(10992)));
			this.pnlOrientation.Controls.Add(this.cmbOrientation);
			this.pnlOrientation.Location = new System.Drawing.Point(CodeTable.GetInt(10996), CodeTable.GetInt(11000));
			this.pnlOrientation.Name = ResourceStrings.GetString(1402);
			this.pnlOrientation.Size = new System.Drawing.Size(CodeTable.GetInt(11004), CodeTable.GetInt(11008));
			this.pnlOrientation.TabIndex = CodeTable.GetInt(11012);
			this.cmbOrientation.Dock = ((System.Windows.Forms.DockStyle)(CodeTable.GetInt(11016)));
			this.cmbOrientation.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(CodeTable.GetInt(11020)));
			this.cmbOrientation.FormattingEnabled = (CodeTable.GetInt(11024) != 0);
			this.cmbOrientation.Items.AddRange(new object[] {
						ResourceStrings.GetString(6747),
						ResourceStrings.GetString(21853)});
			this.cmbOrientation.Location = new System.Drawing.Point(CodeTable.GetInt(11040), CodeTable.GetInt(11044));
			this.cmbOrientation.Name = ResourceStrings.GetString(21884);
			this.cmbOrientation.Size = new System.Drawing.Size(CodeTable.GetInt(11048), CodeTable.GetInt(11052));
			this.cmbOrientation.TabIndex = CodeTable.GetInt(11056);
			this.lblOrientation.AutoSize = (CodeTable.GetInt(11060) != 0);
			this.lblOrientation.Location = new System.Drawing.Point(CodeTable.GetInt(11064), CodeTable.GetInt(11068));
			this.lblOrientation.Name = ResourceStrings.GetString(216);
			this.lblOrientation.Size = new System.Drawing.Size(CodeTable.GetInt(11072), CodeTable.GetInt(11076));
			this.lblOrientation.TabIndex = CodeTable.GetInt(11080);
			this.lblOrientation.Text = ResourceStrings.GetString(18618);
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(CodeTable.GetInt(11084)));
			this.btnOK.Location = new System.Drawing.Point(CodeTable.GetInt(11088), CodeTable.GetInt(11092));
			this.btnOK.Name = ResourceStrings.GetString(443);
			this.btnOK.Size = new System.Drawing.Size(CodeTable.GetInt(11096), CodeTable.GetInt(11100));
			this.btnOK.TabIndex = CodeTable.GetInt(11104);
			this.btnOK.Text = ResourceStrings.GetString(454);
			this.btnOK.UseVisualStyleBackColor = (CodeTable.GetInt(11108) != 0);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(CodeTable.GetInt(11112)));
			this.btnCancel.Location = new System.Drawing.Point(CodeTable.GetInt(11116), CodeTable.GetInt(11120));
			this.btnCancel.Name = ResourceStrings.GetString(1282);
			this.btnCancel.Size = new System.Drawing.Size(CodeTable.GetInt(11124), CodeTable.GetInt(11128));
			this.btnCancel.TabIndex = CodeTable.GetInt(11132);
			this.btnCancel.Text = ResourceStrings.GetString(478);
			this.btnCancel.UseVisualStyleBackColor = (CodeTable.GetInt(11136) != 0);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(CodeTable.GetSingle(11140), CodeTable.GetSingle(11144));
			this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(CodeTable.GetInt(11148)));
			this.ClientSize = new System.Drawing.Size(CodeTable.GetInt(11152), CodeTable.GetInt(11156));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlOrientation);
			this.Controls.Add(this.lblOrientation);
			this.Controls.Add(this.pnlPaperSize);
			this.Controls.Add(this.lblPaperSize);
			this.Margin = new System.Windows.Forms.Padding(CodeTable.GetInt(11160), CodeTable.GetInt(11164), CodeTable.GetInt(11168), CodeTable.GetInt(11172));
			this.Name = ResourceStrings.GetString(21915);
			this.Text = ResourceStrings.GetString(2674);
			this.pnlPaperSize.ResumeLayout(CodeTable.GetInt(11176) != 0);
			this.pnlOrientation.ResumeLayout(CodeTable.GetInt(11180) != 0);
			this.ResumeLayout(CodeTable.GetInt(11184) != 0);
			this.PerformLayout();
		}
	}
}
