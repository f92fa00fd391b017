/*
 * A dialog for editing a MaterialProfile's type, price, rate and cap through a combo box and three
 * text boxes. RefreshDisplay fills the fields, either from the profile or, for the third combo
 * entry, from CadDocumentProvider results based on the buddy form's Options, and records a
 * snapshot of the text it shows. On OK, ValidateAndStore parses and range-checks the fields and
 * writes them into the profile. It flags the buddy form as changed only when a fresh snapshot
 * differs from the recorded one. Most of this work does nothing until BuddyForm is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;
namespace Holders
{
	/// <summary>
	/// Summary description for ValueEditorForm.
	/// </summary>
	public class ValueEditorForm : MainForm
	{
		private System.ComponentModel.IContainer components;

		private Panel typePanel;
		private ComboBox typeComboBox;
		private Label typeLabel;
		private TextBox capTextBox;
		private Label capLabel;
		private Label rateLabel;
		private TextBox rateTextBox;
		private Label priceLabel;
		private TextBox priceTextBox;
		private Button cancelButton;
		private Button okButton;
		/// <summary>
		/// The starting profile reads its three numbers from different table entries than
		/// ResetValue does, so a new form and a reset form need not show the same values.
		/// </summary>
		private MaterialProfile profile = new MaterialProfile(ResourceStrings.GetString(6388),
			CodeTable.GetDouble(2992),
			CodeTable.GetDouble(3000),
			CodeTable.GetDouble(3008));
		/// <summary>
		/// The text shown by RefreshDisplay and the text present at OK time, both in TakeSnapshot
		/// order; ValuesUnchanged compares them.
		/// </summary>
		private List<string> originalValues = new List<string>();
		private List<string> currentValues = new List<string>();
		public ValueEditorForm()
		{
			InitializeComponent();
			// Setting the index raises OnTypeChanged, but UpdateFieldState returns at once while
			// BuddyForm is null.
			typeComboBox.SelectedIndex = CodeTable.GetInt32(3016);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent()
		{
			cancelButton = new Button();
			okButton = new Button();
			priceLabel = new Label();
			priceTextBox = new TextBox();
			rateLabel = new Label();
			rateTextBox = new TextBox();
			capLabel = new Label();
			capTextBox = new TextBox();
			typePanel = new Panel();
			typeComboBox = new ComboBox();
			typeLabel = new Label();
			typePanel.SuspendLayout();
			SuspendLayout();

			// 
			// cancelButton
			// 
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cancelButton.Location = new System.Drawing.Point(8, 240);
			cancelButton.Name = ResourceStrings.GetString(1282);
			cancelButton.Size = new System.Drawing.Size(56, 24);
			cancelButton.TabIndex = 2;
			cancelButton.Text = ResourceStrings.GetString(478);
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click 
				+= new System.EventHandler(OnCancelClick);

			// 
			// okButton
			// 
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.Location = new System.Drawing.Point(208, 240);
			okButton.Name = ResourceStrings.GetString(443);
			okButton.Size = new System.Drawing.Size(56, 24);
			okButton.TabIndex = 3;
			okButton.Text = ResourceStrings.GetString(454);
			okButton.UseVisualStyleBackColor = true;
			okButton.Click 
				+= new System.EventHandler(OnOkClick);

			// 
			// priceLabel
			// 
			priceLabel.AutoSize = true;
			priceLabel.Location = new System.Drawing.Point(16, 72);
			priceLabel.Name = ResourceStrings.GetString(722);
			priceLabel.Size = new System.Drawing.Size(72, 16);
			priceLabel.TabIndex = 0;
			priceLabel.Text = ResourceStrings.GetString(6156);

			// 
			// priceTextBox
			// 
			priceTextBox.BorderStyle = BorderStyle.None;
			priceTextBox.Location = new System.Drawing.Point(200, 72);
			priceTextBox.Name = ResourceStrings.GetString(6217);
			priceTextBox.Size = new System.Drawing.Size(104, 16);
			priceTextBox.TabIndex = 1;

			// 
			// rateLabel
			// 
			rateLabel.AutoSize = true;
			rateLabel.Location = new System.Drawing.Point(16, 136);
			rateLabel.Name = ResourceStrings.GetString(294);
			rateLabel.Size = new System.Drawing.Size(72, 16);
			rateLabel.TabIndex = 6;
			rateLabel.Text = ResourceStrings.GetString(6246);

			// 
			// rateTextBox
			// 
			rateTextBox.BorderStyle = BorderStyle.None;
			rateTextBox.Location = new System.Drawing.Point(200, 136);
			rateTextBox.Name = ResourceStrings.GetString(6295);
			rateTextBox.Size = new System.Drawing.Size(104, 16);
			rateTextBox.TabIndex = 7;

			// 
			// capLabel
			// 
			capLabel.AutoSize = true;
			capLabel.Location = new System.Drawing.Point(16, 200);
			capLabel.Name = ResourceStrings.GetString(949);
			capLabel.Size = new System.Drawing.Size(72, 16);
			capLabel.TabIndex = 2;
			capLabel.Text = ResourceStrings.GetString(6314);

			// 
			// capTextBox
			// 
			capTextBox.BorderStyle = BorderStyle.None;
			capTextBox.Location = new System.Drawing.Point(200, 200);
			capTextBox.Name = ResourceStrings.GetString(6367);
			capTextBox.Size = new System.Drawing.Size(104, 16);
			capTextBox.TabIndex = 3;

			// 
			// typePanel
			// 
			typePanel.BorderStyle = BorderStyle.FixedSingle;
			typePanel.Controls.Add(typeComboBox);
			typePanel.Location = new System.Drawing.Point(0, 32);
			typePanel.Name = ResourceStrings.GetString(1301);
			typePanel.Size = new System.Drawing.Size(272, 152);
			typePanel.TabIndex = 9;

			// 
			// typeComboBox
			// 
			typeComboBox.Dock = DockStyle.Bottom;
			typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			typeComboBox.FormattingEnabled = true;
			typeComboBox.Items.AddRange(new object[] {
																										   ResourceStrings.GetString(6388),
																										   ResourceStrings.GetString(6401),
																										   ResourceStrings.GetString(6412)});
			typeComboBox.Location = new System.Drawing.Point(0, 128);
			typeComboBox.Name = ResourceStrings.GetString(6433);
			typeComboBox.Size = new System.Drawing.Size(272, 21);
			typeComboBox.TabIndex = 10;
			typeComboBox.SelectedIndexChanged 
				+= new System.EventHandler(OnTypeChanged);

			// 
			// typeLabel
			// 
			typeLabel.AutoSize = true;
			typeLabel.Location = new System.Drawing.Point(8, 8);
			typeLabel.Name = ResourceStrings.GetString(138);
			typeLabel.Size = new System.Drawing.Size(40, 16);
			typeLabel.TabIndex = 12;
			typeLabel.Text = ResourceStrings.GetString(6470);

			// 
			// ValueEditorForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(280, 310);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(priceLabel);
			Controls.Add(priceTextBox);
			Controls.Add(rateLabel);
			Controls.Add(rateTextBox);
			Controls.Add(capLabel);
			Controls.Add(capTextBox);
			Controls.Add(typePanel);
			Controls.Add(typeLabel);
			Name = ResourceStrings.GetString(6503);
			Text = ResourceStrings.GetString(6544);
			typePanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
		/// <summary>
		/// Replaces the profile with a new instance, so any caller still holding the old
		/// CurrentValue keeps the old numbers.
		/// </summary>
		public void ResetValue()
		{
			profile =new MaterialProfile(ResourceStrings.GetString(6388), 
				CodeTable.GetDouble(2776), 
				CodeTable.GetDouble(2784), 
				CodeTable.GetDouble(2792));
			RefreshDisplay();
		}
		public MaterialProfile CurrentValue
		{
			get
			{
				return profile;
			}
			set
			{
				profile = value;
			}
		}
		public override MainForm2 BuddyForm
		{
			get
			{
				return base.BuddyForm;
			}
			set
			{
				base.BuddyForm = value;
				// The display is refreshed first so that UpdateFieldState reads the combo text
				// taken from the profile.
				RefreshDisplay();
				UpdateFieldState();
			}
		}
		/// <summary>
		/// Order is price, rate, cap, type, and each entry is trimmed, so changes to whitespace
		/// alone do not count as edits.
		/// </summary>
		private List<string> TakeSnapshot()
		{
			List<string> values = new List<string>();
			values.Add(priceTextBox.Text.Trim());
			values.Add(rateTextBox.Text.Trim());
			values.Add(capTextBox.Text.Trim());
			values.Add(typeComboBox.Text.Trim());
			return values;
		}
		/// <summary>
		/// Compares entries by index and ordinal string equality. If currentValues is shorter than
		/// originalValues, the indexer throws and the catch reports the values as unchanged.
		/// </summary>
		private bool ValuesUnchanged()
		{
			try
			{
				for (int i = 0; i < originalValues.Count; ++i)
				{
					if (!string.Equals(originalValues[i], currentValues[i]))
					{
						return false;
					}
				}
				return true;
			}
			catch
			{
				return true;
			}
		}
		public void RefreshDisplay()
		{
			// Both lists are emptied even when BuddyForm is null, which leaves no baseline and
			// makes a later OK treat the values as unchanged.
			originalValues.Clear();
			currentValues.Clear();
			if (BuddyForm != null)
			{
				// The price and cap captions depend on whether the buddy form's Options text
				// matches one particular resource string.
				if (string.Equals(BuddyForm.Options.ToString(), ResourceStrings.GetString(1588)))
				{
					priceLabel.Text = ResourceStrings.GetString(6581);
					capLabel.Text = ResourceStrings.GetString(6592);
				}
				else
				{
					priceLabel.Text = ResourceStrings.GetString(6156);
					capLabel.Text = ResourceStrings.GetString(6314);
				}
				string taxType = profile.TaxType;
				typeComboBox.Text = taxType;
				// For the third combo entry the fields show calculated values rather than what the
				// profile stores.
				if (string.Equals(taxType, ResourceStrings.GetString(6412)))
				{
					double cap = CadDocumentProvider.CalculateCap(BuddyForm.Options.ToString());
					double price = CadDocumentProvider.CalculatePrice(BuddyForm.Options.ToString(), taxType);
					double rate = CadDocumentProvider.CalculateRate(taxType);
					capTextBox.Text = BuddyForm.FormatDistance(cap);
					priceTextBox.Text = BuddyForm.FormatDistance(price);
					rateTextBox.Text = BuddyForm.FormatDistance(rate);
				}
				else
				{
					capTextBox.Text = BuddyForm.FormatDistance(profile.Cap);
					priceTextBox.Text = BuddyForm.FormatDistance(profile.Price);
					rateTextBox.Text = BuddyForm.FormatDistance(profile.Rate);
				}
				// Taken only after every field is filled, so the baseline matches exactly what the
				// user sees.
				originalValues = TakeSnapshot();
			}
		}
		/// <summary>
		/// Only for the third type does this copy freshly calculated cap, price and rate into the
		/// profile and mark the buddy form as changed. For any other type it changes nothing apart
		/// from the combo text.
		/// </summary>
		public void CommitValue()
		{
			if (BuddyForm != null)
			{
				string taxType = profile.TaxType;
				typeComboBox.Text = taxType;
				if (string.Equals(taxType, ResourceStrings.GetString(6412)))
				{
					double cap = CadDocumentProvider.CalculateCap(BuddyForm.Options.ToString());
					double price = CadDocumentProvider.CalculatePrice(BuddyForm.Options.ToString(), taxType);
					double rate = CadDocumentProvider.CalculateRate(taxType);
					profile.Cap = cap;
					profile.Price = price;
					profile.Rate = rate;
					BuddyForm.HasChanges = true;
				}
			}
		}
		private bool ValidateAndStore()
		{
			try
			{
				// With no baseline, currentValues stays empty as well, so ValuesUnchanged loops
				// zero times and returns true.
				if (originalValues.Count > 0)
				{
					currentValues = TakeSnapshot();
				}
				string taxType = typeComboBox.Text;
				// Text that cannot be parsed makes Convert throw, and the catch returns false
				// without showing a message, so the dialog stays open.
				double cap = Convert.ToDouble(capTextBox.Text);
				double price = Convert.ToDouble(priceTextBox.Text);
				double rate = Convert.ToDouble(rateTextBox.Text);
				// Each check rejects values at or below a lower bound and above an upper bound,
				// and the message shows the field's current caption.
				if (cap <= CodeTable.GetDouble(2828) || cap > CodeTable.GetDouble(2836))
				{
					MessageBox.Show(string.Format(string.Concat(ResourceStrings.GetString(6609), capLabel.Text, ResourceStrings.GetString(6632)), CodeTable.GetInt32(2844), CodeTable.GetInt32(2848)), ResourceStrings.GetString(74), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				if (price <= CodeTable.GetDouble(2864) || price > CodeTable.GetDouble(2872))
				{
					MessageBox.Show(string.Format(string.Concat(ResourceStrings.GetString(6609), priceLabel.Text, ResourceStrings.GetString(6632)), CodeTable.GetInt32(2880), CodeTable.GetInt32(2884)), ResourceStrings.GetString(74), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				if (rate <= CodeTable.GetDouble(2900) || rate > CodeTable.GetDouble(2908))
				{
					MessageBox.Show(string.Format(string.Concat(ResourceStrings.GetString(6609), rateLabel.Text, ResourceStrings.GetString(6632)), CodeTable.GetInt32(2916), CodeTable.GetInt32(2920)), ResourceStrings.GetString(74), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				profile.TaxType = taxType;
				profile.Cap = cap;
				profile.Price = price;
				profile.Rate = rate;
				// The profile is updated even when nothing changed; only the changed flag depends
				// on the comparison.
				if (!ValuesUnchanged())
				{
					BuddyForm.HasChanges = true;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			RefreshDisplay();
		}
		private void OnOkClick(object sender, EventArgs e)
		{
			// Blank fields are caught here, before parsing, with their own message.
			if (priceTextBox.Text.Trim() == "" || rateTextBox.Text.Trim() == "" || capTextBox.Text.Trim() == "") 
			{
				MessageBox.Show(ResourceStrings.GetString(2386), ResourceStrings.GetString(74), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (ValidateAndStore())
			{
				Close();
			}
		}
		private void OnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
		private void UpdateFieldState()
		{
			try
			{
				if (BuddyForm == null)
				{
					return;
				}
				// Unlike RefreshDisplay, this reads the type from the combo box, so it follows the
				// user's selection rather than the stored profile.
				string taxType = typeComboBox.Text.Trim();
				if (string.Equals(taxType, ResourceStrings.GetString(6412)))
				{
					double cap = CadDocumentProvider.CalculateCap(BuddyForm.Options.ToString());
					double price = CadDocumentProvider.CalculatePrice(BuddyForm.Options.ToString(), taxType);
					double rate = CadDocumentProvider.CalculateRate(taxType);
					capTextBox.Text = BuddyForm.FormatDistance(cap);
					priceTextBox.Text = BuddyForm.FormatDistance(price);
					rateTextBox.Text = BuddyForm.FormatDistance(rate);
					priceTextBox.ReadOnly = true;
					rateTextBox.ReadOnly = true;
					capTextBox.ReadOnly = true;
				}
				else
				{
					priceTextBox.ReadOnly = false;
					rateTextBox.ReadOnly = false;
					capTextBox.ReadOnly = false;
				}
			}
			catch
			{
				// On any failure the fields are left editable, so the user can still type values.
				priceTextBox.ReadOnly = false;
				rateTextBox.ReadOnly = false;
				capTextBox.ReadOnly = false;
			}
		}
		/// <summary>
		/// Runs on every selection change, including changes made by code.
		/// </summary>
		private void OnTypeChanged(object sender, EventArgs e)
		{
			UpdateFieldState();
		}
	}
}
