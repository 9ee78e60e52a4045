namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    partial class FileOutputSearchPage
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
            this.FileNameTitleLabel = new System.Windows.Forms.Label();
            this.FileNameTextBox = new System.Windows.Forms.TextBox();
            this.StartTitleLabel = new System.Windows.Forms.Label();
            this.FromFirstCheckBox = new System.Windows.Forms.CheckBox();
            this.EndTitleLabel = new System.Windows.Forms.Label();
            this.ToLastCheckBox = new System.Windows.Forms.CheckBox();
            this.SearchButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.ToDateTimeBoxes = new Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Parts.DateTimeBoxes();
            this.FromDateTimeBoxes = new Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Parts.DateTimeBoxes();
            this.SuspendLayout();
            // 
            // FileNameTitleLabel
            // 
            this.FileNameTitleLabel.AutoSize = true;
            this.FileNameTitleLabel.Location = new System.Drawing.Point(25, 29);
            this.FileNameTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.FileNameTitleLabel.Name = "FileNameTitleLabel";
            this.FileNameTitleLabel.Size = new System.Drawing.Size(82, 19);
            this.FileNameTitleLabel.TabIndex = 0;
            this.FileNameTitleLabel.Text = "ファイル名";
            // 
            // FileNameTextBox
            // 
            this.FileNameTextBox.Location = new System.Drawing.Point(200, 24);
            this.FileNameTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.FileNameTextBox.MaxLength = 240;
            this.FileNameTextBox.Name = "FileNameTextBox";
            this.FileNameTextBox.Size = new System.Drawing.Size(331, 26);
            this.FileNameTextBox.TabIndex = 1;
            // 
            // StartTitleLabel
            // 
            this.StartTitleLabel.AutoSize = true;
            this.StartTitleLabel.Location = new System.Drawing.Point(25, 76);
            this.StartTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.StartTitleLabel.Name = "StartTitleLabel";
            this.StartTitleLabel.Size = new System.Drawing.Size(85, 19);
            this.StartTitleLabel.TabIndex = 2;
            this.StartTitleLabel.Text = "開始日時";
            // 
            // FromFirstCheckBox
            // 
            this.FromFirstCheckBox.AutoSize = true;
            this.FromFirstCheckBox.Location = new System.Drawing.Point(200, 74);
            this.FromFirstCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.FromFirstCheckBox.Name = "FromFirstCheckBox";
            this.FromFirstCheckBox.Size = new System.Drawing.Size(156, 23);
            this.FromFirstCheckBox.TabIndex = 3;
            this.FromFirstCheckBox.Text = "最古のデータから";
            this.FromFirstCheckBox.UseVisualStyleBackColor = true;
            this.FromFirstCheckBox.CheckedChanged += new System.EventHandler(this.FromFirstCheckBox_CheckedChanged);
            // 
            // EndTitleLabel
            // 
            this.EndTitleLabel.AutoSize = true;
            this.EndTitleLabel.Location = new System.Drawing.Point(25, 171);
            this.EndTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.EndTitleLabel.Name = "EndTitleLabel";
            this.EndTitleLabel.Size = new System.Drawing.Size(85, 19);
            this.EndTitleLabel.TabIndex = 5;
            this.EndTitleLabel.Text = "終了日時";
            // 
            // ToLastCheckBox
            // 
            this.ToLastCheckBox.AutoSize = true;
            this.ToLastCheckBox.Location = new System.Drawing.Point(200, 169);
            this.ToLastCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.ToLastCheckBox.Name = "ToLastCheckBox";
            this.ToLastCheckBox.Size = new System.Drawing.Size(96, 23);
            this.ToLastCheckBox.TabIndex = 6;
            this.ToLastCheckBox.Text = "最後まで";
            this.ToLastCheckBox.UseVisualStyleBackColor = true;
            this.ToLastCheckBox.CheckedChanged += new System.EventHandler(this.ToLastCheckBox_CheckedChanged);
            // 
            // SearchButton
            // 
            this.SearchButton.BackColor = System.Drawing.SystemColors.Control;
            this.SearchButton.Location = new System.Drawing.Point(28, 277);
            this.SearchButton.Margin = new System.Windows.Forms.Padding(5);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(167, 36);
            this.SearchButton.TabIndex = 8;
            this.SearchButton.Text = "検索開始";
            this.SearchButton.UseVisualStyleBackColor = false;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton.Location = new System.Drawing.Point(225, 277);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(5);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(167, 36);
            this.CancelButton.TabIndex = 9;
            this.CancelButton.Text = "戻る";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ToDateTimeBoxes
            // 
            this.ToDateTimeBoxes.DisplayName = "終了日時";
            this.ToDateTimeBoxes.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ToDateTimeBoxes.Location = new System.Drawing.Point(200, 214);
            this.ToDateTimeBoxes.Name = "ToDateTimeBoxes";
            this.ToDateTimeBoxes.Second = 59;
            this.ToDateTimeBoxes.Size = new System.Drawing.Size(400, 26);
            this.ToDateTimeBoxes.TabIndex = 7;
            // 
            // FromDateTimeBoxes
            // 
            this.FromDateTimeBoxes.DisplayName = "開始日時";
            this.FromDateTimeBoxes.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FromDateTimeBoxes.Location = new System.Drawing.Point(200, 119);
            this.FromDateTimeBoxes.Name = "FromDateTimeBoxes";
            this.FromDateTimeBoxes.Second = 0;
            this.FromDateTimeBoxes.Size = new System.Drawing.Size(400, 26);
            this.FromDateTimeBoxes.TabIndex = 4;
            // 
            // FileOutputSearchPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.ToDateTimeBoxes);
            this.Controls.Add(this.FromDateTimeBoxes);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SearchButton);
            this.Controls.Add(this.ToLastCheckBox);
            this.Controls.Add(this.EndTitleLabel);
            this.Controls.Add(this.FromFirstCheckBox);
            this.Controls.Add(this.StartTitleLabel);
            this.Controls.Add(this.FileNameTextBox);
            this.Controls.Add(this.FileNameTitleLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Name = "FileOutputSearchPage";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label FileNameTitleLabel;
        private System.Windows.Forms.TextBox FileNameTextBox;
        private System.Windows.Forms.Label StartTitleLabel;
        private System.Windows.Forms.CheckBox FromFirstCheckBox;
        private System.Windows.Forms.Label EndTitleLabel;
        private System.Windows.Forms.CheckBox ToLastCheckBox;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.Button CancelButton;
        private Parts.DateTimeBoxes FromDateTimeBoxes;
        private Parts.DateTimeBoxes ToDateTimeBoxes;
    }
}
