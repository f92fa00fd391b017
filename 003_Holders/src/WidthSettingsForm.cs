/*
 * Edits the six numeric values and three on/off flags of the ShapeOption held in
 * csvWallStandribData through a dialog derived from MainForm. UpdateFromSettings copies the stored
 * values into the text boxes and radio buttons and converts most lengths into the CAD unit taken
 * from BuddyForm. It then takes a snapshot of what is shown. The radio buttons and the
 * FlushThickness box drive three Update methods, which recompute dependent boxes and enable or
 * disable them. On OK, TestTextBox parses and range-checks every box and writes the values back
 * into the ShapeOption. It marks BuddyForm as changed when the snapshots differ.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Holders
{
	public class WidthSettingsForm : MainForm
	{
		private System.ComponentModel.IContainer components;

		#region 窗体控件

		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.TextBox textBoxInDesignFloorElev;
		private System.Windows.Forms.Label labelInDesignFloorText;
		private System.Windows.Forms.TextBox textBoxOutDesignFloorElev;
		private System.Windows.Forms.Label labelOutDesignFloorText;
		private System.Windows.Forms.TextBox textBoxInDesignWaterElev;
		private System.Windows.Forms.Label labelInDesignWaterText;
		private System.Windows.Forms.TextBox textBoxOutDesignWaterElev;
		private System.Windows.Forms.Label labelOutDesignWaterText;
		private System.Windows.Forms.TextBox textBoxInLowestWaterElev;
		private System.Windows.Forms.Label labelInLowestWaterText;
		private System.Windows.Forms.TextBox textBoxFlushThickness;
		// 确认按钮
		private System.Windows.Forms.Button buttonOk;
		// 取消按钮
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Each panel holds one radio pair, so checking one button clears its partner.
		/// UpdateFromSettings relies on this by setting only one button of each pair.
		/// </summary>
		private System.Windows.Forms.Panel panelInStorageRegion;
		private System.Windows.Forms.RadioButton radioButtonInNoWater;
		private System.Windows.Forms.RadioButton radioButtonInWater;
		private System.Windows.Forms.Panel panelOutStorageRegion;
		private System.Windows.Forms.RadioButton radioButtonOutNoWater;
		private System.Windows.Forms.RadioButton radioButtonOutWater;
		private System.Windows.Forms.Panel panelBodyType;
		/// <summary>
		/// radioButton04 feeds ShowTitle; radioButton02 is its partner in panelBodyType.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton02;
		private System.Windows.Forms.RadioButton radioButton04;

		#endregion

		#region 单位切换

		/// <summary>
		/// CAD系统长度单位
		/// </summary>
		private DalbeTec.UnitSystemWidthGarranix cadUnit;

		#endregion

		#region 取值范围

		/// <summary>
		/// Lower bounds used by TestTextBox. A value equal to its bound is rejected because the
		/// checks use &lt;=. Four of the bounds are converted to the CAD unit before comparing; the
		/// InLowestWater and InDesignWater bounds are used as stored.
		/// </summary>
		private readonly double minFlushThickness;
		private readonly double minOutDesignWaterElev;
		private readonly double minInLowestWaterElev;
		private readonly double minInDesignWaterElev;
		private readonly double minInDesignFloorElev;
		private readonly double minOutDesignFloorElev;

		#endregion

		/// <summary>
		/// The options being edited. Settings reads and replaces this field, and TestTextBox and
		/// StoreValues write into it.
		/// </summary>
		private ShapeOption csvWallStandribData = new ShapeOption(
				CodeTable.GetDouble(1500),
				CodeTable.GetDouble(1508),
				CodeTable.GetDouble(1516),
				CodeTable.GetDouble(1524),
				CodeTable.GetDouble(1532),
				CodeTable.GetDouble(1540));

		#region 时刻监控文本框内容

		/// <summary>
		/// 记录值之前版本
		/// </summary>
		private List<string> textValueOld = new List<string>();
		/// <summary>
		/// 记录当前的数据版本
		/// </summary>
		private List<string> textValueNow = new List<string>();

		#endregion

		#region 取值范围

		/// <summary>
		/// Upper bounds used by TestTextBox, and they are inclusive. For example, with limits 100
		/// and 500, a value of 500 passes and 500.1 is rejected.
		/// </summary>
		private readonly double maxFlushThickness = CodeTable.GetDouble(1548);
		private readonly double maxOutDesignWaterElev = CodeTable.GetDouble(1556);
		private readonly double maxInLowestWaterElev = CodeTable.GetDouble(1564);
		private readonly double maxInDesignWaterElev = CodeTable.GetDouble(1572);
		private readonly double maxInDesignFloorElev = CodeTable.GetDouble(1580);
		private readonly double maxOutDesignFloorElev = CodeTable.GetDouble(1588);

		#endregion

		/// <summary>
		/// Builds the controls only. Values appear once BuddyForm is set or the form loads, since
		/// both of those call UpdateFromSettings.
		/// </summary>
		public WidthSettingsForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Releases the designer container when managed resources are being disposed, then lets the
		/// base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelText = new System.Windows.Forms.Label();
			this.textBoxInDesignFloorElev = new System.Windows.Forms.TextBox();
			this.labelInDesignFloorText = new System.Windows.Forms.Label();
			this.textBoxOutDesignFloorElev = new System.Windows.Forms.TextBox();
			this.labelOutDesignFloorText = new System.Windows.Forms.Label();
			this.textBoxInDesignWaterElev = new System.Windows.Forms.TextBox();
			this.labelInDesignWaterText = new System.Windows.Forms.Label();
			this.textBoxOutDesignWaterElev = new System.Windows.Forms.TextBox();
			this.labelOutDesignWaterText = new System.Windows.Forms.Label();
			this.textBoxInLowestWaterElev = new System.Windows.Forms.TextBox();
			this.labelInLowestWaterText = new System.Windows.Forms.Label();
			this.textBoxFlushThickness = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.panelInStorageRegion = new System.Windows.Forms.Panel();
			this.radioButtonInNoWater = new System.Windows.Forms.RadioButton();
			this.radioButtonInWater = new System.Windows.Forms.RadioButton();
			this.panelOutStorageRegion = new System.Windows.Forms.Panel();
			this.radioButtonOutNoWater = new System.Windows.Forms.RadioButton();
			this.radioButtonOutWater = new System.Windows.Forms.RadioButton();
			this.panelBodyType = new System.Windows.Forms.Panel();
			this.radioButton02 = new System.Windows.Forms.RadioButton();
			this.radioButton04 = new System.Windows.Forms.RadioButton();
			this.panelInStorageRegion.SuspendLayout();
			this.panelOutStorageRegion.SuspendLayout();
			this.panelBodyType.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.AutoSize = CodeTable.GetInt(556) != 0;
			this.labelText.Location = new System.Drawing.Point(CodeTable.GetInt(560), CodeTable.GetInt(564));
			this.labelText.Name = ResourceStrings.Get(722);
			this.labelText.Size = new System.Drawing.Size(CodeTable.GetInt(568), CodeTable.GetInt(572));
			this.labelText.TabIndex = CodeTable.GetInt(576);
			this.labelText.Text = ResourceStrings.Get(737);
			// 
			// textBoxInDesignFloorElev
			// 
			this.textBoxInDesignFloorElev.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt(580);
			this.textBoxInDesignFloorElev.Location = new System.Drawing.Point(CodeTable.GetInt(584), CodeTable.GetInt(588));
			this.textBoxInDesignFloorElev.Name = ResourceStrings.Get(828);
			this.textBoxInDesignFloorElev.Size = new System.Drawing.Size(CodeTable.GetInt(592), CodeTable.GetInt(596));
			this.textBoxInDesignFloorElev.TabIndex = CodeTable.GetInt(600);
			// 
			// labelInDesignFloorText
			// 
			this.labelInDesignFloorText.AutoSize = CodeTable.GetInt(604) != 0;
			this.labelInDesignFloorText.Location = new System.Drawing.Point(CodeTable.GetInt(608), CodeTable.GetInt(612));
			this.labelInDesignFloorText.Name = ResourceStrings.Get(294);
			this.labelInDesignFloorText.Size = new System.Drawing.Size(CodeTable.GetInt(616), CodeTable.GetInt(620));
			this.labelInDesignFloorText.TabIndex = CodeTable.GetInt(624);
			this.labelInDesignFloorText.Text = ResourceStrings.Get(839);
			// 
			// textBoxOutDesignFloorElev
			// 
			this.textBoxOutDesignFloorElev.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt(628);
			this.textBoxOutDesignFloorElev.Location = new System.Drawing.Point(CodeTable.GetInt(632), CodeTable.GetInt(636));
			this.textBoxOutDesignFloorElev.Name = ResourceStrings.Get(924);
			this.textBoxOutDesignFloorElev.Size = new System.Drawing.Size(CodeTable.GetInt(640), CodeTable.GetInt(644));
			this.textBoxOutDesignFloorElev.TabIndex = CodeTable.GetInt(648);
			// 
			// labelOutDesignFloorText
			// 
			this.labelOutDesignFloorText.AutoSize = CodeTable.GetInt(652) != 0;
			this.labelOutDesignFloorText.Location = new System.Drawing.Point(CodeTable.GetInt(656), CodeTable.GetInt(660));
			this.labelOutDesignFloorText.Name = ResourceStrings.Get(949);
			this.labelOutDesignFloorText.Size = new System.Drawing.Size(CodeTable.GetInt(664), CodeTable.GetInt(668));
			this.labelOutDesignFloorText.TabIndex = CodeTable.GetInt(672);
			this.labelOutDesignFloorText.Text = ResourceStrings.Get(970);
			// 
			// textBoxInDesignWaterElev
			// 
			this.textBoxInDesignWaterElev.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt(676);
			this.textBoxInDesignWaterElev.Location = new System.Drawing.Point(CodeTable.GetInt(680), CodeTable.GetInt(684));
			this.textBoxInDesignWaterElev.Name = ResourceStrings.Get(1025);
			this.textBoxInDesignWaterElev.Size = new System.Drawing.Size(CodeTable.GetInt(688), CodeTable.GetInt(692));
			this.textBoxInDesignWaterElev.TabIndex = CodeTable.GetInt(696);
			// 
			// labelInDesignWaterText
			// 
			this.labelInDesignWaterText.AutoSize = CodeTable.GetInt(700) != 0;
			this.labelInDesignWaterText.Location = new System.Drawing.Point(CodeTable.GetInt(704), CodeTable.GetInt(708));
			this.labelInDesignWaterText.Name = ResourceStrings.Get(138);
			this.labelInDesignWaterText.Size = new System.Drawing.Size(CodeTable.GetInt(712), CodeTable.GetInt(716));
			this.labelInDesignWaterText.TabIndex = CodeTable.GetInt(720);
			this.labelInDesignWaterText.Text = ResourceStrings.Get(1052);
			// 
			// textBoxOutDesignWaterElev
			// 
			this.textBoxOutDesignWaterElev.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt(724);
			this.textBoxOutDesignWaterElev.Location = new System.Drawing.Point(CodeTable.GetInt(728), CodeTable.GetInt(732));
			this.textBoxOutDesignWaterElev.Name = ResourceStrings.Get(1133);
			this.textBoxOutDesignWaterElev.Size = new System.Drawing.Size(CodeTable.GetInt(736), CodeTable.GetInt(740));
			this.textBoxOutDesignWaterElev.TabIndex = CodeTable.GetInt(744);
			// 
			// labelOutDesignWaterText
			// 
			this.labelOutDesignWaterText.AutoSize = CodeTable.GetInt(748) != 0;
			this.labelOutDesignWaterText.Location = new System.Drawing.Point(CodeTable.GetInt(752), CodeTable.GetInt(756));
			this.labelOutDesignWaterText.Name = ResourceStrings.Get(216);
			this.labelOutDesignWaterText.Size = new System.Drawing.Size(CodeTable.GetInt(760), CodeTable.GetInt(764));
			this.labelOutDesignWaterText.TabIndex = CodeTable.GetInt(768);
			this.labelOutDesignWaterText.Text = ResourceStrings.Get(1158);
			// 
			// textBoxInLowestWaterElev
			// 
			this.textBoxInLowestWaterElev.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt(772);
			this.textBoxInLowestWaterElev.Location = new System.Drawing.Point(CodeTable.GetInt(776), CodeTable.GetInt(780));
			this.textBoxInLowestWaterElev.Name = ResourceStrings.Get(1169);
			this.textBoxInLowestWaterElev.Size = new System.Drawing.Size(CodeTable.GetInt(784), CodeTable.GetInt(788));
			this.textBoxInLowestWaterElev.TabIndex = CodeTable.GetInt(792);
			// 
			// labelInLowestWaterText
			// 
			this.labelInLowestWaterText.AutoSize = CodeTable.GetInt(796) != 0;
			this.labelInLowestWaterText.Location = new System.Drawing.Point(CodeTable.GetInt(800), CodeTable.GetInt(804));
			this.labelInLowestWaterText.Name = ResourceStrings.Get(506);
			this.labelInLowestWaterText.Size = new System.Drawing.Size(CodeTable.GetInt(808), CodeTable.GetInt(812));
			this.labelInLowestWaterText.TabIndex = CodeTable.GetInt(816);
			this.labelInLowestWaterText.Text = ResourceStrings.Get(1186);
			// 
			// textBoxFlushThickness
			// 
			this.textBoxFlushThickness.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt(820);
			this.textBoxFlushThickness.Location = new System.Drawing.Point(CodeTable.GetInt(824), CodeTable.GetInt(828));
			this.textBoxFlushThickness.Name = ResourceStrings.Get(1271);
			this.textBoxFlushThickness.Size = new System.Drawing.Size(CodeTable.GetInt(832), CodeTable.GetInt(836));
			this.textBoxFlushThickness.TabIndex = CodeTable.GetInt(840);
			this.textBoxFlushThickness.TextChanged += new System.EventHandler(this.TextBoxFlushThickness_TextChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt(844);
			this.buttonCancel.Location = new System.Drawing.Point(CodeTable.GetInt(848), CodeTable.GetInt(852));
			this.buttonCancel.Name = ResourceStrings.Get(1282);
			this.buttonCancel.Size = new System.Drawing.Size(CodeTable.GetInt(856), CodeTable.GetInt(860));
			this.buttonCancel.TabIndex = CodeTable.GetInt(864);
			this.buttonCancel.Text = ResourceStrings.Get(478);
			this.buttonCancel.UseVisualStyleBackColor = CodeTable.GetInt(868) != 0;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt(872);
			this.buttonOk.Location = new System.Drawing.Point(CodeTable.GetInt(876), CodeTable.GetInt(880));
			this.buttonOk.Name = ResourceStrings.Get(443);
			this.buttonOk.Size = new System.Drawing.Size(CodeTable.GetInt(884), CodeTable.GetInt(888));
			this.buttonOk.TabIndex = CodeTable.GetInt(892);
			this.buttonOk.Text = ResourceStrings.Get(454);
			this.buttonOk.UseVisualStyleBackColor = CodeTable.GetInt(896) != 0;
			this.buttonOk.Click += new System.EventHandler(this.ButtonOk_Click);
			// 
			// panelInStorageRegion
			// 
			this.panelInStorageRegion.Controls.Add(this.radioButtonInNoWater);
			this.panelInStorageRegion.Controls.Add(this.radioButtonInWater);
			this.panelInStorageRegion.Location = new System.Drawing.Point(CodeTable.GetInt(900), CodeTable.GetInt(904));
			this.panelInStorageRegion.Name = ResourceStrings.Get(1301);
			this.panelInStorageRegion.Size = new System.Drawing.Size(CodeTable.GetInt(908), CodeTable.GetInt(912));
			this.panelInStorageRegion.TabIndex = CodeTable.GetInt(916);
			// 
			// radioButtonInNoWater
			// 
			this.radioButtonInNoWater.AutoSize = CodeTable.GetInt(920) != 0;
			this.radioButtonInNoWater.Location = new System.Drawing.Point(CodeTable.GetInt(924), CodeTable.GetInt(928));
			this.radioButtonInNoWater.Name = ResourceStrings.Get(1314);
			this.radioButtonInNoWater.Size = new System.Drawing.Size(CodeTable.GetInt(932), CodeTable.GetInt(936));
			this.radioButtonInNoWater.TabIndex = CodeTable.GetInt(940);
			this.radioButtonInNoWater.Text = ResourceStrings.Get(1349);
			this.radioButtonInNoWater.UseVisualStyleBackColor = CodeTable.GetInt(944) != 0;
			this.radioButtonInNoWater.CheckedChanged += new System.EventHandler(this.RadioButtonInNoWater_CheckedChanged);
			// 
			// radioButtonInWater
			// 
			this.radioButtonInWater.AutoSize = CodeTable.GetInt(948) != 0;
			this.radioButtonInWater.Checked = CodeTable.GetInt(952) != 0;
			this.radioButtonInWater.Location = new System.Drawing.Point(CodeTable.GetInt(956), CodeTable.GetInt(960));
			this.radioButtonInWater.Name = ResourceStrings.Get(1362);
			this.radioButtonInWater.Size = new System.Drawing.Size(CodeTable.GetInt(964), CodeTable.GetInt(968));
			this.radioButtonInWater.TabIndex = CodeTable.GetInt(972);
			this.radioButtonInWater.TabStop = CodeTable.GetInt(976) != 0;
			this.radioButtonInWater.Text = ResourceStrings.Get(1393);
			this.radioButtonInWater.UseVisualStyleBackColor = CodeTable.GetInt(980) != 0;
			this.radioButtonInWater.CheckedChanged += new System.EventHandler(this.RadioButton_In_Water_CheckedChanged);
			// 
			// panelOutStorageRegion
			// 
			this.panelOutStorageRegion.Controls.Add(this.radioButtonOutNoWater);
			this.panelOutStorageRegion.Controls.Add(this.radioButtonOutWater);
			this.panelOutStorageRegion.Location = new System.Drawing.Point(CodeTable.GetInt(984), CodeTable.GetInt(988));
			this.panelOutStorageRegion.Name = ResourceStrings.Get(1402);
			this.panelOutStorageRegion.Size = new System.Drawing.Size(CodeTable.GetInt(992), CodeTable.GetInt(996));
			this.panelOutStorageRegion.TabIndex = CodeTable.GetInt(1000);
			// 
			// radioButtonOutNoWater
			// 
			this.radioButtonOutNoWater.AutoSize = CodeTable.GetInt(1004) != 0;
			this.radioButtonOutNoWater.Location = new System.Drawing.Point(CodeTable.GetInt(1008), CodeTable.GetInt(1012));
			this.radioButtonOutNoWater.Name = ResourceStrings.Get(1415);
			this.radioButtonOutNoWater.Size = new System.Drawing.Size(CodeTable.GetInt(1016), CodeTable.GetInt(1020));
			this.radioButtonOutNoWater.TabIndex = CodeTable.GetInt(1024);
			this.radioButtonOutNoWater.Text = ResourceStrings.Get(1349);
			this.radioButtonOutNoWater.UseVisualStyleBackColor = CodeTable.GetInt(1028) != 0;
			this.radioButtonOutNoWater.CheckedChanged += new System.EventHandler(this.RadioButtonOutNoWater_CheckedChanged);
			// 
			// radioButtonOutWater
			// 
			this.radioButtonOutWater.AutoSize = CodeTable.GetInt(1032) != 0;
			this.radioButtonOutWater.Checked = CodeTable.GetInt(1036) != 0;
			this.radioButtonOutWater.Location = new System.Drawing.Point(CodeTable.GetInt(1040), CodeTable.GetInt(1044));
			this.radioButtonOutWater.Name = ResourceStrings.Get(1440);
			this.radioButtonOutWater.Size = new System.Drawing.Size(CodeTable.GetInt(1048), CodeTable.GetInt(1052));
			this.radioButtonOutWater.TabIndex = CodeTable.GetInt(1056);
			this.radioButtonOutWater.TabStop = CodeTable.GetInt(1060) != 0;
			this.radioButtonOutWater.Text = ResourceStrings.Get(1393);
			this.radioButtonOutWater.UseVisualStyleBackColor = CodeTable.GetInt(1064) != 0;
			this.radioButtonOutWater.CheckedChanged += new System.EventHandler(this.RadioButton_Out_Water_CheckedChanged);
			// 
			// panelBodyType
			// 
			this.panelBodyType.Controls.Add(this.radioButton02);
			this.panelBodyType.Controls.Add(this.radioButton04);
			this.panelBodyType.Location = new System.Drawing.Point(CodeTable.GetInt(1068), CodeTable.GetInt(1072));
			this.panelBodyType.Name = ResourceStrings.Get(1461);
			this.panelBodyType.Size = new System.Drawing.Size(CodeTable.GetInt(1076), CodeTable.GetInt(1080));
			this.panelBodyType.TabIndex = CodeTable.GetInt(1084);
			// 
			// radioButton02
			// 
			this.radioButton02.AutoSize = CodeTable.GetInt(1088) != 0;
			this.radioButton02.Location = new System.Drawing.Point(CodeTable.GetInt(1092), CodeTable.GetInt(1096));
			this.radioButton02.Name = ResourceStrings.Get(1474);
			this.radioButton02.Size = new System.Drawing.Size(CodeTable.GetInt(1100), CodeTable.GetInt(1104));
			this.radioButton02.TabIndex = CodeTable.GetInt(1108);
			this.radioButton02.Text = ResourceStrings.Get(1349);
			this.radioButton02.UseVisualStyleBackColor = CodeTable.GetInt(1112) != 0;
			this.radioButton02.CheckedChanged += new System.EventHandler(this.RadioButton02_CheckedChanged);
			// 
			// radioButton04
			// 
			this.radioButton04.AutoSize = CodeTable.GetInt(1116) != 0;
			this.radioButton04.Checked = CodeTable.GetInt(1120) != 0;
			this.radioButton04.Location = new System.Drawing.Point(CodeTable.GetInt(1124), CodeTable.GetInt(1128));
			this.radioButton04.Name = ResourceStrings.Get(1513);
			this.radioButton04.Size = new System.Drawing.Size(CodeTable.GetInt(1132), CodeTable.GetInt(1136));
			this.radioButton04.TabIndex = CodeTable.GetInt(1140);
			this.radioButton04.TabStop = CodeTable.GetInt(1144) != 0;
			this.radioButton04.Text = ResourceStrings.Get(1393);
			this.radioButton04.UseVisualStyleBackColor = CodeTable.GetInt(1148) != 0;
			this.radioButton04.CheckedChanged += new System.EventHandler(this.RadioButton04_CheckedChanged);
			// 
			// WidthSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(CodeTable.GetSingle(1152), CodeTable.GetSingle(1156));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)CodeTable.GetInt(1160);
			this.ClientSize = new System.Drawing.Size(CodeTable.GetInt(1164), CodeTable.GetInt(1168));
			this.Controls.Add(this.panelBodyType);
			this.Controls.Add(this.panelOutStorageRegion);
			this.Controls.Add(this.panelInStorageRegion);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.labelInDesignWaterText);
			this.Controls.Add(this.textBoxOutDesignWaterElev);
			this.Controls.Add(this.labelOutDesignWaterText);
			this.Controls.Add(this.textBoxInLowestWaterElev);
			this.Controls.Add(this.labelInLowestWaterText);
			this.Controls.Add(this.textBoxFlushThickness);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.textBoxInDesignFloorElev);
			this.Controls.Add(this.labelInDesignFloorText);
			this.Controls.Add(this.textBoxOutDesignFloorElev);
			this.Controls.Add(this.labelOutDesignFloorText);
			this.Controls.Add(this.textBoxInDesignWaterElev);
			this.Name = ResourceStrings.Get(1548);
			this.Text = ResourceStrings.Get(1571);
			this.panelInStorageRegion.ResumeLayout(CodeTable.GetInt(1172) != 0);
			this.panelInStorageRegion.PerformLayout();
			this.panelOutStorageRegion.ResumeLayout(CodeTable.GetInt(1176) != 0);
			this.panelOutStorageRegion.PerformLayout();
			this.panelBodyType.ResumeLayout(CodeTable.GetInt(1180) != 0);
			this.panelBodyType.PerformLayout();
			this.ResumeLayout(CodeTable.GetInt(1184) != 0);
			this.PerformLayout();
		}

		#endregion

		#region 断面变化

		/// <summary>
		/// Replaces the whole option object with a new one built from code-table values and reloads
		/// the controls. A caller holding the previous Settings value keeps the old values.
		/// </summary>
		public void ResetSettings()
		{
			this.csvWallStandribData = new ShapeOption(
					CodeTable.GetDouble(1188),
					CodeTable.GetDouble(1196),
					CodeTable.GetDouble(1204),
					CodeTable.GetDouble(1212),
					CodeTable.GetDouble(1220),
					CodeTable.GetDouble(1228));
			UpdateFromSettings();
		}

		/// <summary>
		/// Setting this does not refresh the controls, so call UpdateFromSettings afterwards for
		/// the new values to show.
		/// </summary>
		public ShapeOption Settings
		{
			get { return csvWallStandribData; }
			set { csvWallStandribData = value; }
		}

		/// <summary>
		/// Setting the partner form reloads the controls at once. UpdateFromSettings needs
		/// BuddyForm for the unit and for formatting, and does nothing while it is null.
		/// </summary>
		public override MainForm2 BuddyForm
		{
			get { return base.BuddyForm; }
			set
			{
				base.BuddyForm = value;
				UpdateFromSettings();
			}
		}

		/// <summary>
		/// 加载窗体时的操作
		/// </summary>
		/// <param name="e">事件参数</param>
		protected override void OnLoad(EventArgs e)
		{
			// The base call raises Load first, so Load handlers run before the values are
			// refreshed.
			base.OnLoad(e);
			UpdateFromSettings();
		}

		#endregion

		/// <summary>
		/// Builds the nine-entry snapshot that CompareTheTextString compares: six trimmed box
		/// texts, then three flags as "True" or "False". The two lists are matched by index, so
		/// both snapshots must come from this method and keep this order.
		/// </summary>
		private List<string> GetTextValue()
		{
			List<string> xx = new List<string>();
			xx.Add(this.textBoxOutDesignWaterElev.Text.Trim());
			xx.Add(this.textBoxInLowestWaterElev.Text.Trim());
			xx.Add(this.textBoxInDesignWaterElev.Text.Trim());
			xx.Add(this.textBoxFlushThickness.Text.Trim());
			xx.Add(this.textBoxInDesignFloorElev.Text.Trim());
			xx.Add(this.textBoxOutDesignFloorElev.Text.Trim());
			bool aa = this.radioButtonInWater.Checked;
			xx.Add(aa.ToString());
			bool bb = this.radioButtonOutWater.Checked;
			xx.Add(bb.ToString());
			bool cc = this.radioButton04.Checked;
			xx.Add(cc.ToString());
			return xx;
		}

		/// <summary>
		/// Walks textValueOld from a code-table start and step. It returns one code-table flag at
		/// the first entry that differs and another when the walk ends. If textValueNow is shorter,
		/// indexing past its end throws and the catch returns a third flag.
		/// </summary>
		private bool CompareTheTextString()
		{
			try
			{
				int i = CodeTable.GetInt(1236);
				while (i < this.textValueOld.Count)
				{
					if (this.textValueOld[i] != this.textValueNow[i])
					{
						return CodeTable.GetInt(1240) != 0;
					}
					i = i + CodeTable.GetInt(1244);
				}
				return CodeTable.GetInt(1248) != 0;
			}
			catch
			{
				return CodeTable.GetInt(1252) != 0;
			}
		}

		/// <summary>
		/// 设置窗体中所有元素的初始值
		/// </summary>
		public void UpdateFromSettings()
		{
			try
			{
				// Both snapshots are emptied first. If BuddyForm is null, they stay empty, and an
				// empty textValueOld makes CompareTheTextString skip its loop.
				this.textValueOld.Clear();
				this.textValueNow.Clear();

				if (this.BuddyForm != null)
				{
					// Only one button of each pair is set; the panel clears its partner. Any
					// CheckedChanged handlers this fires run before the text boxes below hold the
					// loaded values.
					if (this.csvWallStandribData.ShowGrid)
					{
						this.radioButtonInWater.Checked = CodeTable.GetInt(1256) != 0;
					}
					else
					{
						this.radioButtonInNoWater.Checked = CodeTable.GetInt(1260) != 0;
					}
					if (this.csvWallStandribData.ShowLegend)
					{
						this.radioButtonOutWater.Checked = CodeTable.GetInt(1264) != 0;
					}
					else
					{
						this.radioButtonOutNoWater.Checked = CodeTable.GetInt(1268) != 0;
					}
					if (this.csvWallStandribData.ShowTitle)
					{
						this.radioButton04.Checked = CodeTable.GetInt(1272) != 0;
					}
					else
					{
						this.radioButton02.Checked = CodeTable.GetInt(1276) != 0;
					}
					// Kept in cadUnit because TestTextBox and the Update methods convert with it
					// later.
					this.cadUnit = this.BuddyForm.UnitSystem;
					// Converts from the code-table unit into the CAD unit. Width, Height,
					// MarginTop and MarginBottom pass through it, while MarginLeft and MarginRight
					// are shown as stored.
					UnitConverter unitValue = new UnitConverter(
						Convert.ToInt32((DalbeTec.UnitSystemWidthGarranix)CodeTable.GetInt(1280)),
						Convert.ToInt32(this.cadUnit));
					//计算
					double initialFlushThickness = unitValue.ConvertValue(this.csvWallStandribData.Width);
					double initialOutDesignWaterElev = unitValue.ConvertValue(this.csvWallStandribData.Height);
					double initialInLowestWaterElev = this.csvWallStandribData.MarginLeft;
					double initialInDesignWaterElev = this.csvWallStandribData.MarginRight;
					double initialInDesignFloorElev = unitValue.ConvertValue(this.csvWallStandribData.MarginTop);
					double initialOutDesignFloorElev = unitValue.ConvertValue(this.csvWallStandribData.MarginBottom);
					//赋值
					this.textBoxFlushThickness.Text = this.BuddyForm.FormatDistance(initialFlushThickness);
					// Setting FlushThickness just above fires its TextChanged handler, which may
					// recompute these two boxes. These assignments put the stored values back
					// before the Update calls below recompute from the current radio state.
					this.textBoxOutDesignWaterElev.Text = this.BuddyForm.FormatDistance(initialOutDesignWaterElev);
					this.textBoxInLowestWaterElev.Text = this.BuddyForm.FormatDistance(initialInLowestWaterElev);
					this.textBoxInDesignWaterElev.Text = this.BuddyForm.FormatDistance(initialInDesignWaterElev);
					this.textBoxInDesignFloorElev.Text = this.BuddyForm.FormatDistance(initialInDesignFloorElev);
					this.textBoxOutDesignFloorElev.Text = this.BuddyForm.FormatDistance(initialOutDesignFloorElev);
					// Run again here because any handlers fired by the radio changes above worked
					// on the text the boxes held before loading.
					this.UpdateOutDesignWaterElev();
					this.UpdateInLowestWaterElev();
					this.UpdateInDesignWaterElev();
					// The snapshot is taken last, so it matches the shown values after every
					// recompute and later differences come from user edits.
					this.textValueOld = this.GetTextValue();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 按当前选项计算并保存值
		/// </summary>
		public void StoreValues()
		{
			try
			{
				if (this.BuddyForm != null)
				{
					// Each set flag recomputes its dependent value from Width, which is used here
					// without unit conversion, and sets HasChanges from a code-table flag. Unset
					// flags leave the stored value alone.
					if (this.csvWallStandribData.ShowGrid)
					{
						double outDesignWaterElev = CadDocumentProvider.CalculateOutDesignWaterElev(
							this.csvWallStandribData.Width,
							this.BuddyForm.Options.ToString());
						this.csvWallStandribData.Height = outDesignWaterElev;
						this.BuddyForm.HasChanges = CodeTable.GetInt(1284) != 0;
					}
					if (this.csvWallStandribData.ShowLegend)
					{
						double inLowestWaterElev = CadDocumentProvider.CalculateInLowestWaterElev(
							this.csvWallStandribData.Width,
							this.BuddyForm.Options.ToString());
						this.csvWallStandribData.MarginLeft = inLowestWaterElev;
						this.BuddyForm.HasChanges = CodeTable.GetInt(1288) != 0;
					}
					if (this.csvWallStandribData.ShowTitle)
					{
						// Chooses between two code-table constants by comparing the Options text
						// with a resource string, the same rule UpdateInDesignWaterElev applies to
						// its box.
						double inDesignWaterElev = CodeTable.GetDouble(1292);
						if (this.BuddyForm.Options.ToString() == ResourceStrings.Get(1588))
						{
							inDesignWaterElev = CodeTable.GetDouble(1300);
						}
						this.csvWallStandribData.MarginRight = inDesignWaterElev;
						this.BuddyForm.HasChanges = CodeTable.GetInt(1308) != 0;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Formats only the range limits shown in error messages. Magnitudes above a code-table
		/// threshold are rounded to a code-table number of digits. Smaller ones use a format string
		/// from the resources. This is separate from BuddyForm.FormatDistance, which formats the
		/// box values.
		/// </summary>
		private static string FormatDistance(double value)
		{
			if (Math.Abs(value) > CodeTable.GetDouble(1312))
			{
				double rounded = Math.Round(value, CodeTable.GetInt(1320));
				return rounded.ToString();
			}
			return value.ToString(ResourceStrings.Get(1621));
		}

		#region 窗口监控

		//检测文本框
		private bool TestTextBox()
		{
			try
			{
				// textValueNow is refilled only when textValueOld holds more entries than a
				// code-table count, so an unloaded form compares nothing.
				if (this.textValueOld.Count > CodeTable.GetInt(1324))
				{
					this.textValueNow = this.GetTextValue();
				}
				// Converts typed values from the CAD unit back to the code-table unit. It is
				// applied only after every range check passes.
				UnitConverter autoTrans = new UnitConverter(
					Convert.ToInt32(this.cadUnit),
					Convert.ToInt32((DalbeTec.UnitSystemWidthGarranix)CodeTable.GetInt(1328)));

				// double.Parse uses the current culture and throws on non-numeric text. The catch
				// then returns a code-table flag without showing a message.
				double flushThickness = double.Parse(this.textBoxFlushThickness.Text);
				double outDesignWaterElev = double.Parse(this.textBoxOutDesignWaterElev.Text);
				double inLowestWaterElev = double.Parse(this.textBoxInLowestWaterElev.Text);
				double inDesignWaterElev = double.Parse(this.textBoxInDesignWaterElev.Text);
				double inDesignFloorElev = double.Parse(this.textBoxInDesignFloorElev.Text);
				double outDesignFloorElev = double.Parse(this.textBoxOutDesignFloorElev.Text);

				// Puts the limits into the CAD unit so they compare with typed values, matching
				// how the same four lengths are converted for display.
				UnitConverter limitTrans = new UnitConverter(
					Convert.ToInt32((DalbeTec.UnitSystemWidthGarranix)CodeTable.GetInt(1332)),
					Convert.ToInt32(this.cadUnit));
				double flushMin = limitTrans.ConvertValue(this.minFlushThickness);
				double flushMax = limitTrans.ConvertValue(this.maxFlushThickness);
				double outDesignWaterMin = limitTrans.ConvertValue(this.minOutDesignWaterElev);
				double outDesignWaterMax = limitTrans.ConvertValue(this.maxOutDesignWaterElev);
				double inLowestWaterMin = this.minInLowestWaterElev;
				double inLowestWaterMax = this.maxInLowestWaterElev;
				double inDesignWaterMin = this.minInDesignWaterElev;
				double inDesignWaterMax = this.maxInDesignWaterElev;
				double inDesignFloorMin = limitTrans.ConvertValue(this.minInDesignFloorElev);
				double inDesignFloorMax = limitTrans.ConvertValue(this.maxInDesignFloorElev);
				double outDesignFloorMin = limitTrans.ConvertValue(this.minOutDesignFloorElev);
				double outDesignFloorMax = limitTrans.ConvertValue(this.maxOutDesignFloorElev);

				// Checks run in box order and stop at the first failure, showing one message that
				// quotes both limits. Nothing is written to the ShapeOption until all six pass.
				if (flushThickness <= flushMin || flushThickness > flushMax)
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format(ResourceStrings.Get(1626), FormatDistance(flushMin), FormatDistance(flushMax)),
						ResourceStrings.Get(74),
						(System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(1336),
						(System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(1340));
					return CodeTable.GetInt(1344) != 0;
				}
				if (outDesignWaterElev <= outDesignWaterMin || outDesignWaterElev > outDesignWaterMax)
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format(ResourceStrings.Get(1770), FormatDistance(outDesignWaterMin), FormatDistance(outDesignWaterMax)),
						ResourceStrings.Get(74),
						(System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(1348),
						(System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(1352));
					return CodeTable.GetInt(1356) != 0;
				}
				if (inLowestWaterElev <= inLowestWaterMin || inLowestWaterElev > inLowestWaterMax)
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format(ResourceStrings.Get(1910), FormatDistance(inLowestWaterMin), FormatDistance(inLowestWaterMax)),
						ResourceStrings.Get(74),
						(System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(1360),
						(System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(1364));
					return CodeTable.GetInt(1368) != 0;
				}
				if (inDesignWaterElev <= inDesignWaterMin || inDesignWaterElev > inDesignWaterMax)
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format(ResourceStrings.Get(1979), FormatDistance(inDesignWaterMin), FormatDistance(inDesignWaterMax)),
						ResourceStrings.Get(74),
						(System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(1372),
						(System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(1376));
					return CodeTable.GetInt(1380) != 0;
				}
				if (inDesignFloorElev <= inDesignFloorMin || inDesignFloorElev > inDesignFloorMax)
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format(ResourceStrings.Get(2092), FormatDistance(inDesignFloorMin), FormatDistance(inDesignFloorMax)),
						ResourceStrings.Get(74),
						(System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(1384),
						(System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(1388));
					return CodeTable.GetInt(1392) != 0;
				}
				if (outDesignFloorElev <= outDesignFloorMin || outDesignFloorElev > outDesignFloorMax)
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format(ResourceStrings.Get(2242), FormatDistance(outDesignFloorMin), FormatDistance(outDesignFloorMax)),
						ResourceStrings.Get(74),
						(System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(1396),
						(System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(1400));
					return CodeTable.GetInt(1404) != 0;
				}
				//计算
				flushThickness = autoTrans.ConvertValue(flushThickness);
				// Only the four lengths converted for display are converted back; the two margins
				// are stored as typed.
				outDesignWaterElev = autoTrans.ConvertValue(outDesignWaterElev);
				inDesignFloorElev = autoTrans.ConvertValue(inDesignFloorElev);
				outDesignFloorElev = autoTrans.ConvertValue(outDesignFloorElev);
				//赋值
				this.csvWallStandribData.Width = flushThickness;
				this.csvWallStandribData.Height = outDesignWaterElev;
				this.csvWallStandribData.MarginLeft = inLowestWaterElev;
				this.csvWallStandribData.MarginRight = inDesignWaterElev;
				this.csvWallStandribData.MarginTop = inDesignFloorElev;
				this.csvWallStandribData.MarginBottom = outDesignFloorElev;
				// Radio states are written back in the same pairing UpdateFromSettings reads:
				// InWater to ShowGrid, OutWater to ShowLegend, radioButton04 to ShowTitle.
				this.csvWallStandribData.ShowGrid = this.radioButtonInWater.Checked;
				this.csvWallStandribData.ShowLegend = this.radioButtonOutWater.Checked;
				this.csvWallStandribData.ShowTitle = this.radioButton04.Checked;
				// The ShapeOption fields above are written either way; HasChanges is touched only
				// when the snapshots differ.
				if (!this.CompareTheTextString())
				{
					this.BuddyForm.HasChanges = CodeTable.GetInt(1408) != 0;
				}
				return CodeTable.GetInt(1412) != 0;
			}
			catch
			{
				return CodeTable.GetInt(1416) != 0;
			}
		}

		#endregion

		#region 事件处理程序

		/// <summary>
		/// 检测各项参数是否合理
		/// </summary>
		/// <param name="sender">事件发送者</param>
		/// <param name="e">事件参数</param>
		private void ButtonOk_Click(object sender, EventArgs e)
		{
			// Blank or whitespace-only boxes are caught here with one message, so TestTextBox only
			// sees non-blank text.
			if (
				this.textBoxOutDesignWaterElev.Text.Trim() == "" ||
				this.textBoxInLowestWaterElev.Text.Trim() == "" ||
				this.textBoxInDesignWaterElev.Text.Trim() == "" ||
				this.textBoxFlushThickness.Text.Trim() == "" ||
				this.textBoxInDesignFloorElev.Text.Trim() == "" ||
				this.textBoxOutDesignFloorElev.Text.Trim() == "")
			{
				System.Windows.Forms.MessageBox.Show(
					ResourceStrings.Get(2386),
					ResourceStrings.Get(74),
					(System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(1420),
					(System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(1424));
				return;
			}
			// The form closes only when TestTextBox returns true. Each exit there returns a
			// code-table flag, so that table decides which outcomes allow closing.
			if (this.TestTextBox())
			{
				this.Close();
			}
		}

		/// <summary>
		/// Closes without writing anything back, so the ShapeOption keeps its previous values.
		/// </summary>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// While radioButtonInWater is checked, derives OutDesignWater from the thickness text. It
		/// converts the thickness to the code-table unit, asks CadDocumentProvider for the value
		/// under the current Options, converts the result back and formats it. Text that cannot be
		/// parsed lands in the catch, which sets its own Enabled flag and leaves the old text.
		/// </summary>
		private void UpdateOutDesignWaterElev()
		{
			try
			{
				if (this.radioButtonInWater.Checked)
				{
					if (this.BuddyForm != null)
					{
						UnitConverter toBase = new UnitConverter(
							Convert.ToInt32(this.cadUnit),
							Convert.ToInt32((DalbeTec.UnitSystemWidthGarranix)CodeTable.GetInt(1428)));
						double flushThickness = toBase.ConvertValue(double.Parse(this.textBoxFlushThickness.Text));
						double outDesignWaterElev = CadDocumentProvider.CalculateOutDesignWaterElev(
							flushThickness,
							this.BuddyForm.Options.ToString());
						UnitConverter toCad = new UnitConverter(
							Convert.ToInt32((DalbeTec.UnitSystemWidthGarranix)CodeTable.GetInt(1432)),
							Convert.ToInt32(this.cadUnit));
						outDesignWaterElev = toCad.ConvertValue(outDesignWaterElev);
						this.textBoxOutDesignWaterElev.Text = this.BuddyForm.FormatDistance(outDesignWaterElev);
					}
					this.textBoxOutDesignWaterElev.Enabled = CodeTable.GetInt(1436) != 0;
				}
				else
				{
					this.textBoxOutDesignWaterElev.Enabled = CodeTable.GetInt(1440) != 0;
				}
			}
			catch
			{
				this.textBoxOutDesignWaterElev.Enabled = CodeTable.GetInt(1444) != 0;
			}
		}

		/// <summary>
		/// Same flow as UpdateOutDesignWaterElev, driven by radioButtonOutWater. The computed value
		/// is formatted without converting it back, matching how MarginLeft is loaded unconverted.
		/// </summary>
		private void UpdateInLowestWaterElev()
		{
			try
			{
				if (this.radioButtonOutWater.Checked)
				{
					if (this.BuddyForm != null)
					{
						UnitConverter toBase = new UnitConverter(
							Convert.ToInt32(this.cadUnit),
							Convert.ToInt32((DalbeTec.UnitSystemWidthGarranix)CodeTable.GetInt(1448)));
						double flushThickness = toBase.ConvertValue(double.Parse(this.textBoxFlushThickness.Text));
						double inLowestWaterElev = CadDocumentProvider.CalculateInLowestWaterElev(
							flushThickness,
							this.BuddyForm.Options.ToString());
						this.textBoxInLowestWaterElev.Text = this.BuddyForm.FormatDistance(inLowestWaterElev);
					}
					this.textBoxInLowestWaterElev.Enabled = CodeTable.GetInt(1452) != 0;
				}
				else
				{
					this.textBoxInLowestWaterElev.Enabled = CodeTable.GetInt(1456) != 0;
				}
			}
			catch
			{
				this.textBoxInLowestWaterElev.Enabled = CodeTable.GetInt(1460) != 0;
			}
		}

		/// <summary>
		/// When radioButton04 is checked, fills the box with one of two code-table constants chosen
		/// by the Options text, without unit conversion. Errors are swallowed and leave Enabled
		/// unchanged.
		/// </summary>
		private void UpdateInDesignWaterElev()
		{
			try
			{
				if (this.radioButton04.Checked)
				{
					if (this.BuddyForm != null)
					{
						double inDesignWaterElev = CodeTable.GetDouble(1464);
						if (this.BuddyForm.Options.ToString() == ResourceStrings.Get(1588))
						{
							inDesignWaterElev = CodeTable.GetDouble(1472);
						}
						this.textBoxInDesignWaterElev.Text = this.BuddyForm.FormatDistance(inDesignWaterElev);
					}
					this.textBoxInDesignWaterElev.Enabled = CodeTable.GetInt(1480) != 0;
				}
				else
				{
					this.textBoxInDesignWaterElev.Enabled = CodeTable.GetInt(1484) != 0;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// CheckedChanged fires both when the button becomes checked and when it is cleared, and
		/// UpdateOutDesignWaterElev handles each case in its own branch.
		/// </summary>
		private void RadioButton_In_Water_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateOutDesignWaterElev();
		}

		/// <summary>
		/// Fires on check and clear alike; UpdateInLowestWaterElev picks its branch from
		/// radioButtonOutWater's current state.
		/// </summary>
		private void RadioButton_Out_Water_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateInLowestWaterElev();
		}

		/// <summary>
		/// Fires on check and clear alike; UpdateInDesignWaterElev picks its branch from
		/// radioButton04's current state.
		/// </summary>
		private void RadioButton04_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateInDesignWaterElev();
		}

		/// <summary>
		/// Fires on both checking and clearing and sets the same code-table flag each time,
		/// alongside the flag UpdateOutDesignWaterElev sets for the partner button.
		/// </summary>
		private void RadioButtonInNoWater_CheckedChanged(object sender, EventArgs e)
		{
			this.textBoxOutDesignWaterElev.Enabled = CodeTable.GetInt(1488) != 0;
		}

		/// <summary>
		/// Same pattern as the InNoWater handler, for the box driven by the Out pair.
		/// </summary>
		private void RadioButtonOutNoWater_CheckedChanged(object sender, EventArgs e)
		{
			this.textBoxInLowestWaterElev.Enabled = CodeTable.GetInt(1492) != 0;
		}

		/// <summary>
		/// Same pattern, for the box driven by panelBodyType.
		/// </summary>
		private void RadioButton02_CheckedChanged(object sender, EventArgs e)
		{
			this.textBoxInDesignWaterElev.Enabled = CodeTable.GetInt(1496) != 0;
		}

		/// <summary>
		/// Each thickness edit recomputes both dependent boxes and may rewrite their text while the
		/// user types. Parse errors on partial input are absorbed by the Update methods' catch
		/// blocks.
		/// </summary>
		private void TextBoxFlushThickness_TextChanged(object sender, EventArgs e)
		{
			this.UpdateOutDesignWaterElev();
			this.UpdateInLowestWaterElev();
		}

		#endregion

	}
}
