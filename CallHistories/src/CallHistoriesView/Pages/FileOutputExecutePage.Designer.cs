using System.ComponentModel;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    partial class FileOutputExecutePage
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
            this.SearchingLabel = new System.Windows.Forms.Label();
            this.CountLabel = new System.Windows.Forms.Label();
            this.UnitLabel = new System.Windows.Forms.Label();
            this.DeleteCheckBox = new System.Windows.Forms.CheckBox();
            this.OutputButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.DoingProgressBar = new System.Windows.Forms.ProgressBar();
            this.DeleteLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SearchingLabel
            // 
            this.SearchingLabel.AutoSize = true;
            this.SearchingLabel.Location = new System.Drawing.Point(25, 29);
            this.SearchingLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.SearchingLabel.Name = "SearchingLabel";
            this.SearchingLabel.Size = new System.Drawing.Size(66, 19);
            this.SearchingLabel.TabIndex = 0;
            this.SearchingLabel.Text = "検索中";
            // 
            // CountLabel
            // 
            this.CountLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CountLabel.Location = new System.Drawing.Point(133, 29);
            this.CountLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.CountLabel.Name = "CountLabel";
            this.CountLabel.Size = new System.Drawing.Size(70, 19);
            this.CountLabel.TabIndex = 1;
            this.CountLabel.Text = "123456";
            this.CountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UnitLabel
            // 
            this.UnitLabel.AutoSize = true;
            this.UnitLabel.Location = new System.Drawing.Point(212, 29);
            this.UnitLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.UnitLabel.Name = "UnitLabel";
            this.UnitLabel.Size = new System.Drawing.Size(99, 19);
            this.UnitLabel.TabIndex = 2;
            this.UnitLabel.Text = "件あります。";
            // 
            // DeleteCheckBox
            // 
            this.DeleteCheckBox.AutoSize = true;
            this.DeleteCheckBox.Location = new System.Drawing.Point(28, 74);
            this.DeleteCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.DeleteCheckBox.Name = "DeleteCheckBox";
            this.DeleteCheckBox.Size = new System.Drawing.Size(193, 23);
            this.DeleteCheckBox.TabIndex = 3;
            this.DeleteCheckBox.Text = "出力データを削除する";
            this.DeleteCheckBox.UseVisualStyleBackColor = false;
            // 
            // OutputButton
            // 
            this.OutputButton.BackColor = System.Drawing.SystemColors.Control;
            this.OutputButton.Location = new System.Drawing.Point(28, 135);
            this.OutputButton.Margin = new System.Windows.Forms.Padding(5);
            this.OutputButton.Name = "OutputButton";
            this.OutputButton.Size = new System.Drawing.Size(167, 36);
            this.OutputButton.TabIndex = 4;
            this.OutputButton.Text = "ファイル出力";
            this.OutputButton.UseVisualStyleBackColor = false;
            this.OutputButton.Click += new System.EventHandler(this.OutputButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton.Location = new System.Drawing.Point(225, 135);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(5);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(167, 36);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // DoingProgressBar
            // 
            this.DoingProgressBar.Location = new System.Drawing.Point(375, 27);
            this.DoingProgressBar.Name = "DoingProgressBar";
            this.DoingProgressBar.Size = new System.Drawing.Size(200, 23);
            this.DoingProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.DoingProgressBar.TabIndex = 6;
            // 
            // DeleteLabel
            // 
            this.DeleteLabel.AutoSize = true;
            this.DeleteLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.DeleteLabel.Location = new System.Drawing.Point(44, 75);
            this.DeleteLabel.Name = "DeleteLabel";
            this.DeleteLabel.Size = new System.Drawing.Size(174, 19);
            this.DeleteLabel.TabIndex = 7;
            this.DeleteLabel.Text = "出力データを削除する";
            // 
            // FileOutputExecutePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.DeleteLabel);
            this.Controls.Add(this.DoingProgressBar);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OutputButton);
            this.Controls.Add(this.DeleteCheckBox);
            this.Controls.Add(this.UnitLabel);
            this.Controls.Add(this.CountLabel);
            this.Controls.Add(this.SearchingLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Name = "FileOutputExecutePage";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label SearchingLabel;
        private System.Windows.Forms.Label CountLabel;
        private System.Windows.Forms.Label UnitLabel;
        private System.Windows.Forms.CheckBox DeleteCheckBox;
        private System.Windows.Forms.Button OutputButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.ProgressBar DoingProgressBar;
        private System.Windows.Forms.Label DeleteLabel;
    }
}
