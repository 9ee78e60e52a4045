namespace Jp.Co.Talvolia.Alpha.CallHistories
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.WarnOverflowLabel = new System.Windows.Forms.Label();
            this.ListenStatusLabel = new System.Windows.Forms.Label();
            this.StartValueLabel = new System.Windows.Forms.Label();
            this.StartTitleLabel = new System.Windows.Forms.Label();
            this.CountUnitLabel = new System.Windows.Forms.Label();
            this.CountValueLabel = new System.Windows.Forms.Label();
            this.CountTitleLabel = new System.Windows.Forms.Label();
            this.VersionValueLabel = new System.Windows.Forms.Label();
            this.VersionTitleLabel = new System.Windows.Forms.Label();
            this.DialCutSettingButton = new System.Windows.Forms.Button();
            this.FileOutputButton = new System.Windows.Forms.Button();
            this.LoginButton = new System.Windows.Forms.Button();
            this.PagePanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.HeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MainSplitContainer.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplitContainer.Name = "MainSplitContainer";
            this.MainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.HeaderPanel);
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.Controls.Add(this.PagePanel);
            this.MainSplitContainer.Size = new System.Drawing.Size(1384, 761);
            this.MainSplitContainer.SplitterDistance = 240;
            this.MainSplitContainer.SplitterWidth = 6;
            this.MainSplitContainer.TabIndex = 0;
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.AutoScroll = true;
            this.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.HeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.HeaderPanel.Controls.Add(this.WarnOverflowLabel);
            this.HeaderPanel.Controls.Add(this.ListenStatusLabel);
            this.HeaderPanel.Controls.Add(this.StartValueLabel);
            this.HeaderPanel.Controls.Add(this.StartTitleLabel);
            this.HeaderPanel.Controls.Add(this.CountUnitLabel);
            this.HeaderPanel.Controls.Add(this.CountValueLabel);
            this.HeaderPanel.Controls.Add(this.CountTitleLabel);
            this.HeaderPanel.Controls.Add(this.VersionValueLabel);
            this.HeaderPanel.Controls.Add(this.VersionTitleLabel);
            this.HeaderPanel.Controls.Add(this.DialCutSettingButton);
            this.HeaderPanel.Controls.Add(this.FileOutputButton);
            this.HeaderPanel.Controls.Add(this.LoginButton);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(1384, 240);
            this.HeaderPanel.TabIndex = 0;
            // 
            // WarnOverflowLabel
            // 
            this.WarnOverflowLabel.AutoSize = true;
            this.WarnOverflowLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WarnOverflowLabel.ForeColor = System.Drawing.Color.Red;
            this.WarnOverflowLabel.Location = new System.Drawing.Point(50, 165);
            this.WarnOverflowLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.WarnOverflowLabel.Name = "WarnOverflowLabel";
            this.WarnOverflowLabel.Size = new System.Drawing.Size(942, 38);
            this.WarnOverflowLabel.TabIndex = 12;
            this.WarnOverflowLabel.Text = "蓄積件数が120,000件超えました。ファイル出力してください。";
            // 
            // ListenStatusLabel
            // 
            this.ListenStatusLabel.AutoSize = true;
            this.ListenStatusLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ListenStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.ListenStatusLabel.Location = new System.Drawing.Point(50, 130);
            this.ListenStatusLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.ListenStatusLabel.Name = "ListenStatusLabel";
            this.ListenStatusLabel.Size = new System.Drawing.Size(290, 38);
            this.ListenStatusLabel.TabIndex = 11;
            this.ListenStatusLabel.Text = "通話履歴取得中";
            // 
            // StartValueLabel
            // 
            this.StartValueLabel.AutoSize = true;
            this.StartValueLabel.Location = new System.Drawing.Point(700, 95);
            this.StartValueLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.StartValueLabel.Name = "StartValueLabel";
            this.StartValueLabel.Size = new System.Drawing.Size(283, 38);
            this.StartValueLabel.TabIndex = 10;
            this.StartValueLabel.Text = "2019年12月31日";
            // 
            // StartTitleLabel
            // 
            this.StartTitleLabel.AutoSize = true;
            this.StartTitleLabel.Location = new System.Drawing.Point(500, 95);
            this.StartTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.StartTitleLabel.Name = "StartTitleLabel";
            this.StartTitleLabel.Size = new System.Drawing.Size(283, 38);
            this.StartTitleLabel.TabIndex = 9;
            this.StartTitleLabel.Text = "保存開始年月日";
            // 
            // CountUnitLabel
            // 
            this.CountUnitLabel.AutoSize = true;
            this.CountUnitLabel.Location = new System.Drawing.Point(328, 95);
            this.CountUnitLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.CountUnitLabel.Name = "CountUnitLabel";
            this.CountUnitLabel.Size = new System.Drawing.Size(55, 38);
            this.CountUnitLabel.TabIndex = 8;
            this.CountUnitLabel.Text = "件";
            // 
            // CountValueLabel
            // 
            this.CountValueLabel.Location = new System.Drawing.Point(250, 95);
            this.CountValueLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.CountValueLabel.Name = "CountValueLabel";
            this.CountValueLabel.Size = new System.Drawing.Size(70, 19);
            this.CountValueLabel.TabIndex = 7;
            this.CountValueLabel.Text = "123456";
            this.CountValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CountTitleLabel
            // 
            this.CountTitleLabel.AutoSize = true;
            this.CountTitleLabel.Location = new System.Drawing.Point(25, 95);
            this.CountTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.CountTitleLabel.Name = "CountTitleLabel";
            this.CountTitleLabel.Size = new System.Drawing.Size(321, 38);
            this.CountTitleLabel.TabIndex = 6;
            this.CountTitleLabel.Text = "通話履歴蓄積件数";
            // 
            // VersionValueLabel
            // 
            this.VersionValueLabel.AutoSize = true;
            this.VersionValueLabel.Location = new System.Drawing.Point(1020, 32);
            this.VersionValueLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.VersionValueLabel.Name = "VersionValueLabel";
            this.VersionValueLabel.Size = new System.Drawing.Size(82, 38);
            this.VersionValueLabel.TabIndex = 5;
            this.VersionValueLabel.Text = "1.00";
            // 
            // VersionTitleLabel
            // 
            this.VersionTitleLabel.AutoSize = true;
            this.VersionTitleLabel.Location = new System.Drawing.Point(925, 32);
            this.VersionTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.VersionTitleLabel.Name = "VersionTitleLabel";
            this.VersionTitleLabel.Size = new System.Drawing.Size(157, 38);
            this.VersionTitleLabel.TabIndex = 4;
            this.VersionTitleLabel.Text = "Version :";
            // 
            // DialCutSettingButton
            // 
            this.DialCutSettingButton.BackColor = System.Drawing.SystemColors.Control;
            this.DialCutSettingButton.Location = new System.Drawing.Point(625, 24);
            this.DialCutSettingButton.Margin = new System.Windows.Forms.Padding(5);
            this.DialCutSettingButton.Name = "DialCutSettingButton";
            this.DialCutSettingButton.Size = new System.Drawing.Size(250, 36);
            this.DialCutSettingButton.TabIndex = 3;
            this.DialCutSettingButton.Text = "ダイヤルカット設定";
            this.DialCutSettingButton.UseVisualStyleBackColor = false;
            this.DialCutSettingButton.Click += new System.EventHandler(this.DialCutSettingButton_Click);
            // 
            // FileOutputButton
            // 
            this.FileOutputButton.BackColor = System.Drawing.SystemColors.Control;
            this.FileOutputButton.Location = new System.Drawing.Point(325, 24);
            this.FileOutputButton.Margin = new System.Windows.Forms.Padding(5);
            this.FileOutputButton.Name = "FileOutputButton";
            this.FileOutputButton.Size = new System.Drawing.Size(250, 36);
            this.FileOutputButton.TabIndex = 2;
            this.FileOutputButton.Text = "ファイル出力";
            this.FileOutputButton.UseVisualStyleBackColor = false;
            this.FileOutputButton.Click += new System.EventHandler(this.FileOutputButton_Click);
            // 
            // LoginButton
            // 
            this.LoginButton.BackColor = System.Drawing.SystemColors.Control;
            this.LoginButton.Location = new System.Drawing.Point(25, 24);
            this.LoginButton.Margin = new System.Windows.Forms.Padding(5);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new System.Drawing.Size(250, 36);
            this.LoginButton.TabIndex = 1;
            this.LoginButton.Text = "ログイン";
            this.LoginButton.UseVisualStyleBackColor = false;
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
            // 
            // PagePanel
            // 
            this.PagePanel.AutoScroll = true;
            this.PagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.PagePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PagePanel.Location = new System.Drawing.Point(0, 0);
            this.PagePanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.PagePanel.Name = "PagePanel";
            this.PagePanel.Size = new System.Drawing.Size(1384, 515);
            this.PagePanel.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 761);
            this.Controls.Add(this.MainSplitContainer);
            this.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "MainForm";
            this.Text = "通話履歴表示";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.Panel PagePanel;
        private System.Windows.Forms.Button LoginButton;
        private System.Windows.Forms.Button FileOutputButton;
        private System.Windows.Forms.Button DialCutSettingButton;
        private System.Windows.Forms.Label VersionTitleLabel;
        private System.Windows.Forms.Label VersionValueLabel;
        private System.Windows.Forms.Label CountTitleLabel;
        private System.Windows.Forms.Label CountValueLabel;
        private System.Windows.Forms.Label CountUnitLabel;
        private System.Windows.Forms.Label StartTitleLabel;
        private System.Windows.Forms.Label StartValueLabel;
        private System.Windows.Forms.Label ListenStatusLabel;
        private System.Windows.Forms.Label WarnOverflowLabel;
    }
}
