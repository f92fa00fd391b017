namespace Holders {
    public partial class SnapSettingsDialog : MainForm {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton intersectionRadioButton;
        private System.Windows.Forms.RadioButton endPointRadioButton;
        private System.Windows.Forms.RadioButton nearestRadioButton;
        private System.Windows.Forms.RadioButton onOffSnapRadioButton;
        private System.Windows.Forms.Button closeButton;
        public System.Windows.Forms.Button okButton;
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
            this.intersectionRadioButton = new System.Windows.Forms.RadioButton();
            this.endPointRadioButton = new System.Windows.Forms.RadioButton();
            this.nearestRadioButton = new System.Windows.Forms.RadioButton();
            this.onOffSnapRadioButton = new System.Windows.Forms.RadioButton();
            this.closeButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // intersectionRadioButton
            // 
            this.intersectionRadioButton.AutoSize = true;
            this.intersectionRadioButton.Checked = true;
            this.intersectionRadioButton.Location = new System.Drawing.Point(4, 3);
            this.intersectionRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.intersectionRadioButton.Name = "intersectionRadioButton";
            this.intersectionRadioButton.Size = new System.Drawing.Size(111, 26);
            this.intersectionRadioButton.TabIndex = 1;
            this.intersectionRadioButton.TabStop = true;
            this.intersectionRadioButton.Text = "인터섹션";
            this.intersectionRadioButton.UseVisualStyleBackColor = true;
            // 
            // endPointRadioButton
            // 
            this.endPointRadioButton.AutoSize = true;
            this.endPointRadioButton.Location = new System.Drawing.Point(4, 39);
            this.endPointRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.endPointRadioButton.Name = "endPointRadioButton";
            this.endPointRadioButton.Size = new System.Drawing.Size(97, 26);
            this.endPointRadioButton.TabIndex = 2;
            this.endPointRadioButton.TabStop = true;
            this.endPointRadioButton.Text = "앤드포인트";
            this.endPointRadioButton.UseVisualStyleBackColor = true;
            // 
            // nearestRadioButton
            // 
            this.nearestRadioButton.AutoSize = true;
            this.nearestRadioButton.Location = new System.Drawing.Point(4, 75);
            this.nearestRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nearestRadioButton.Name = "nearestRadioButton";
            this.nearestRadioButton.Size = new System.Drawing.Size(75, 26);
            this.nearestRadioButton.TabIndex = 3;
            this.nearestRadioButton.TabStop = true;
            this.nearestRadioButton.Text = "근접점";
            this.nearestRadioButton.UseVisualStyleBackColor = true;
            // 
            // onOffSnapRadioButton
            // 
            this.onOffSnapRadioButton.AutoSize = true;
            this.onOffSnapRadioButton.Location = new System.Drawing.Point(4, 111);
            this.onOffSnapRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.onOffSnapRadioButton.Name = "onOffSnapRadioButton";
            this.onOffSnapRadioButton.Size = new System.Drawing.Size(107, 26);
            this.onOffSnapRadioButton.TabIndex = 4;
            this.onOffSnapRadioButton.TabStop = true;
            this.onOffSnapRadioButton.Text = "On/OffOS";
            this.onOffSnapRadioButton.UseVisualStyleBackColor = true;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(81, 142);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(152, 30);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "저장";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.Location = new System.Drawing.Point(12, 142);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(62, 30);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "?";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // SnapSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 184);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.onOffSnapRadioButton);
            this.Controls.Add(this.nearestRadioButton);
            this.Controls.Add(this.endPointRadioButton);
            this.Controls.Add(this.intersectionRadioButton);
            this.Name = "SnapSettingsDialog";
            this.Text = "스냅 설정";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
