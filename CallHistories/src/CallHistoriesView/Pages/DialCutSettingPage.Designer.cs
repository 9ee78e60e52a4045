using System.ComponentModel;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    partial class DialCutSettingPage
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.DialCutTitleLabel = new System.Windows.Forms.Label();
            this.DisableRadioButton = new System.Windows.Forms.RadioButton();
            this.EnableRadioButton = new System.Windows.Forms.RadioButton();
            this.SettingButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.DisableLabel = new System.Windows.Forms.Label();
            this.EnableLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DialCutTitleLabel
            // 
            this.DialCutTitleLabel.AutoSize = true;
            this.DialCutTitleLabel.Location = new System.Drawing.Point(25, 29);
            this.DialCutTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.DialCutTitleLabel.Name = "DialCutTitleLabel";
            this.DialCutTitleLabel.Size = new System.Drawing.Size(107, 19);
            this.DialCutTitleLabel.TabIndex = 0;
            this.DialCutTitleLabel.Text = "ダイヤルカット";
            // 
            // DisableRadioButton
            // 
            this.DisableRadioButton.AutoSize = true;
            this.DisableRadioButton.Location = new System.Drawing.Point(200, 25);
            this.DisableRadioButton.Margin = new System.Windows.Forms.Padding(5);
            this.DisableRadioButton.Name = "DisableRadioButton";
            this.DisableRadioButton.Size = new System.Drawing.Size(60, 23);
            this.DisableRadioButton.TabIndex = 1;
            this.DisableRadioButton.Text = "無し";
            this.DisableRadioButton.UseVisualStyleBackColor = false;
            // 
            // EnableRadioButton
            // 
            this.EnableRadioButton.AutoSize = true;
            this.EnableRadioButton.Checked = true;
            this.EnableRadioButton.Location = new System.Drawing.Point(300, 25);
            this.EnableRadioButton.Margin = new System.Windows.Forms.Padding(5);
            this.EnableRadioButton.Name = "EnableRadioButton";
            this.EnableRadioButton.Size = new System.Drawing.Size(58, 23);
            this.EnableRadioButton.TabIndex = 2;
            this.EnableRadioButton.TabStop = true;
            this.EnableRadioButton.Text = "有り";
            this.EnableRadioButton.UseVisualStyleBackColor = false;
            // 
            // SettingButton
            // 
            this.SettingButton.BackColor = System.Drawing.SystemColors.Control;
            this.SettingButton.Location = new System.Drawing.Point(28, 87);
            this.SettingButton.Margin = new System.Windows.Forms.Padding(5);
            this.SettingButton.Name = "SettingButton";
            this.SettingButton.Size = new System.Drawing.Size(167, 36);
            this.SettingButton.TabIndex = 3;
            this.SettingButton.Text = "設定開始";
            this.SettingButton.UseVisualStyleBackColor = false;
            this.SettingButton.Click += new System.EventHandler(this.SettingButton_ClickAsync);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton.Location = new System.Drawing.Point(225, 87);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(5);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(167, 36);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(28, 87);
            this.OkButton.Margin = new System.Windows.Forms.Padding(5);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(167, 36);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // DisableLabel
            // 
            this.DisableLabel.AutoSize = true;
            this.DisableLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.DisableLabel.Location = new System.Drawing.Point(216, 27);
            this.DisableLabel.Name = "DisableLabel";
            this.DisableLabel.Size = new System.Drawing.Size(42, 19);
            this.DisableLabel.TabIndex = 6;
            this.DisableLabel.Text = "無し";
            // 
            // EnableLabel
            // 
            this.EnableLabel.AutoSize = true;
            this.EnableLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.EnableLabel.Location = new System.Drawing.Point(316, 27);
            this.EnableLabel.Name = "EnableLabel";
            this.EnableLabel.Size = new System.Drawing.Size(40, 19);
            this.EnableLabel.TabIndex = 7;
            this.EnableLabel.Text = "有り";
            // 
            // DialCutSettingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.EnableLabel);
            this.Controls.Add(this.DisableLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SettingButton);
            this.Controls.Add(this.EnableRadioButton);
            this.Controls.Add(this.DisableRadioButton);
            this.Controls.Add(this.DialCutTitleLabel);
            this.Controls.Add(this.OkButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Name = "DialCutSettingPage";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label DialCutTitleLabel;
        private System.Windows.Forms.RadioButton DisableRadioButton;
        private System.Windows.Forms.RadioButton EnableRadioButton;
        private System.Windows.Forms.Button SettingButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Label DisableLabel;
        private System.Windows.Forms.Label EnableLabel;
    }
}
