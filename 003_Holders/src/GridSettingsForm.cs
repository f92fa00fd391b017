/*
 * Edits grid settings through a dialog. BindSettings copies two double values and two integer
 * lengths from a given settings object into four text boxes, then checks one of two mode radio
 * buttons according to the owner's CadView. saveButton_Click converts the boxes back into the
 * form's own settings instance, which Settings exposes, and pushes the chosen mode to the CadView.
 * Each length box is checked again on every change, and the two mode handlers pass the four text
 * boxes to one shared helper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalbeTec;

namespace Holders
{
	public class GridSettingsForm : MainForm
	{
		private System.ComponentModel.IContainer components;

		private Label label1;

		private Label label2;

		private Label label3;

		private TextBox firstTextBox;

		private TextBox firstLengthTextBox;

		private TextBox secondTextBox;

		private Button cancelButton;

		public Button saveButton;

		private TextBox secondLengthTextBox;

		private Label label4;

		private Label label5;

		private RadioButton firstModeRadioButton;

		private RadioButton secondModeRadioButton;

		/// <summary>
		/// The save handler's catch block replaces this object, so callers should read Settings
		/// again after the dialog closes instead of keeping an earlier reference.
		/// </summary>
		private GridSettings settings = new GridSettings();

		public GridSettings Settings
		{
			get
			{
				return this.settings;
			}
		}

		public GridSettingsForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// A null gridSettings leaves the text boxes untouched but still selects a radio button.
		/// Lengths are divided by a CodeTable factor here and multiplied by one in
		/// saveButton_Click, so change both sides together. Integer division drops any remainder:
		/// with a divisor of 10, a stored 125 shows as 12.
		/// </summary>
		public void BindSettings(GridSettings gridSettings, MainForm2 owner)
		{
			Holder008.Invoke(this, owner);
			if (gridSettings != null)
			{
				double firstValue = Sentinel114.Invoke(gridSettings);
				StaticHolder15.Invoke(this.firstTextBox, SingletonHolder1132.Execute(ref firstValue));
				double secondValue = SingletonHolder091.Invoke(gridSettings);
				StaticHolder15.Invoke(this.secondTextBox, SingletonHolder1132.Execute(ref secondValue));
				int firstLength = Sentinel073.Invoke(gridSettings) / CodeTable.GetInt(80);
				StaticHolder15.Invoke(this.firstLengthTextBox, StaticHolder49.Execute(ref firstLength));
				int secondLength = StaticHolder097.Invoke(gridSettings) / CodeTable.GetInt(84);
				StaticHolder15.Invoke(this.secondLengthTextBox, StaticHolder49.Execute(ref secondLength));
			}
			// The early return makes the two branches exclusive, so this method sets only one of
			// the two radio buttons.
			if (StaticHolder30.Invoke(OwnerLookup.Invoke(this).CadView))
			{
				Holder046.Invoke(this.firstModeRadioButton, CodeTable.GetInt(88) != 0);
				return;
			}
			Holder046.Invoke(this.secondModeRadioButton, CodeTable.GetInt(92) != 0);
		}

		/// <summary>
		/// The settings object is written in four separate steps. If any conversion throws, the
		/// catch replaces the whole object, which discards any writes already made.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			try
			{
				Router.Invoke(this.settings, Holder141.Execute(SingletonHolder010.Invoke(Holder125.Invoke(this.firstTextBox))));
				InstanceHolder048.Invoke(this.settings, Holder141.Execute(SingletonHolder010.Invoke(Holder125.Invoke(this.secondTextBox))));
				Sentinel145.Invoke(this.settings, Holder028.Execute(SingletonHolder010.Invoke(Holder125.Invoke(this.firstLengthTextBox))) * CodeTable.GetInt(96));
				StaticHolder87.Invoke(this.settings, Holder028.Execute(SingletonHolder010.Invoke(Holder125.Invoke(this.secondLengthTextBox))) * CodeTable.GetInt(100));
				// The mode is pushed to the owner's CadView only when an owner is found. The four
				// numeric values are stored either way.
				if (OwnerLookup.Invoke(this) != null)
				{
					if (Sentinel108.Invoke(this.firstModeRadioButton))
					{
						ControlEnabler.Invoke(OwnerLookup.Invoke(this).CadView, CodeTable.GetInt(104) != 0);
					}
					else
					{
						ControlEnabler.Invoke(OwnerLookup.Invoke(this).CadView, CodeTable.GetInt(108) != 0);
					}
				}
			}
			catch
			{
				// Only settings is reset here. The text boxes keep whatever the user typed.
				this.settings = StaticHolder1262.Execute();
				SingletonHolder1172.Execute(ResourceStrings.GetString(90), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt(132), (MessageBoxIcon)CodeTable.GetInt(136));
				return;
			}
			// Runs only on the success path; on failure the dialog stays open.
			Holder023.Execute(this, CodeTable.GetInt(112) != 0);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Holder023.Execute(this, CodeTable.GetInt(116) != 0);
		}

		/// <summary>
		/// Runs as the box changes, so partly typed input is checked at once. A value above the
		/// CodeTable limit shows one message, and a failed conversion shows another. In both cases
		/// the box text is replaced by a resource string.
		/// </summary>
		private void firstLengthTextBox_Changed(object sender, EventArgs e)
		{
			try
			{
				int length = Holder028.Execute(SingletonHolder010.Invoke(Holder125.Invoke(this.firstLengthTextBox)));
				if (length > CodeTable.GetInt(120))
				{
					SingletonHolder1172.Execute(ResourceStrings.GetString(39), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt(124), (MessageBoxIcon)CodeTable.GetInt(128));
					StaticHolder15.Invoke(this.firstLengthTextBox, ResourceStrings.GetString(85));
				}
			}
			catch
			{
				SingletonHolder1172.Execute(ResourceStrings.GetString(90), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt(132), (MessageBoxIcon)CodeTable.GetInt(136));
				StaticHolder15.Invoke(this.firstLengthTextBox, ResourceStrings.GetString(133));
			}
		}

		/// <summary>
		/// Applies the same check as the first length box, but with its own limit and message-box
		/// codes from CodeTable.
		/// </summary>
		private void secondLengthTextBox_Changed(object sender, EventArgs e)
		{
			try
			{
				int length = Holder028.Execute(SingletonHolder010.Invoke(Holder125.Invoke(this.secondLengthTextBox)));
				if (length > CodeTable.GetInt(140))
				{
					SingletonHolder1172.Execute(ResourceStrings.GetString(39), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt(144), (MessageBoxIcon)CodeTable.GetInt(148));
					StaticHolder15.Invoke(this.secondLengthTextBox, ResourceStrings.GetString(85));
				}
			}
			catch
			{
				SingletonHolder1172.Execute(ResourceStrings.GetString(90), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt(152), (MessageBoxIcon)CodeTable.GetInt(156));
				StaticHolder15.Invoke(this.secondLengthTextBox, ResourceStrings.GetString(133));
			}
		}

		/// <summary>
		/// Both mode handlers call the same helper on all four text boxes. They differ only in the
		/// CodeTable flags they pass.
		/// </summary>
		private void firstModeRadioButton_Changed(object sender, EventArgs e)
		{
			SingletonHolder0282.Invoke(this.firstTextBox, CodeTable.GetInt(160) != 0);
			SingletonHolder0282.Invoke(this.secondTextBox, CodeTable.GetInt(164) != 0);
			SingletonHolder0282.Invoke(this.firstLengthTextBox, CodeTable.GetInt(168) != 0);
			SingletonHolder0282.Invoke(this.secondLengthTextBox, CodeTable.GetInt(172) != 0);
		}

		private void secondModeRadioButton_Changed(object sender, EventArgs e)
		{
			SingletonHolder0282.Invoke(this.firstTextBox, CodeTable.GetInt(176) != 0);
			SingletonHolder0282.Invoke(this.secondTextBox, CodeTable.GetInt(180) != 0);
			SingletonHolder0282.Invoke(this.firstLengthTextBox, CodeTable.GetInt(184) != 0);
			SingletonHolder0282.Invoke(this.secondLengthTextBox, CodeTable.GetInt(188) != 0);
		}

		/// <summary>
		/// Disposes the designer container only when disposing is true. The base form's Dispose
		/// runs in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					Holder116.Invoke(this.components);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and configures all thirteen controls and wires six event handlers. It then
		/// passes each control to the same pair of helpers before applying the form-level size and
		/// text settings.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = StaticHolder1272.Execute();
			this.label2 = StaticHolder1272.Execute();
			this.label3 = StaticHolder1272.Execute();
			this.firstTextBox = StaticHolder13.Execute();
			this.firstLengthTextBox = StaticHolder13.Execute();
			this.secondTextBox = StaticHolder13.Execute();
			this.saveButton = Factory.Execute();
			this.cancelButton = Factory.Execute();
			this.secondLengthTextBox = StaticHolder13.Execute();
			this.label4 = StaticHolder1272.Execute();
			this.label5 = StaticHolder1272.Execute();
			this.firstModeRadioButton = SingletonHolder055.Execute();
			this.secondModeRadioButton = SingletonHolder055.Execute();
			StaticHolder049.Execute(this);
			StaticHolder103.Invoke(this.label1, CodeTable.GetInt(192) != 0);
			SingletonHolder0262.Invoke(this.label1, new Point(CodeTable.GetInt(196), CodeTable.GetInt(200)));
			StaticHolder1122.Invoke(this.label1, ResourceStrings.GetString(138));
			Sentinel017.Invoke(this.label1, new Size(CodeTable.GetInt(204), CodeTable.GetInt(208)));
			SingletonHolder002.Invoke(this.label1, CodeTable.GetInt(212));
			StaticHolder15.Invoke(this.label1, ResourceStrings.GetString(151));
			StaticHolder103.Invoke(this.label2, CodeTable.GetInt(216) != 0);
			SingletonHolder0262.Invoke(this.label2, new Point(CodeTable.GetInt(220), CodeTable.GetInt(224)));
			StaticHolder1122.Invoke(this.label2, ResourceStrings.GetString(216));
			Sentinel017.Invoke(this.label2, new Size(CodeTable.GetInt(228), CodeTable.GetInt(232)));
			SingletonHolder002.Invoke(this.label2, CodeTable.GetInt(236));
			StaticHolder15.Invoke(this.label2, ResourceStrings.GetString(229));
			StaticHolder103.Invoke(this.label3, CodeTable.GetInt(240) != 0);
			SingletonHolder0262.Invoke(this.label3, new Point(CodeTable.GetInt(244), CodeTable.GetInt(248)));
			StaticHolder1122.Invoke(this.label3, ResourceStrings.GetString(294));
			Sentinel017.Invoke(this.label3, new Size(CodeTable.GetInt(252), CodeTable.GetInt(256)));
			SingletonHolder002.Invoke(this.label3, CodeTable.GetInt(260));
			StaticHolder15.Invoke(this.label3, ResourceStrings.GetString(307));
			BorderStyleSetter.Invoke(this.firstTextBox, (BorderStyle)CodeTable.GetInt(264));
			SingletonHolder0262.Invoke(this.firstTextBox, new Point(CodeTable.GetInt(268), CodeTable.GetInt(272)));
			StaticHolder1122.Invoke(this.firstTextBox, ResourceStrings.GetString(394));
			Sentinel017.Invoke(this.firstTextBox, new Size(CodeTable.GetInt(276), CodeTable.GetInt(280)));
			SingletonHolder002.Invoke(this.firstTextBox, CodeTable.GetInt(284));
			BorderStyleSetter.Invoke(this.firstLengthTextBox, (BorderStyle)CodeTable.GetInt(288));
			SingletonHolder0262.Invoke(this.firstLengthTextBox, new Point(CodeTable.GetInt(292), CodeTable.GetInt(296)));
			StaticHolder1122.Invoke(this.firstLengthTextBox, ResourceStrings.GetString(411));
			Sentinel017.Invoke(this.firstLengthTextBox, new Size(CodeTable.GetInt(300), CodeTable.GetInt(304)));
			SingletonHolder002.Invoke(this.firstLengthTextBox, CodeTable.GetInt(308));
			StaticHolder52.Invoke(this.firstLengthTextBox, new EventHandler(this.firstLengthTextBox_Changed));
			BorderStyleSetter.Invoke(this.secondTextBox, (BorderStyle)CodeTable.GetInt(312));
			SingletonHolder0262.Invoke(this.secondTextBox, new Point(CodeTable.GetInt(316), CodeTable.GetInt(320)));
			StaticHolder1122.Invoke(this.secondTextBox, ResourceStrings.GetString(426));
			Sentinel017.Invoke(this.secondTextBox, new Size(CodeTable.GetInt(324), CodeTable.GetInt(328)));
			SingletonHolder002.Invoke(this.secondTextBox, CodeTable.GetInt(332));
			SingletonHolder097.Invoke(this.saveButton, (AnchorStyles)CodeTable.GetInt(336));
			SingletonHolder0262.Invoke(this.saveButton, new Point(CodeTable.GetInt(340), CodeTable.GetInt(344)));
			StaticHolder1122.Invoke(this.saveButton, ResourceStrings.GetString(443));
			Sentinel017.Invoke(this.saveButton, new Size(CodeTable.GetInt(348), CodeTable.GetInt(352)));
			SingletonHolder002.Invoke(this.saveButton, CodeTable.GetInt(356));
			StaticHolder15.Invoke(this.saveButton, ResourceStrings.GetString(454));
			StaticHolder115.Invoke(this.saveButton, CodeTable.GetInt(360) != 0);
			StaticHolder028.Invoke(this.saveButton, new EventHandler(this.saveButton_Click));
			SingletonHolder097.Invoke(this.cancelButton, (AnchorStyles)CodeTable.GetInt(364));
			SingletonHolder0262.Invoke(this.cancelButton, new Point(CodeTable.GetInt(368), CodeTable.GetInt(372)));
			StaticHolder1122.Invoke(this.cancelButton, ResourceStrings.GetString(459));
			Sentinel017.Invoke(this.cancelButton, new Size(CodeTable.GetInt(376), CodeTable.GetInt(380)));
			SingletonHolder002.Invoke(this.cancelButton, CodeTable.GetInt(384));
			StaticHolder15.Invoke(this.cancelButton, ResourceStrings.GetString(478));
			StaticHolder115.Invoke(this.cancelButton, CodeTable.GetInt(388) != 0);
			StaticHolder028.Invoke(this.cancelButton, new EventHandler(this.cancelButton_Click));
			BorderStyleSetter.Invoke(this.secondLengthTextBox, (BorderStyle)CodeTable.GetInt(392));
			SingletonHolder0262.Invoke(this.secondLengthTextBox, new Point(CodeTable.GetInt(396), CodeTable.GetInt(400)));
			StaticHolder1122.Invoke(this.secondLengthTextBox, ResourceStrings.GetString(491));
			Sentinel017.Invoke(this.secondLengthTextBox, new Size(CodeTable.GetInt(404), CodeTable.GetInt(408)));
			SingletonHolder002.Invoke(this.secondLengthTextBox, CodeTable.GetInt(412));
			StaticHolder52.Invoke(this.secondLengthTextBox, new EventHandler(this.secondLengthTextBox_Changed));
			StaticHolder103.Invoke(this.label4, CodeTable.GetInt(416) != 0);
			SingletonHolder0262.Invoke(this.label4, new Point(CodeTable.GetInt(420), CodeTable.GetInt(424)));
			StaticHolder1122.Invoke(this.label4, ResourceStrings.GetString(506));
			Sentinel017.Invoke(this.label4, new Size(CodeTable.GetInt(428), CodeTable.GetInt(432)));
			SingletonHolder002.Invoke(this.label4, CodeTable.GetInt(436));
			StaticHolder15.Invoke(this.label4, ResourceStrings.GetString(519));
			StaticHolder103.Invoke(this.label5, CodeTable.GetInt(440) != 0);
			SingletonHolder0262.Invoke(this.label5, new Point(CodeTable.GetInt(444), CodeTable.GetInt(448)));
			StaticHolder1122.Invoke(this.label5, ResourceStrings.GetString(606));
			Sentinel017.Invoke(this.label5, new Size(CodeTable.GetInt(452), CodeTable.GetInt(456)));
			SingletonHolder002.Invoke(this.label5, CodeTable.GetInt(460));
			StaticHolder15.Invoke(this.label5, ResourceStrings.GetString(619));
			StaticHolder103.Invoke(this.firstModeRadioButton, CodeTable.GetInt(464) != 0);
			Holder046.Invoke(this.firstModeRadioButton, CodeTable.GetInt(468) != 0);
			SingletonHolder0262.Invoke(this.firstModeRadioButton, new Point(CodeTable.GetInt(472), CodeTable.GetInt(476)));
			StaticHolder1122.Invoke(this.firstModeRadioButton, ResourceStrings.GetString(632));
			Sentinel017.Invoke(this.firstModeRadioButton, new Size(CodeTable.GetInt(480), CodeTable.GetInt(484)));
			SingletonHolder002.Invoke(this.firstModeRadioButton, CodeTable.GetInt(488));
			RadioFlagSetter.Invoke(this.firstModeRadioButton, CodeTable.GetInt(492) != 0);
			StaticHolder15.Invoke(this.firstModeRadioButton, ResourceStrings.GetString(641));
			StaticHolder115.Invoke(this.firstModeRadioButton, CodeTable.GetInt(496) != 0);
			StaticHolder86.Invoke(this.firstModeRadioButton, new EventHandler(this.firstModeRadioButton_Changed));
			StaticHolder103.Invoke(this.secondModeRadioButton, CodeTable.GetInt(500) != 0);
			SingletonHolder0262.Invoke(this.secondModeRadioButton, new Point(CodeTable.GetInt(504), CodeTable.GetInt(508)));
			StaticHolder1122.Invoke(this.secondModeRadioButton, ResourceStrings.GetString(646));
			Sentinel017.Invoke(this.secondModeRadioButton, new Size(CodeTable.GetInt(512), CodeTable.GetInt(516)));
			SingletonHolder002.Invoke(this.secondModeRadioButton, CodeTable.GetInt(520));
			StaticHolder15.Invoke(this.secondModeRadioButton, ResourceStrings.GetString(657));
			StaticHolder115.Invoke(this.secondModeRadioButton, CodeTable.GetInt(524) != 0);
			StaticHolder86.Invoke(this.secondModeRadioButton, new EventHandler(this.secondModeRadioButton_Changed));
			Holder003.Execute(this, new SizeF(CodeTable.GetFloat(528), CodeTable.GetFloat(532)));
			AutoScaleModeSetter.Execute(this, (AutoScaleMode)CodeTable.GetInt(536));
			SingletonHolder1192.Execute(this, new Size(CodeTable.GetInt(540), CodeTable.GetInt(544)));
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.secondModeRadioButton);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.firstModeRadioButton);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.label5);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.secondLengthTextBox);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.label4);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.cancelButton);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.saveButton);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.secondTextBox);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.firstLengthTextBox);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.firstTextBox);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.label3);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.label2);
			StaticHolder45.Invoke(SingletonHolder083.Execute(this), this.label1);
			StaticHolder1122.Execute(this, ResourceStrings.GetString(664));
			SingletonHolder1252.Execute(this, CodeTable.GetInt(548) != 0);
			StaticHolder15.Invoke(this, ResourceStrings.GetString(695));
			StaticHolder77.Execute(this, CodeTable.GetInt(552) != 0);
			Sentinel080.Execute(this);
		}
	}
}
