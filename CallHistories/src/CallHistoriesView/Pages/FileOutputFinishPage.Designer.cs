namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    partial class FileOutputFinishPage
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.FileOutputLabel = new System.Windows.Forms.Label();
            this.CountLabel = new System.Windows.Forms.Label();
            this.UnitLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.FileOutputDirLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // FileOutputLabel
            // 
            this.FileOutputLabel.AutoSize = true;
            this.FileOutputLabel.Location = new System.Drawing.Point(25, 29);
            this.FileOutputLabel.Name = "FileOutputLabel";
            this.FileOutputLabel.Size = new System.Drawing.Size(190, 19);
            this.FileOutputLabel.TabIndex = 0;
            this.FileOutputLabel.Text = "インストールディレクトリに";
            // 
            // CountLabel
            // 
            this.CountLabel.Location = new System.Drawing.Point(223, 29);
            this.CountLabel.Name = "CountLabel";
            this.CountLabel.Size = new System.Drawing.Size(70, 19);
            this.CountLabel.TabIndex = 1;
            this.CountLabel.Text = "123456";
            this.CountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UnitLabel
            // 
            this.UnitLabel.AutoSize = true;
            this.UnitLabel.Location = new System.Drawing.Point(302, 29);
            this.UnitLabel.Name = "UnitLabel";
            this.UnitLabel.Size = new System.Drawing.Size(136, 19);
            this.UnitLabel.TabIndex = 2;
            this.UnitLabel.Text = "件出力しました。";
            // 
            // OkButton
            // 
            this.OkButton.BackColor = System.Drawing.SystemColors.Control;
            this.OkButton.Location = new System.Drawing.Point(28, 87);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(167, 36);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = false;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // FileOutputDirLabel
            // 
            this.FileOutputDirLabel.AutoSize = true;
            this.FileOutputDirLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FileOutputDirLabel.Location = new System.Drawing.Point(31, 54);
            this.FileOutputDirLabel.Name = "FileOutputDirLabel";
            this.FileOutputDirLabel.Size = new System.Drawing.Size(91, 16);
            this.FileOutputDirLabel.TabIndex = 0;
            this.FileOutputDirLabel.Text = "(C:\\call_hist)";
            // 
            // FileOutputFinishPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.UnitLabel);
            this.Controls.Add(this.CountLabel);
            this.Controls.Add(this.FileOutputDirLabel);
            this.Controls.Add(this.FileOutputLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Name = "FileOutputFinishPage";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label FileOutputLabel;
        private System.Windows.Forms.Label CountLabel;
        private System.Windows.Forms.Label UnitLabel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Label FileOutputDirLabel;
    }
}
