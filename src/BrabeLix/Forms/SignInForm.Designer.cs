using System;
using System.Windows.Forms;
using BrabeLix.Properties;
namespace BrabeLix.Forms
{
    partial class SignInForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.LinkLabel LabelProxySettings;
        internal System.Windows.Forms.Button ButtonClose;
        internal System.Windows.Forms.Button ButtonSignIn;
        internal System.Windows.Forms.Label LabelSuccess;
        internal System.Windows.Forms.CheckBox checkRemember;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.TextBox TxtUsername;
        internal System.Windows.Forms.Label LabelPassword;
        internal System.Windows.Forms.Label LabelUsername;
        internal System.Windows.Forms.Label LabelInfo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignInForm));
            this.LabelProxySettings = new System.Windows.Forms.LinkLabel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonSignIn = new System.Windows.Forms.Button();
            this.LabelSuccess = new System.Windows.Forms.Label();
            this.checkRemember = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.TxtUsername = new System.Windows.Forms.TextBox();
            this.LabelPassword = new System.Windows.Forms.Label();
            this.LabelUsername = new System.Windows.Forms.Label();
            this.LabelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LabelProxySettings
            // 
            this.LabelProxySettings.AutoSize = true;
            this.LabelProxySettings.BackColor = System.Drawing.Color.Transparent;
            this.LabelProxySettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LabelProxySettings.Location = new System.Drawing.Point(201, 233);
            this.LabelProxySettings.Name = "LabelProxySettings";
            this.LabelProxySettings.Size = new System.Drawing.Size(74, 13);
            this.LabelProxySettings.TabIndex = 40;
            this.LabelProxySettings.TabStop = true;
            this.LabelProxySettings.Text = "Proxy Settings";
            this.LabelProxySettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LabelProxySettings_LinkClicked);
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ButtonClose.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonClose.Location = new System.Drawing.Point(284, 201);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(75, 23);
            this.ButtonClose.TabIndex = 38;
            this.ButtonClose.Text = "Cancel";
            this.ButtonClose.UseVisualStyleBackColor = false;
            // 
            // ButtonSignIn
            // 
            this.ButtonSignIn.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonSignIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSignIn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ButtonSignIn.FlatAppearance.BorderSize = 0;
            this.ButtonSignIn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonSignIn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ButtonSignIn.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonSignIn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonSignIn.Location = new System.Drawing.Point(203, 201);
            this.ButtonSignIn.Name = "ButtonSignIn";
            this.ButtonSignIn.Size = new System.Drawing.Size(75, 23);
            this.ButtonSignIn.TabIndex = 37;
            this.ButtonSignIn.Text = "Login";
            this.ButtonSignIn.UseVisualStyleBackColor = false;
            this.ButtonSignIn.Click += new System.EventHandler(this.ButtonSignIn_Click);
            // 
            // LabelSuccess
            // 
            this.LabelSuccess.AutoSize = true;
            this.LabelSuccess.BackColor = System.Drawing.Color.Transparent;
            this.LabelSuccess.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.LabelSuccess.ForeColor = System.Drawing.Color.Green;
            this.LabelSuccess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelSuccess.Location = new System.Drawing.Point(201, 80);
            this.LabelSuccess.Name = "LabelSuccess";
            this.LabelSuccess.Size = new System.Drawing.Size(155, 14);
            this.LabelSuccess.TabIndex = 33;
            this.LabelSuccess.Text = "Logged in successfully";
            this.LabelSuccess.Visible = false;
            // 
            // checkRemember
            // 
            this.checkRemember.BackColor = System.Drawing.Color.Transparent;
            this.checkRemember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkRemember.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkRemember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.checkRemember.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkRemember.Location = new System.Drawing.Point(204, 171);
            this.checkRemember.Name = "checkRemember";
            this.checkRemember.Size = new System.Drawing.Size(164, 24);
            this.checkRemember.TabIndex = 36;
            this.checkRemember.Text = "Remember Me";
            this.checkRemember.UseVisualStyleBackColor = false;
            // 
            // txtPassword
            // 
            this.txtPassword.AcceptsReturn = true;
            this.txtPassword.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtPassword.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.RecentlyUsedList;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(204, 143);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(164, 21);
            this.txtPassword.TabIndex = 35;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // TxtUsername
            // 
            this.TxtUsername.AcceptsReturn = true;
            this.TxtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtUsername.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtUsername.Location = new System.Drawing.Point(204, 104);
            this.TxtUsername.Name = "TxtUsername";
            this.TxtUsername.Size = new System.Drawing.Size(164, 21);
            this.TxtUsername.TabIndex = 34;
            // 
            // LabelPassword
            // 
            this.LabelPassword.BackColor = System.Drawing.Color.Transparent;
            this.LabelPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.LabelPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.LabelPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelPassword.Location = new System.Drawing.Point(84, 142);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new System.Drawing.Size(112, 20);
            this.LabelPassword.TabIndex = 31;
            this.LabelPassword.Text = "Password";
            this.LabelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelUsername
            // 
            this.LabelUsername.BackColor = System.Drawing.Color.Transparent;
            this.LabelUsername.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.LabelUsername.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.LabelUsername.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelUsername.Location = new System.Drawing.Point(84, 105);
            this.LabelUsername.Name = "LabelUsername";
            this.LabelUsername.Size = new System.Drawing.Size(112, 20);
            this.LabelUsername.TabIndex = 32;
            this.LabelUsername.Text = "Username";
            this.LabelUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelInfo
            // 
            this.LabelInfo.BackColor = System.Drawing.Color.Transparent;
            this.LabelInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.LabelInfo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LabelInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelInfo.Location = new System.Drawing.Point(111, 45);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.LabelInfo.Size = new System.Drawing.Size(268, 41);
            this.LabelInfo.TabIndex = 39;
            this.LabelInfo.Text = "Please sign in with your Evdeza CRM username and password.";
            // 
            // SignInForm
            // 
            this.AcceptButton = this.ButtonSignIn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BrabeLix.Properties.Resources.Aboutus;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(390, 251);
            this.Controls.Add(this.LabelProxySettings);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.ButtonSignIn);
            this.Controls.Add(this.LabelSuccess);
            this.Controls.Add(this.checkRemember);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.TxtUsername);
            this.Controls.Add(this.LabelPassword);
            this.Controls.Add(this.LabelUsername);
            this.Controls.Add(this.LabelInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SignInForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SignInForm";
            this.Load += new System.EventHandler(this.SignInForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
