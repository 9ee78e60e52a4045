using System.ComponentModel;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Parts
{
    partial class DateTimeBoxes
    {
        ///<summary>
        ///Required designer variable.
        ///</summary>
        private IContainer components = null;

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>    
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.YearTextBox = new System.Windows.Forms.TextBox();
            this.YearUnitLabel = new System.Windows.Forms.Label();
            this.MonthTextBox = new System.Windows.Forms.TextBox();
            this.MonthUnitLabel = new System.Windows.Forms.Label();
            this.DayTextBox = new System.Windows.Forms.TextBox();
            this.DayUnitLabel = new System.Windows.Forms.Label();
            this.HourTextBox = new System.Windows.Forms.TextBox();
            this.HourUnitLabel = new System.Windows.Forms.Label();
            this.MinuteTextBox = new System.Windows.Forms.TextBox();
            this.MinuteUnitLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // YearTextBox
            // 
            this.YearTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.YearTextBox.Location = new System.Drawing.Point(0, 0);
            this.YearTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.YearTextBox.MaxLength = 2;
            this.YearTextBox.Name = "YearTextBox";
            this.YearTextBox.Size = new System.Drawing.Size(30, 26);
            this.YearTextBox.TabIndex = 0;
            this.YearTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // YearUnitLabel
            // 
            this.YearUnitLabel.AutoSize = true;
            this.YearUnitLabel.Location = new System.Drawing.Point(33, 3);
            this.YearUnitLabel.Name = "YearUnitLabel";
            this.YearUnitLabel.Size = new System.Drawing.Size(28, 19);
            this.YearUnitLabel.TabIndex = 1;
            this.YearUnitLabel.Text = "年";
            // 
            // MonthTextBox
            // 
            this.MonthTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MonthTextBox.Location = new System.Drawing.Point(70, 0);
            this.MonthTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.MonthTextBox.MaxLength = 2;
            this.MonthTextBox.Name = "MonthTextBox";
            this.MonthTextBox.Size = new System.Drawing.Size(30, 26);
            this.MonthTextBox.TabIndex = 2;
            this.MonthTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MonthUnitLabel
            // 
            this.MonthUnitLabel.AutoSize = true;
            this.MonthUnitLabel.Location = new System.Drawing.Point(103, 3);
            this.MonthUnitLabel.Name = "MonthUnitLabel";
            this.MonthUnitLabel.Size = new System.Drawing.Size(28, 19);
            this.MonthUnitLabel.TabIndex = 3;
            this.MonthUnitLabel.Text = "月";
            // 
            // DayTextBox
            // 
            this.DayTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.DayTextBox.Location = new System.Drawing.Point(140, 0);
            this.DayTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.DayTextBox.MaxLength = 2;
            this.DayTextBox.Name = "DayTextBox";
            this.DayTextBox.Size = new System.Drawing.Size(30, 26);
            this.DayTextBox.TabIndex = 4;
            this.DayTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DayUnitLabel
            // 
            this.DayUnitLabel.AutoSize = true;
            this.DayUnitLabel.Location = new System.Drawing.Point(173, 3);
            this.DayUnitLabel.Name = "DayUnitLabel";
            this.DayUnitLabel.Size = new System.Drawing.Size(28, 19);
            this.DayUnitLabel.TabIndex = 5;
            this.DayUnitLabel.Text = "日";
            // 
            // HourTextBox
            // 
            this.HourTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HourTextBox.Location = new System.Drawing.Point(250, 0);
            this.HourTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HourTextBox.MaxLength = 2;
            this.HourTextBox.Name = "HourTextBox";
            this.HourTextBox.Size = new System.Drawing.Size(30, 26);
            this.HourTextBox.TabIndex = 6;
            this.HourTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // HourUnitLabel
            // 
            this.HourUnitLabel.AutoSize = true;
            this.HourUnitLabel.Location = new System.Drawing.Point(283, 3);
            this.HourUnitLabel.Name = "HourUnitLabel";
            this.HourUnitLabel.Size = new System.Drawing.Size(28, 19);
            this.HourUnitLabel.TabIndex = 7;
            this.HourUnitLabel.Text = "時";
            // 
            // MinuteTextBox
            // 
            this.MinuteTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MinuteTextBox.Location = new System.Drawing.Point(320, 0);
            this.MinuteTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.MinuteTextBox.MaxLength = 2;
            this.MinuteTextBox.Name = "MinuteTextBox";
            this.MinuteTextBox.Size = new System.Drawing.Size(30, 26);
            this.MinuteTextBox.TabIndex = 8;
            this.MinuteTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MinuteUnitLabel
            // 
            this.MinuteUnitLabel.AutoSize = true;
            this.MinuteUnitLabel.Location = new System.Drawing.Point(353, 3);
            this.MinuteUnitLabel.Name = "MinuteUnitLabel";
            this.MinuteUnitLabel.Size = new System.Drawing.Size(28, 19);
            this.MinuteUnitLabel.TabIndex = 9;
            this.MinuteUnitLabel.Text = "分";
            // 
            // DateTimeBoxes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MinuteUnitLabel);
            this.Controls.Add(this.MinuteTextBox);
            this.Controls.Add(this.HourUnitLabel);
            this.Controls.Add(this.HourTextBox);
            this.Controls.Add(this.DayUnitLabel);
            this.Controls.Add(this.DayTextBox);
            this.Controls.Add(this.MonthUnitLabel);
            this.Controls.Add(this.MonthTextBox);
            this.Controls.Add(this.YearUnitLabel);
            this.Controls.Add(this.YearTextBox);
            this.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "DateTimeBoxes";
            this.Size = new System.Drawing.Size(400, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox YearTextBox;
        private System.Windows.Forms.Label YearUnitLabel;
        private System.Windows.Forms.TextBox MonthTextBox;
        private System.Windows.Forms.Label MonthUnitLabel;
        private System.Windows.Forms.TextBox DayTextBox;
        private System.Windows.Forms.Label DayUnitLabel;
        private System.Windows.Forms.TextBox HourTextBox;
        private System.Windows.Forms.Label HourUnitLabel;
        private System.Windows.Forms.TextBox MinuteTextBox;
        private System.Windows.Forms.Label MinuteUnitLabel;
    }
}
