using System.Drawing;
using System.Windows.Forms;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    partial class LoginPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.IPAddressTitleLabel = new Label();
            this.IPAddressTextBox = new TextBox();
            this.PasswordTitleLabel = new Label();
            this.PasswordTextBox = new TextBox();
            this.LoginButton = new Button();
            this.CancelButton = new Button();
            this.SuspendLayout();
            // 
            // IPAddressTitleLabel
            // 
            this.IPAddressTitleLabel.AutoSize = true;
            this.IPAddressTitleLabel.Location = new Point(25, 29);
            this.IPAddressTitleLabel.Margin = new Padding(5, 0, 5, 0);
            this.IPAddressTitleLabel.Name = "IPAddressTitleLabel";
            this.IPAddressTitleLabel.Size = new Size(146, 19);
            this.IPAddressTitleLabel.TabIndex = 0;
            this.IPAddressTitleLabel.Text = "主装置 IPアドレス";
            // 
            // IPAddressTextBox
            // 
            this.IPAddressTextBox.ImeMode = ImeMode.Disable;
            this.IPAddressTextBox.Location = new Point(267, 24);
            this.IPAddressTextBox.Margin = new Padding(5);
            this.IPAddressTextBox.Name = "IPAddressTextBox";
            this.IPAddressTextBox.Size = new Size(247, 26);
            this.IPAddressTextBox.TabIndex = 1;
            // 
            // PasswordTitleLabel
            // 
            this.PasswordTitleLabel.AutoSize = true;
            this.PasswordTitleLabel.Location = new Point(25, 76);
            this.PasswordTitleLabel.Margin = new Padding(5, 0, 5, 0);
            this.PasswordTitleLabel.Name = "PasswordTitleLabel";
            this.PasswordTitleLabel.Size = new Size(141, 19);
            this.PasswordTitleLabel.TabIndex = 2;
            this.PasswordTitleLabel.Text = "ログインパスワード";
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.ImeMode = ImeMode.Disable;
            this.PasswordTextBox.Location = new Point(267, 71);
            this.PasswordTextBox.Margin = new Padding(5);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '●';
            this.PasswordTextBox.Size = new Size(247, 26);
            this.PasswordTextBox.TabIndex = 3;
            // 
            // LoginButton
            // 
            this.LoginButton.BackColor = SystemColors.Control;
            this.LoginButton.Location = new Point(25, 135);
            this.LoginButton.Margin = new Padding(5);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new Size(167, 36);
            this.LoginButton.TabIndex = 4;
            this.LoginButton.Text = "ログイン";
            this.LoginButton.UseVisualStyleBackColor = false;
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_ClickAsync);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = SystemColors.Control;
            this.CancelButton.Location = new Point(242, 135);
            this.CancelButton.Margin = new Padding(5);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(167, 36);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // LoginPage
            // 
            this.AutoScaleDimensions = new SizeF(10F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 238, 255);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.LoginButton);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.PasswordTitleLabel);
            this.Controls.Add(this.IPAddressTextBox);
            this.Controls.Add(this.IPAddressTitleLabel);
            this.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(1, 2, 1, 2);
            this.Name = "LoginPage";
            this.Size = new Size(800, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label IPAddressTitleLabel;
        private TextBox IPAddressTextBox;
        private Label PasswordTitleLabel;
        private TextBox PasswordTextBox;
        private Button LoginButton;
        private Button CancelButton;
    }
}
