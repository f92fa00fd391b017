/*
 * Collects typed numbers for three transforms of a CAD view and applies them through
 * Target.CadView: a translation by X/Y, a rotation about a point by a value, and a mirror through
 * two points. Each tab's confirm handler checks its text boxes, parses them, and calls a Replicate
 * method in append mode or a Move method otherwise. It then refreshes the view and reactivates
 * this form. Visibility drives the shared state: showing the form clears the inputs, swaps the
 * view's current tool and remembers the old one in savedTool, and hiding it puts that tool back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalbeTec;

namespace Holders
{
    public class PointEntryForm : MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label pointXLabel;
        private System.Windows.Forms.TextBox pointXTextBox;
        private System.Windows.Forms.TextBox pointYTextBox;
        private System.Windows.Forms.Label pointYLabel;
        private System.Windows.Forms.Button pointCancelButton;
        public System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage pointPage;
        private System.Windows.Forms.TabPage previewPage;
        private System.Windows.Forms.TabPage selectPage;
        private System.Windows.Forms.Label previewXLabel;
        private System.Windows.Forms.TextBox previewXTextBox;
        private System.Windows.Forms.Label previewYLabel;
        private System.Windows.Forms.TextBox previewYTextBox;
        private System.Windows.Forms.Label selectLabel1;
        private System.Windows.Forms.Label selectLabel2;
        private System.Windows.Forms.Label selectLabel3;
        private System.Windows.Forms.TextBox endXTextBox;
        private System.Windows.Forms.TextBox endYTextBox;
        private System.Windows.Forms.Label selectLabel4;
        private System.Windows.Forms.TextBox startXTextBox;
        private System.Windows.Forms.TextBox startYTextBox;
        private System.Windows.Forms.Label previewValueLabel;
        private System.Windows.Forms.TextBox previewValueTextBox;
        public System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Button previewCancelButton;
        public System.Windows.Forms.Button SelectButton;
        private System.Windows.Forms.Button selectCancelButton;
        private System.Windows.Forms.Label pointIndexLabel;
        private System.Windows.Forms.TextBox pointIndexTextBox;
        private System.Windows.Forms.Label previewIndexLabel;
        private System.Windows.Forms.TextBox previewIndexTextBox;
        /// <summary>
        /// Window whose CadView receives every transform; set through Target.
        /// </summary>
        private MainForm2 target;
        /// <summary>
        /// Set by SetAppendMode; chooses the Replicate calls over the Move calls in all three
        /// confirm handlers, and only then is the parsed index passed on.
        /// </summary>
        private bool appendMode;
        /// <summary>
        /// Tool restored when the form hides; it is overwritten each time the form becomes visible,
        /// so the initial table value matters only if the form hides without having been shown.
        /// </summary>
        private CurrentTool savedTool = (CurrentTool)CodeTable.GetInt32(4988);

        public PointEntryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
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

        private void InitializeComponent()
        {
            this.pointXLabel = new System.Windows.Forms.Label();
            this.pointXTextBox = new System.Windows.Forms.TextBox();
            this.pointYTextBox = new System.Windows.Forms.TextBox();
            this.pointYLabel = new System.Windows.Forms.Label();
            this.pointCancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pointPage = new System.Windows.Forms.TabPage();
            this.pointIndexLabel = new System.Windows.Forms.Label();
            this.pointIndexTextBox = new System.Windows.Forms.TextBox();
            this.previewPage = new System.Windows.Forms.TabPage();
            this.previewIndexLabel = new System.Windows.Forms.Label();
            this.previewIndexTextBox = new System.Windows.Forms.TextBox();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.previewCancelButton = new System.Windows.Forms.Button();
            this.previewValueLabel = new System.Windows.Forms.Label();
            this.previewValueTextBox = new System.Windows.Forms.TextBox();
            this.previewXLabel = new System.Windows.Forms.Label();
            this.previewXTextBox = new System.Windows.Forms.TextBox();
            this.previewYLabel = new System.Windows.Forms.Label();
            this.previewYTextBox = new System.Windows.Forms.TextBox();
            this.selectPage = new System.Windows.Forms.TabPage();
            this.SelectButton = new System.Windows.Forms.Button();
            this.selectCancelButton = new System.Windows.Forms.Button();
            this.selectLabel1 = new System.Windows.Forms.Label();
            this.selectLabel2 = new System.Windows.Forms.Label();
            this.selectLabel3 = new System.Windows.Forms.Label();
            this.endXTextBox = new System.Windows.Forms.TextBox();
            this.endYTextBox = new System.Windows.Forms.TextBox();
            this.selectLabel4 = new System.Windows.Forms.Label();
            this.startXTextBox = new System.Windows.Forms.TextBox();
            this.startYTextBox = new System.Windows.Forms.TextBox();
            this.tabControl.SuspendLayout();
            this.pointPage.SuspendLayout();
            this.previewPage.SuspendLayout();
            this.selectPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pointXLabel
            // 
            this.pointXLabel.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(3936);
            this.pointXLabel.AutoSize = CodeTable.GetInt32(3940) != 0;
            this.pointXLabel.Location = new System.Drawing.Point(CodeTable.GetInt32(3944), CodeTable.GetInt32(3948));
            this.pointXLabel.Name = ResourceStrings.GetString(216);
            this.pointXLabel.Size = new System.Drawing.Size(CodeTable.GetInt32(3952), CodeTable.GetInt32(3956));
            this.pointXLabel.TabIndex = CodeTable.GetInt32(3960);
            this.pointXLabel.Text = ResourceStrings.GetString(7790);
            // 
            // pointXTextBox
            // 
            this.pointXTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(3964);
            this.pointXTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(3968);
            this.pointXTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(3972), CodeTable.GetInt32(3976));
            this.pointXTextBox.Name = ResourceStrings.GetString(7803);
            this.pointXTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(3980), CodeTable.GetInt32(3984));
            this.pointXTextBox.TabIndex = CodeTable.GetInt32(3988);
            // 
            // pointYTextBox
            // 
            this.pointYTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(3992);
            this.pointYTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(3996);
            this.pointYTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4000), CodeTable.GetInt32(4004));
            this.pointYTextBox.Name = ResourceStrings.GetString(7822);
            this.pointYTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4008), CodeTable.GetInt32(4012));
            this.pointYTextBox.TabIndex = CodeTable.GetInt32(4016);
            // 
            // pointYLabel
            // 
            this.pointYLabel.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4020);
            this.pointYLabel.AutoSize = CodeTable.GetInt32(4024) != 0;
            this.pointYLabel.Location = new System.Drawing.Point(CodeTable.GetInt32(4028), CodeTable.GetInt32(4032));
            this.pointYLabel.Name = ResourceStrings.GetString(294);
            this.pointYLabel.Size = new System.Drawing.Size(CodeTable.GetInt32(4036), CodeTable.GetInt32(4040));
            this.pointYLabel.TabIndex = CodeTable.GetInt32(4044);
            this.pointYLabel.Text = ResourceStrings.GetString(7841);
            // 
            // pointCancelButton
            // 
            this.pointCancelButton.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4048);
            this.pointCancelButton.Location = new System.Drawing.Point(CodeTable.GetInt32(4052), CodeTable.GetInt32(4056));
            this.pointCancelButton.Name = ResourceStrings.GetString(7854);
            this.pointCancelButton.Size = new System.Drawing.Size(CodeTable.GetInt32(4060), CodeTable.GetInt32(4064));
            this.pointCancelButton.TabIndex = CodeTable.GetInt32(4068);
            this.pointCancelButton.Text = ResourceStrings.GetString(478);
            this.pointCancelButton.UseVisualStyleBackColor = CodeTable.GetInt32(4072) != 0;
            this.pointCancelButton.Click += new System.EventHandler(this.pointCancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4076);
            this.OkButton.Location = new System.Drawing.Point(CodeTable.GetInt32(4080), CodeTable.GetInt32(4084));
            this.OkButton.Name = ResourceStrings.GetString(7881);
            this.OkButton.Size = new System.Drawing.Size(CodeTable.GetInt32(4088), CodeTable.GetInt32(4092));
            this.OkButton.TabIndex = CodeTable.GetInt32(4096);
            this.OkButton.Text = ResourceStrings.GetString(454);
            this.OkButton.UseVisualStyleBackColor = CodeTable.GetInt32(4100) != 0;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.pointPage);
            this.tabControl.Controls.Add(this.previewPage);
            this.tabControl.Controls.Add(this.selectPage);
            this.tabControl.Dock = (System.Windows.Forms.DockStyle)CodeTable.GetInt32(4104);
            this.tabControl.Location = new System.Drawing.Point(CodeTable.GetInt32(4108), CodeTable.GetInt32(4112));
            this.tabControl.Name = ResourceStrings.GetString(7902);
            this.tabControl.SelectedIndex = CodeTable.GetInt32(4116);
            this.tabControl.Size = new System.Drawing.Size(CodeTable.GetInt32(4120), CodeTable.GetInt32(4124));
            this.tabControl.TabIndex = CodeTable.GetInt32(4128);
            // 
            // pointPage
            // 
            this.pointPage.Controls.Add(this.pointIndexLabel);
            this.pointPage.Controls.Add(this.pointIndexTextBox);
            this.pointPage.Controls.Add(this.OkButton);
            this.pointPage.Controls.Add(this.pointXLabel);
            this.pointPage.Controls.Add(this.pointCancelButton);
            this.pointPage.Controls.Add(this.pointXTextBox);
            this.pointPage.Controls.Add(this.pointYLabel);
            this.pointPage.Controls.Add(this.pointYTextBox);
            this.pointPage.BackColor = System.Drawing.SystemColors.Control;
            this.pointPage.Location = new System.Drawing.Point(CodeTable.GetInt32(4132), CodeTable.GetInt32(4136));
            this.pointPage.Name = ResourceStrings.GetString(7925);
            this.pointPage.Padding = new System.Windows.Forms.Padding(CodeTable.GetInt32(4140));
            this.pointPage.Size = new System.Drawing.Size(CodeTable.GetInt32(4144), CodeTable.GetInt32(4148));
            this.pointPage.TabIndex = CodeTable.GetInt32(4152);
            this.pointPage.Text = ResourceStrings.GetString(7942);
            this.pointPage.UseVisualStyleBackColor = CodeTable.GetInt32(4156) != 0;
            // 
            // pointIndexLabel
            // 
            this.pointIndexLabel.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4160);
            this.pointIndexLabel.AutoSize = CodeTable.GetInt32(4164) != 0;
            this.pointIndexLabel.Location = new System.Drawing.Point(CodeTable.GetInt32(4168), CodeTable.GetInt32(4172));
            this.pointIndexLabel.Name = ResourceStrings.GetString(7961);
            this.pointIndexLabel.Size = new System.Drawing.Size(CodeTable.GetInt32(4176), CodeTable.GetInt32(4180));
            this.pointIndexLabel.TabIndex = CodeTable.GetInt32(4184);
            this.pointIndexLabel.Text = ResourceStrings.GetString(7982);
            // 
            // pointIndexTextBox
            // 
            this.pointIndexTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4188);
            this.pointIndexTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4192);
            this.pointIndexTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4196), CodeTable.GetInt32(4200));
            this.pointIndexTextBox.Name = ResourceStrings.GetString(8019);
            this.pointIndexTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4204), CodeTable.GetInt32(4208));
            this.pointIndexTextBox.TabIndex = CodeTable.GetInt32(4212);
            // 
            // previewPage
            // 
            this.previewPage.Controls.Add(this.previewIndexLabel);
            this.previewPage.Controls.Add(this.previewIndexTextBox);
            this.previewPage.Controls.Add(this.PreviewButton);
            this.previewPage.Controls.Add(this.previewCancelButton);
            this.previewPage.Controls.Add(this.previewValueLabel);
            this.previewPage.Controls.Add(this.previewValueTextBox);
            this.previewPage.Controls.Add(this.previewXLabel);
            this.previewPage.Controls.Add(this.previewXTextBox);
            this.previewPage.Controls.Add(this.previewYLabel);
            this.previewPage.Controls.Add(this.previewYTextBox);
            this.previewPage.Location = new System.Drawing.Point(CodeTable.GetInt32(4216), CodeTable.GetInt32(4220));
            this.previewPage.Name = ResourceStrings.GetString(8054);
            this.previewPage.Padding = new System.Windows.Forms.Padding(CodeTable.GetInt32(4224));
            this.previewPage.Size = new System.Drawing.Size(CodeTable.GetInt32(4228), CodeTable.GetInt32(4232));
            this.previewPage.TabIndex = CodeTable.GetInt32(4236);
            this.previewPage.Text = ResourceStrings.GetString(8071);
            this.previewPage.UseVisualStyleBackColor = CodeTable.GetInt32(4240) != 0;
            // 
            // previewIndexLabel
            // 
            this.previewIndexLabel.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4244);
            this.previewIndexLabel.AutoSize = CodeTable.GetInt32(4248) != 0;
            this.previewIndexLabel.Location = new System.Drawing.Point(CodeTable.GetInt32(4252), CodeTable.GetInt32(4256));
            this.previewIndexLabel.Name = ResourceStrings.GetString(8084);
            this.previewIndexLabel.Size = new System.Drawing.Size(CodeTable.GetInt32(4260), CodeTable.GetInt32(4264));
            this.previewIndexLabel.TabIndex = CodeTable.GetInt32(4268);
            this.previewIndexLabel.Text = ResourceStrings.GetString(7982);
            // 
            // previewIndexTextBox
            // 
            this.previewIndexTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4272);
            this.previewIndexTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4276);
            this.previewIndexTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4280), CodeTable.GetInt32(4284));
            this.previewIndexTextBox.Name = ResourceStrings.GetString(8109);
            this.previewIndexTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4288), CodeTable.GetInt32(4292));
            this.previewIndexTextBox.TabIndex = CodeTable.GetInt32(4296);
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4300);
            this.PreviewButton.Location = new System.Drawing.Point(CodeTable.GetInt32(4304), CodeTable.GetInt32(4308));
            this.PreviewButton.Name = ResourceStrings.GetString(8148);
            this.PreviewButton.Size = new System.Drawing.Size(CodeTable.GetInt32(4312), CodeTable.GetInt32(4316));
            this.PreviewButton.TabIndex = CodeTable.GetInt32(4320);
            this.PreviewButton.Text = ResourceStrings.GetString(454);
            this.PreviewButton.UseVisualStyleBackColor = CodeTable.GetInt32(4324) != 0;
            this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
            // 
            // previewCancelButton
            // 
            this.previewCancelButton.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4328);
            this.previewCancelButton.Location = new System.Drawing.Point(CodeTable.GetInt32(4332), CodeTable.GetInt32(4336));
            this.previewCancelButton.Name = ResourceStrings.GetString(8169);
            this.previewCancelButton.Size = new System.Drawing.Size(CodeTable.GetInt32(4340), CodeTable.GetInt32(4344));
            this.previewCancelButton.TabIndex = CodeTable.GetInt32(4348);
            this.previewCancelButton.Text = ResourceStrings.GetString(478);
            this.previewCancelButton.UseVisualStyleBackColor = CodeTable.GetInt32(4352) != 0;
            this.previewCancelButton.Click += new System.EventHandler(this.previewCancelButton_Click);
            // 
            // previewValueLabel
            // 
            this.previewValueLabel.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4356);
            this.previewValueLabel.AutoSize = CodeTable.GetInt32(4360) != 0;
            this.previewValueLabel.Location = new System.Drawing.Point(CodeTable.GetInt32(4364), CodeTable.GetInt32(4368));
            this.previewValueLabel.Name = ResourceStrings.GetString(8198);
            this.previewValueLabel.Size = new System.Drawing.Size(CodeTable.GetInt32(4372), CodeTable.GetInt32(4376));
            this.previewValueLabel.TabIndex = CodeTable.GetInt32(4380);
            this.previewValueLabel.Text = ResourceStrings.GetString(8211);
            // 
            // previewValueTextBox
            // 
            this.previewValueTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4384);
            this.previewValueTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4388);
            this.previewValueTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4392), CodeTable.GetInt32(4396));
            this.previewValueTextBox.Name = ResourceStrings.GetString(8238);
            this.previewValueTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4400), CodeTable.GetInt32(4404));
            this.previewValueTextBox.TabIndex = CodeTable.GetInt32(4408);
            // 
            // previewXLabel
            // 
            this.previewXLabel.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4412);
            this.previewXLabel.AutoSize = CodeTable.GetInt32(4416) != 0;
            this.previewXLabel.Location = new System.Drawing.Point(CodeTable.GetInt32(4420), CodeTable.GetInt32(4424));
            this.previewXLabel.Name = ResourceStrings.GetString(138);
            this.previewXLabel.Size = new System.Drawing.Size(CodeTable.GetInt32(4428), CodeTable.GetInt32(4432));
            this.previewXLabel.TabIndex = CodeTable.GetInt32(4436);
            this.previewXLabel.Text = ResourceStrings.GetString(8255);
            // 
            // previewXTextBox
            // 
            this.previewXTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4440);
            this.previewXTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4444);
            this.previewXTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4448), CodeTable.GetInt32(4452));
            this.previewXTextBox.Name = ResourceStrings.GetString(8286);
            this.previewXTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4456), CodeTable.GetInt32(4460));
            this.previewXTextBox.TabIndex = CodeTable.GetInt32(4464);
            // 
            // previewYLabel
            // 
            this.previewYLabel.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4468);
            this.previewYLabel.AutoSize = CodeTable.GetInt32(4472) != 0;
            this.previewYLabel.Location = new System.Drawing.Point(CodeTable.GetInt32(4476), CodeTable.GetInt32(4480));
            this.previewYLabel.Name = ResourceStrings.GetString(506);
            this.previewYLabel.Size = new System.Drawing.Size(CodeTable.GetInt32(4484), CodeTable.GetInt32(4488));
            this.previewYLabel.TabIndex = CodeTable.GetInt32(4492);
            this.previewYLabel.Text = ResourceStrings.GetString(8307);
            // 
            // previewYTextBox
            // 
            this.previewYTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4496);
            this.previewYTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4500);
            this.previewYTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4504), CodeTable.GetInt32(4508));
            this.previewYTextBox.Name = ResourceStrings.GetString(8338);
            this.previewYTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4512), CodeTable.GetInt32(4516));
            this.previewYTextBox.TabIndex = CodeTable.GetInt32(4520);
            // 
            // selectPage
            // 
            this.selectPage.Controls.Add(this.SelectButton);
            this.selectPage.Controls.Add(this.selectCancelButton);
            this.selectPage.Controls.Add(this.selectLabel1);
            this.selectPage.Controls.Add(this.selectLabel2);
            this.selectPage.Controls.Add(this.selectLabel3);
            this.selectPage.Controls.Add(this.endXTextBox);
            this.selectPage.Controls.Add(this.endYTextBox);
            this.selectPage.Controls.Add(this.selectLabel4);
            this.selectPage.Controls.Add(this.startXTextBox);
            this.selectPage.Controls.Add(this.startYTextBox);
            this.selectPage.Location = new System.Drawing.Point(CodeTable.GetInt32(4524), CodeTable.GetInt32(4528));
            this.selectPage.Name = ResourceStrings.GetString(8359);
            this.selectPage.Padding = new System.Windows.Forms.Padding(CodeTable.GetInt32(4532));
            this.selectPage.Size = new System.Drawing.Size(CodeTable.GetInt32(4536), CodeTable.GetInt32(4540));
            this.selectPage.TabIndex = CodeTable.GetInt32(4544);
            this.selectPage.Text = ResourceStrings.GetString(8376);
            this.selectPage.UseVisualStyleBackColor = CodeTable.GetInt32(4548) != 0;
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4552);
            this.SelectButton.Location = new System.Drawing.Point(CodeTable.GetInt32(4556), CodeTable.GetInt32(4560));
            this.SelectButton.Name = ResourceStrings.GetString(8389);
            this.SelectButton.Size = new System.Drawing.Size(CodeTable.GetInt32(4564), CodeTable.GetInt32(4568));
            this.SelectButton.TabIndex = CodeTable.GetInt32(4572);
            this.SelectButton.Text = ResourceStrings.GetString(454);
            this.SelectButton.UseVisualStyleBackColor = CodeTable.GetInt32(4576) != 0;
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // selectCancelButton
            // 
            this.selectCancelButton.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4580);
            this.selectCancelButton.Location = new System.Drawing.Point(CodeTable.GetInt32(4584), CodeTable.GetInt32(4588));
            this.selectCancelButton.Name = ResourceStrings.GetString(8406);
            this.selectCancelButton.Size = new System.Drawing.Size(CodeTable.GetInt32(4592), CodeTable.GetInt32(4596));
            this.selectCancelButton.TabIndex = CodeTable.GetInt32(4600);
            this.selectCancelButton.Text = ResourceStrings.GetString(478);
            this.selectCancelButton.UseVisualStyleBackColor = CodeTable.GetInt32(4604) != 0;
            this.selectCancelButton.Click += new System.EventHandler(this.selectCancelButton_Click);
            // 
            // selectLabel1
            // 
            this.selectLabel1.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4608);
            this.selectLabel1.AutoSize = CodeTable.GetInt32(4612) != 0;
            this.selectLabel1.Location = new System.Drawing.Point(CodeTable.GetInt32(4616), CodeTable.GetInt32(4620));
            this.selectLabel1.Name = ResourceStrings.GetString(8431);
            this.selectLabel1.Size = new System.Drawing.Size(CodeTable.GetInt32(4624), CodeTable.GetInt32(4628));
            this.selectLabel1.TabIndex = CodeTable.GetInt32(4632);
            this.selectLabel1.Text = ResourceStrings.GetString(8444);
            // 
            // selectLabel2
            // 
            this.selectLabel2.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4636);
            this.selectLabel2.AutoSize = CodeTable.GetInt32(4640) != 0;
            this.selectLabel2.Location = new System.Drawing.Point(CodeTable.GetInt32(4644), CodeTable.GetInt32(4648));
            this.selectLabel2.Name = ResourceStrings.GetString(8477);
            this.selectLabel2.Size = new System.Drawing.Size(CodeTable.GetInt32(4652), CodeTable.GetInt32(4656));
            this.selectLabel2.TabIndex = CodeTable.GetInt32(4660);
            this.selectLabel2.Text = ResourceStrings.GetString(8490);
            // 
            // selectLabel3
            // 
            this.selectLabel3.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4664);
            this.selectLabel3.AutoSize = CodeTable.GetInt32(4668) != 0;
            this.selectLabel3.Location = new System.Drawing.Point(CodeTable.GetInt32(4672), CodeTable.GetInt32(4676));
            this.selectLabel3.Name = ResourceStrings.GetString(8523);
            this.selectLabel3.Size = new System.Drawing.Size(CodeTable.GetInt32(4680), CodeTable.GetInt32(4684));
            this.selectLabel3.TabIndex = CodeTable.GetInt32(4688);
            this.selectLabel3.Text = ResourceStrings.GetString(8536);
            // 
            // endXTextBox
            // 
            this.endXTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4692);
            this.endXTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4696);
            this.endXTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4700), CodeTable.GetInt32(4704));
            this.endXTextBox.Name = ResourceStrings.GetString(8569);
            this.endXTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4708), CodeTable.GetInt32(4712));
            this.endXTextBox.TabIndex = CodeTable.GetInt32(4716);
            // 
            // endYTextBox
            // 
            this.endYTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4720);
            this.endYTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4724);
            this.endYTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4728), CodeTable.GetInt32(4732));
            this.endYTextBox.Name = ResourceStrings.GetString(8596);
            this.endYTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4736), CodeTable.GetInt32(4740));
            this.endYTextBox.TabIndex = CodeTable.GetInt32(4744);
            // 
            // selectLabel4
            // 
            this.selectLabel4.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4748);
            this.selectLabel4.AutoSize = CodeTable.GetInt32(4752) != 0;
            this.selectLabel4.Location = new System.Drawing.Point(CodeTable.GetInt32(4756), CodeTable.GetInt32(4760));
            this.selectLabel4.Name = ResourceStrings.GetString(606);
            this.selectLabel4.Size = new System.Drawing.Size(CodeTable.GetInt32(4764), CodeTable.GetInt32(4768));
            this.selectLabel4.TabIndex = CodeTable.GetInt32(4772);
            this.selectLabel4.Text = ResourceStrings.GetString(8623);
            // 
            // startXTextBox
            // 
            this.startXTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4776);
            this.startXTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4780);
            this.startXTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4784), CodeTable.GetInt32(4788));
            this.startXTextBox.Name = ResourceStrings.GetString(8656);
            this.startXTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4792), CodeTable.GetInt32(4796));
            this.startXTextBox.TabIndex = CodeTable.GetInt32(4800);
            // 
            // startYTextBox
            // 
            this.startYTextBox.Anchor = (System.Windows.Forms.AnchorStyles)CodeTable.GetInt32(4804);
            this.startYTextBox.BorderStyle = (System.Windows.Forms.BorderStyle)CodeTable.GetInt32(4808);
            this.startYTextBox.Location = new System.Drawing.Point(CodeTable.GetInt32(4812), CodeTable.GetInt32(4816));
            this.startYTextBox.Name = ResourceStrings.GetString(8683);
            this.startYTextBox.Size = new System.Drawing.Size(CodeTable.GetInt32(4820), CodeTable.GetInt32(4824));
            this.startYTextBox.TabIndex = CodeTable.GetInt32(4828);
            // 
            // PointEntryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(CodeTable.GetSingle(4832), CodeTable.GetSingle(4836));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)CodeTable.GetInt32(4840);
            this.ClientSize = new System.Drawing.Size(CodeTable.GetInt32(4844), CodeTable.GetInt32(4848));
            this.Controls.Add(this.tabControl);
            this.Margin = new System.Windows.Forms.Padding(CodeTable.GetInt32(4852), CodeTable.GetInt32(4856), CodeTable.GetInt32(4860), CodeTable.GetInt32(4864));
            this.Name = ResourceStrings.GetString(8710);
            this.Text = ResourceStrings.GetString(8737);
            this.tabControl.ResumeLayout(CodeTable.GetInt32(4868) != 0);
            this.pointPage.ResumeLayout(CodeTable.GetInt32(4872) != 0);
            this.pointPage.PerformLayout();
            this.previewPage.ResumeLayout(CodeTable.GetInt32(4876) != 0);
            this.previewPage.PerformLayout();
            this.selectPage.ResumeLayout(CodeTable.GetInt32(4880) != 0);
            this.selectPage.PerformLayout();
            this.ResumeLayout(CodeTable.GetInt32(4884) != 0);
        }

        /// <summary>
        /// OnMouseEnter and OnVisibleChanged read this without a null check, so assign it before
        /// the form is shown; the confirm handlers instead do nothing while it is null.
        /// </summary>
        public MainForm2 Target
        {
            get { return target; }
            set { target = value; }
        }

        /// <summary>
        /// Sets the title and the visibility of both index labels and boxes from table flags; both
        /// branches set the same four controls, so calling it again fully switches modes.
        /// </summary>
        public void SetAppendMode(bool append)
        {
            appendMode = append;
            if (append)
            {
                this.Text = ResourceStrings.GetString(8748);
                previewIndexTextBox.Visible = CodeTable.GetInt32(4888) != 0;
                pointIndexTextBox.Visible = CodeTable.GetInt32(4892) != 0;
                previewIndexLabel.Visible = CodeTable.GetInt32(4896) != 0;
                pointIndexLabel.Visible = CodeTable.GetInt32(4900) != 0;
                return;
            }
            this.Text = ResourceStrings.GetString(8757);
            previewIndexTextBox.Visible = CodeTable.GetInt32(4904) != 0;
            pointIndexTextBox.Visible = CodeTable.GetInt32(4908) != 0;
            previewIndexLabel.Visible = CodeTable.GetInt32(4912) != 0;
            pointIndexLabel.Visible = CodeTable.GetInt32(4916) != 0;
        }

        /// <summary>
        /// Translation confirm: X, Y and index must all be non-empty, even outside append mode.
        /// Example: "10", "-5", "3" in append mode calls ReplicateTranslation(10, -5, 3). In move
        /// mode the index is still parsed but not used, so an unparsable index still stops the
        /// move.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (target != null)
                {
                    string sX = pointXTextBox.Text.Trim();
                    string sY = pointYTextBox.Text.Trim();
                    string sIndex = pointIndexTextBox.Text.Trim();
                    // This early return skips the Activate call at the end, unlike the
                    // parse-failure path.
                    if (string.IsNullOrEmpty(sX) || string.IsNullOrEmpty(sY) || string.IsNullOrEmpty(sIndex))
                    {
                        MessageBox.Show(ResourceStrings.GetString(2386), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt32(4920), (MessageBoxIcon)CodeTable.GetInt32(4924));
                        return;
                    }
                    // Convert parses with the current culture's number format; any text it rejects
                    // throws into the catch, which shows the same message as an empty field.
                    double dX = Convert.ToDouble(sX);
                    double dY = Convert.ToDouble(sY);
                    int index = Convert.ToInt32(sIndex);
                    if (appendMode)
                    {
                        target.CadView.ReplicateTranslation(dX, dY, index);
                    }
                    else
                    {
                        target.CadView.MoveTranslation(dX, dY);
                    }
                    Target.CadView.Refresh();
                }
            }
            catch
            {
                MessageBox.Show(ResourceStrings.GetString(2386), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt32(4928), (MessageBoxIcon)CodeTable.GetInt32(4932));
            }
            // Returns activation to this form after the view is refreshed; reached on success and
            // after a parse failure, not after the empty-field return.
            this.Activate();
        }

        /// <summary>
        /// Sets Visible from a table flag; any change in visibility runs OnVisibleChanged, which
        /// clears the inputs and, when the form ends up hidden, restores savedTool.
        /// </summary>
        private void pointCancelButton_Click(object sender, System.EventArgs e)
        {
            this.Visible = CodeTable.GetInt32(4936) != 0;
        }

        /// <summary>
        /// Rotation confirm: X and Y become the MapPoint passed with the parsed value. Example:
        /// "0", "0", "90", "1" in move mode calls MoveRotation(new MapPoint(0, 0), 90f). The index
        /// is checked and parsed in both modes, as on the translation tab.
        /// </summary>
        private void PreviewButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (target != null)
                {
                    string sX = previewXTextBox.Text.Trim();
                    string sY = previewYTextBox.Text.Trim();
                    string sValue = previewValueTextBox.Text.Trim();
                    string sIndex = previewIndexTextBox.Text.Trim();
                    if (string.IsNullOrEmpty(sX) || string.IsNullOrEmpty(sY) || string.IsNullOrEmpty(sValue) || string.IsNullOrEmpty(sIndex))
                    {
                        MessageBox.Show(ResourceStrings.GetString(2386), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt32(4940), (MessageBoxIcon)CodeTable.GetInt32(4944));
                        return;
                    }
                    double dX = Convert.ToDouble(sX);
                    double dY = Convert.ToDouble(sY);
                    // The value is parsed as a float, while the point coordinates are doubles.
                    float value = Convert.ToSingle(sValue);
                    int index = Convert.ToInt32(sIndex);
                    MapPoint point = new MapPoint(dX, dY);
                    if (appendMode)
                    {
                        target.CadView.ReplicateRotation(point, value, index);
                    }
                    else
                    {
                        target.CadView.MoveRotation(point, value);
                    }
                    Target.CadView.Refresh();
                }
            }
            catch
            {
                MessageBox.Show(ResourceStrings.GetString(2386), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt32(4948), (MessageBoxIcon)CodeTable.GetInt32(4952));
            }
            this.Activate();
        }

        private void previewCancelButton_Click(object sender, System.EventArgs e)
        {
            this.Visible = CodeTable.GetInt32(4956) != 0;
        }

        /// <summary>
        /// Mirror confirm: four coordinates build a start and an end MapPoint. This tab has no
        /// index field, so ReplicateMirror receives only the two points.
        /// </summary>
        private void SelectButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (target != null)
                {
                    string sStartX = startXTextBox.Text.Trim();
                    string sStartY = startYTextBox.Text.Trim();
                    string sEndX = endXTextBox.Text.Trim();
                    string sEndY = endYTextBox.Text.Trim();
                    if (string.IsNullOrEmpty(sStartX) || string.IsNullOrEmpty(sStartY) || string.IsNullOrEmpty(sEndX) || string.IsNullOrEmpty(sEndY))
                    {
                        MessageBox.Show(ResourceStrings.GetString(2386), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt32(4960), (MessageBoxIcon)CodeTable.GetInt32(4964));
                        return;
                    }
                    // The Convert calls run in order; the first failure skips the rest and jumps
                    // to the catch, so no partial mirror is applied.
                    MapPoint startPoint = new MapPoint(Convert.ToDouble(sStartX), Convert.ToDouble(sStartY));
                    MapPoint endPoint = new MapPoint(Convert.ToDouble(sEndX), Convert.ToDouble(sEndY));
                    if (appendMode)
                    {
                        target.CadView.ReplicateMirror(startPoint, endPoint);
                    }
                    else
                    {
                        target.CadView.MoveMirror(startPoint, endPoint);
                    }
                    Target.CadView.Refresh();
                }
            }
            catch
            {
                MessageBox.Show(ResourceStrings.GetString(2386), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetInt32(4968), (MessageBoxIcon)CodeTable.GetInt32(4972));
            }
            this.Activate();
        }

        private void selectCancelButton_Click(object sender, System.EventArgs e)
        {
            this.Visible = CodeTable.GetInt32(4976) != 0;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            bool focused = pointXTextBox.Focus();
        }

        /// <summary>
        /// Clears any snap point left on the view when the pointer moves onto this form, and
        /// invalidates only when there was one, so no repaint happens otherwise.
        /// </summary>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            if (Target.CadView.SnapPoint != System.Drawing.PointF.Empty)
            {
                Target.CadView.SnapPoint = System.Drawing.PointF.Empty;
                Target.CadView.Invalidate();
            }
        }

        /// <summary>
        /// Runs on every show and hide. It resets the tab from a table value and empties all
        /// coordinate and value boxes, while the two index boxes are refilled from a resource
        /// string rather than cleared.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            tabControl.SelectedIndex = CodeTable.GetInt32(4980);
            previewValueTextBox.Text = "";
            previewXTextBox.Text = "";
            previewYTextBox.Text = "";
            pointXTextBox.Text = "";
            pointYTextBox.Text = "";
            startXTextBox.Text = "";
            endXTextBox.Text = "";
            endYTextBox.Text = "";
            startYTextBox.Text = "";
            pointIndexTextBox.Text = ResourceStrings.GetString(8766);
            previewIndexTextBox.Text = ResourceStrings.GetString(8766);
            // The old tool must be saved before CurrentTool is replaced; swapping these lines
            // would store the replacement, and hiding would then restore that instead of the
            // user's tool.
            if (this.Visible)
            {
                savedTool = Target.CadView.CurrentTool;
                Target.CadView.CurrentTool = (CurrentTool)CodeTable.GetInt32(4984);
                if (Target.CadView.SnapPoint != System.Drawing.PointF.Empty)
                {
                    Target.CadView.SnapPoint = System.Drawing.PointF.Empty;
                    Target.CadView.Invalidate();
                }
            }
            else
            {
                // Restores the tool captured on the most recent show.
                Target.CadView.CurrentTool = savedTool;
            }
            // The snap point is cleared on both paths; only the shown branch above also
            // invalidates the view.
            Target.CadView.SnapPoint = System.Drawing.PointF.Empty;
        }
    }
}
