namespace BrabeLix.Forms
{
    partial class CreateTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Label LabelDescription;
        internal System.Windows.Forms.TextBox TextBoxTemplateName;
        internal System.Windows.Forms.RichTextBox TextMessage;
        internal System.Windows.Forms.Button ButtonNext2;
        internal System.Windows.Forms.GroupBox GroupBoxSave;
        internal System.Windows.Forms.Label LabelTemplateName;
        internal System.Windows.Forms.ComboBox ComboBoxExtn;
        internal System.Windows.Forms.GroupBox GroupBoxOptions;
        internal System.Windows.Forms.RadioButton RadioButtonMerge;
        internal System.Windows.Forms.RadioButton RadioButtonUpload;
        internal System.Windows.Forms.RadioButton RadioButtonSaveMerge;
        internal System.Windows.Forms.Panel PanelFieldInsert;
        internal System.Windows.Forms.LinkLabel InsertFieldLabel;
        internal System.Windows.Forms.Button ButtonNext1;
        internal System.Windows.Forms.Button ButtonCancel;
        internal System.Windows.Forms.ComboBox ComboBoxSubModule;
        internal System.Windows.Forms.ComboBox ComboBoxModule;
        internal System.Windows.Forms.ListBox ListBoxFields;
        internal System.Windows.Forms.Label LabelFields;
        internal System.Windows.Forms.Label LabelModule;
        internal System.Windows.Forms.Label LabelSubModule;
        internal System.Windows.Forms.Label LabelHeading;
        internal System.Windows.Forms.Button ButtonBack;
        internal System.Windows.Forms.Label LabelHeading2;
        internal System.Windows.Forms.Panel PanelSaveAndMerge;
        private System.Windows.Forms.ToolTip toolTip1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTemplate));
            this.LabelDescription = new System.Windows.Forms.Label();
            this.TextBoxTemplateName = new System.Windows.Forms.TextBox();
            this.TextMessage = new System.Windows.Forms.RichTextBox();
            this.ButtonNext2 = new System.Windows.Forms.Button();
            this.GroupBoxSave = new System.Windows.Forms.GroupBox();
            this.LabelTemplateName = new System.Windows.Forms.Label();
            this.ComboBoxExtn = new System.Windows.Forms.ComboBox();
            this.GroupBoxOptions = new System.Windows.Forms.GroupBox();
            this.RadioButtonMerge = new System.Windows.Forms.RadioButton();
            this.RadioButtonUpload = new System.Windows.Forms.RadioButton();
            this.RadioButtonSaveMerge = new System.Windows.Forms.RadioButton();
            this.PanelFieldInsert = new System.Windows.Forms.Panel();
            this.InsertFieldLabel = new System.Windows.Forms.LinkLabel();
            this.ButtonNext1 = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ComboBoxSubModule = new System.Windows.Forms.ComboBox();
            this.ComboBoxModule = new System.Windows.Forms.ComboBox();
            this.ListBoxFields = new System.Windows.Forms.ListBox();
            this.LabelFields = new System.Windows.Forms.Label();
            this.LabelModule = new System.Windows.Forms.Label();
            this.LabelSubModule = new System.Windows.Forms.Label();
            this.LabelHeading = new System.Windows.Forms.Label();
            this.ButtonBack = new System.Windows.Forms.Button();
            this.LabelHeading2 = new System.Windows.Forms.Label();
            this.PanelSaveAndMerge = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GroupBoxSave.SuspendLayout();
            this.GroupBoxOptions.SuspendLayout();
            this.PanelFieldInsert.SuspendLayout();
            this.PanelSaveAndMerge.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelDescription
            // 
            this.LabelDescription.BackColor = System.Drawing.Color.Transparent;
            this.LabelDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LabelDescription.Location = new System.Drawing.Point(6, 61);
            this.LabelDescription.Name = "LabelDescription";
            this.LabelDescription.Size = new System.Drawing.Size(108, 20);
            this.LabelDescription.TabIndex = 48;
            this.LabelDescription.Text = "Description";
            this.LabelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBoxTemplateName
            // 
            this.TextBoxTemplateName.AcceptsReturn = true;
            this.TextBoxTemplateName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxTemplateName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxTemplateName.Location = new System.Drawing.Point(126, 20);
            this.TextBoxTemplateName.Name = "TextBoxTemplateName";
            this.TextBoxTemplateName.Size = new System.Drawing.Size(202, 21);
            this.TextBoxTemplateName.TabIndex = 46;
            this.TextBoxTemplateName.Text = "Untitled";
            this.TextBoxTemplateName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxTemplateName_KeyPress);
            // 
            // TextMessage
            // 
            this.TextMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextMessage.Location = new System.Drawing.Point(126, 47);
            this.TextMessage.Name = "TextMessage";
            this.TextMessage.Size = new System.Drawing.Size(202, 96);
            this.TextMessage.TabIndex = 49;
            this.TextMessage.Text = "String1";
            // 
            // ButtonNext2
            // 
            this.ButtonNext2.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonNext2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNext2.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.ButtonNext2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ButtonNext2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonNext2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonNext2.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonNext2.Location = new System.Drawing.Point(424, 367);
            this.ButtonNext2.Name = "ButtonNext2";
            this.ButtonNext2.Size = new System.Drawing.Size(74, 22);
            this.ButtonNext2.TabIndex = 48;
            this.ButtonNext2.Text = "Next >>";
            this.ButtonNext2.UseVisualStyleBackColor = false;
            this.ButtonNext2.Click += new System.EventHandler(this.ButtonNext2_Click);
            // 
            // GroupBoxSave
            // 
            this.GroupBoxSave.BackColor = System.Drawing.Color.Transparent;
            this.GroupBoxSave.Controls.Add(this.LabelDescription);
            this.GroupBoxSave.Controls.Add(this.TextMessage);
            this.GroupBoxSave.Controls.Add(this.TextBoxTemplateName);
            this.GroupBoxSave.Controls.Add(this.LabelTemplateName);
            this.GroupBoxSave.Controls.Add(this.ComboBoxExtn);
            this.GroupBoxSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupBoxSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBoxSave.Location = new System.Drawing.Point(111, 194);
            this.GroupBoxSave.Name = "GroupBoxSave";
            this.GroupBoxSave.Size = new System.Drawing.Size(441, 148);
            this.GroupBoxSave.TabIndex = 33;
            this.GroupBoxSave.TabStop = false;
            this.GroupBoxSave.Text = "Choose Template Name";
            // 
            // LabelTemplateName
            // 
            this.LabelTemplateName.BackColor = System.Drawing.Color.Transparent;
            this.LabelTemplateName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelTemplateName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LabelTemplateName.Location = new System.Drawing.Point(6, 21);
            this.LabelTemplateName.Name = "LabelTemplateName";
            this.LabelTemplateName.Size = new System.Drawing.Size(108, 20);
            this.LabelTemplateName.TabIndex = 45;
            this.LabelTemplateName.Text = "Template Name";
            this.LabelTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ComboBoxExtn
            // 
            this.ComboBoxExtn.DisplayMember = "Contacts";
            this.ComboBoxExtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxExtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxExtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ComboBoxExtn.FormattingEnabled = true;
            this.ComboBoxExtn.Location = new System.Drawing.Point(334, 20);
            this.ComboBoxExtn.Name = "ComboBoxExtn";
            this.ComboBoxExtn.Size = new System.Drawing.Size(71, 21);
            this.ComboBoxExtn.TabIndex = 44;
            // 
            // GroupBoxOptions
            // 
            this.GroupBoxOptions.BackColor = System.Drawing.Color.Transparent;
            this.GroupBoxOptions.Controls.Add(this.RadioButtonMerge);
            this.GroupBoxOptions.Controls.Add(this.RadioButtonUpload);
            this.GroupBoxOptions.Controls.Add(this.RadioButtonSaveMerge);
            this.GroupBoxOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupBoxOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBoxOptions.Location = new System.Drawing.Point(111, 49);
            this.GroupBoxOptions.Name = "GroupBoxOptions";
            this.GroupBoxOptions.Size = new System.Drawing.Size(441, 138);
            this.GroupBoxOptions.TabIndex = 32;
            this.GroupBoxOptions.TabStop = false;
            this.GroupBoxOptions.Text = "Choose an Option";
            // 
            // RadioButtonMerge
            // 
            this.RadioButtonMerge.AutoSize = true;
            this.RadioButtonMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonMerge.Location = new System.Drawing.Point(20, 103);
            this.RadioButtonMerge.Name = "RadioButtonMerge";
            this.RadioButtonMerge.Size = new System.Drawing.Size(60, 19);
            this.RadioButtonMerge.TabIndex = 2;
            this.RadioButtonMerge.Text = "Merge";
            this.RadioButtonMerge.UseVisualStyleBackColor = true;
            this.RadioButtonMerge.CheckedChanged += new System.EventHandler(this.RadioButtonMerge_CheckedChanged_1);
            // 
            // RadioButtonUpload
            // 
            this.RadioButtonUpload.AutoSize = true;
            this.RadioButtonUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonUpload.Location = new System.Drawing.Point(20, 66);
            this.RadioButtonUpload.Name = "RadioButtonUpload";
            this.RadioButtonUpload.Size = new System.Drawing.Size(64, 19);
            this.RadioButtonUpload.TabIndex = 1;
            this.RadioButtonUpload.Text = "Upload";
            this.RadioButtonUpload.UseVisualStyleBackColor = true;
            this.RadioButtonUpload.CheckedChanged += new System.EventHandler(this.RadioButtonUpload_CheckedChanged_1);
            // 
            // RadioButtonSaveMerge
            // 
            this.RadioButtonSaveMerge.AutoSize = true;
            this.RadioButtonSaveMerge.Checked = true;
            this.RadioButtonSaveMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonSaveMerge.Location = new System.Drawing.Point(20, 30);
            this.RadioButtonSaveMerge.Name = "RadioButtonSaveMerge";
            this.RadioButtonSaveMerge.Size = new System.Drawing.Size(127, 19);
            this.RadioButtonSaveMerge.TabIndex = 0;
            this.RadioButtonSaveMerge.TabStop = true;
            this.RadioButtonSaveMerge.Text = "Upload and merge";
            this.RadioButtonSaveMerge.UseVisualStyleBackColor = true;
            this.RadioButtonSaveMerge.CheckedChanged += new System.EventHandler(this.RadioButtonSaveMerge_CheckedChanged_1);
            // 
            // PanelFieldInsert
            // 
            this.PanelFieldInsert.BackgroundImage = global::BrabeLix.Properties.Resources.Wiz1Bg;
            this.PanelFieldInsert.Controls.Add(this.InsertFieldLabel);
            this.PanelFieldInsert.Controls.Add(this.ButtonNext1);
            this.PanelFieldInsert.Controls.Add(this.ButtonCancel);
            this.PanelFieldInsert.Controls.Add(this.ComboBoxSubModule);
            this.PanelFieldInsert.Controls.Add(this.ComboBoxModule);
            this.PanelFieldInsert.Controls.Add(this.ListBoxFields);
            this.PanelFieldInsert.Controls.Add(this.LabelFields);
            this.PanelFieldInsert.Controls.Add(this.LabelModule);
            this.PanelFieldInsert.Controls.Add(this.LabelSubModule);
            this.PanelFieldInsert.Controls.Add(this.LabelHeading);
            this.PanelFieldInsert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelFieldInsert.Location = new System.Drawing.Point(0, 0);
            this.PanelFieldInsert.Name = "PanelFieldInsert";
            this.PanelFieldInsert.Size = new System.Drawing.Size(1154, 387);
            this.PanelFieldInsert.TabIndex = 2;
            // 
            // InsertFieldLabel
            // 
            this.InsertFieldLabel.BackColor = System.Drawing.Color.Transparent;
            this.InsertFieldLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InsertFieldLabel.Location = new System.Drawing.Point(460, 219);
            this.InsertFieldLabel.Name = "InsertFieldLabel";
            this.InsertFieldLabel.Size = new System.Drawing.Size(97, 23);
            this.InsertFieldLabel.TabIndex = 46;
            this.InsertFieldLabel.TabStop = true;
            this.InsertFieldLabel.Text = "Insert Fields";
            this.InsertFieldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.InsertFieldLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InsertFieldLabel_LinkClicked);
            // 
            // ButtonNext1
            // 
            this.ButtonNext1.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonNext1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNext1.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.ButtonNext1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ButtonNext1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonNext1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonNext1.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonNext1.Location = new System.Drawing.Point(429, 367);
            this.ButtonNext1.Name = "ButtonNext1";
            this.ButtonNext1.Size = new System.Drawing.Size(70, 22);
            this.ButtonNext1.TabIndex = 45;
            this.ButtonNext1.Text = "Next >>";
            this.ButtonNext1.UseVisualStyleBackColor = false;
            this.ButtonNext1.Click += new System.EventHandler(this.ButtonNext1_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.ButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCancel.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonCancel.Location = new System.Drawing.Point(500, 367);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(70, 22);
            this.ButtonCancel.TabIndex = 45;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click_1);
            // 
            // ComboBoxSubModule
            // 
            this.ComboBoxSubModule.DisplayMember = "Contacts";
            this.ComboBoxSubModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSubModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxSubModule.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ComboBoxSubModule.FormattingEnabled = true;
            this.ComboBoxSubModule.Location = new System.Drawing.Point(241, 99);
            this.ComboBoxSubModule.Name = "ComboBoxSubModule";
            this.ComboBoxSubModule.Size = new System.Drawing.Size(216, 21);
            this.ComboBoxSubModule.TabIndex = 44;
            this.ComboBoxSubModule.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSubModule_SelectedIndexChanged);
            // 
            // ComboBoxModule
            // 
            this.ComboBoxModule.DisplayMember = "Contacts";
            this.ComboBoxModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxModule.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ComboBoxModule.FormattingEnabled = true;
            this.ComboBoxModule.Location = new System.Drawing.Point(241, 63);
            this.ComboBoxModule.Name = "ComboBoxModule";
            this.ComboBoxModule.Size = new System.Drawing.Size(216, 21);
            this.ComboBoxModule.TabIndex = 43;
            this.ComboBoxModule.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModule_SelectedIndexChanged);
            // 
            // ListBoxFields
            // 
            this.ListBoxFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListBoxFields.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBoxFields.FormattingEnabled = true;
            this.ListBoxFields.ItemHeight = 16;
            this.ListBoxFields.Location = new System.Drawing.Point(241, 133);
            this.ListBoxFields.Name = "ListBoxFields";
            this.ListBoxFields.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListBoxFields.Size = new System.Drawing.Size(216, 208);
            this.ListBoxFields.TabIndex = 34;
            // 
            // LabelFields
            // 
            this.LabelFields.BackColor = System.Drawing.Color.Transparent;
            this.LabelFields.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LabelFields.Location = new System.Drawing.Point(109, 133);
            this.LabelFields.Name = "LabelFields";
            this.LabelFields.Size = new System.Drawing.Size(108, 20);
            this.LabelFields.TabIndex = 33;
            this.LabelFields.Text = "Fields";
            this.LabelFields.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelModule
            // 
            this.LabelModule.BackColor = System.Drawing.Color.Transparent;
            this.LabelModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LabelModule.Location = new System.Drawing.Point(109, 64);
            this.LabelModule.Name = "LabelModule";
            this.LabelModule.Size = new System.Drawing.Size(108, 20);
            this.LabelModule.TabIndex = 31;
            this.LabelModule.Text = "Module";
            this.LabelModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelSubModule
            // 
            this.LabelSubModule.BackColor = System.Drawing.Color.Transparent;
            this.LabelSubModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelSubModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LabelSubModule.Location = new System.Drawing.Point(109, 99);
            this.LabelSubModule.Name = "LabelSubModule";
            this.LabelSubModule.Size = new System.Drawing.Size(108, 20);
            this.LabelSubModule.TabIndex = 32;
            this.LabelSubModule.Text = "Sub Module";
            this.LabelSubModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelHeading
            // 
            this.LabelHeading.BackColor = System.Drawing.Color.Transparent;
            this.LabelHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelHeading.ForeColor = System.Drawing.Color.DimGray;
            this.LabelHeading.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LabelHeading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelHeading.Location = new System.Drawing.Point(164, 6);
            this.LabelHeading.Name = "LabelHeading";
            this.LabelHeading.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.LabelHeading.Size = new System.Drawing.Size(283, 41);
            this.LabelHeading.TabIndex = 30;
            this.LabelHeading.Text = "Create Template - Insert Fields";
            this.LabelHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButtonBack
            // 
            this.ButtonBack.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonBack.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.ButtonBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ButtonBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonBack.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonBack.Location = new System.Drawing.Point(331, 367);
            this.ButtonBack.Name = "ButtonBack";
            this.ButtonBack.Size = new System.Drawing.Size(91, 22);
            this.ButtonBack.TabIndex = 47;
            this.ButtonBack.Text = "<< Back";
            this.ButtonBack.UseVisualStyleBackColor = false;
            this.ButtonBack.Click += new System.EventHandler(this.ButtonBack_Click_1);
            // 
            // LabelHeading2
            // 
            this.LabelHeading2.BackColor = System.Drawing.Color.Transparent;
            this.LabelHeading2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelHeading2.ForeColor = System.Drawing.Color.DimGray;
            this.LabelHeading2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LabelHeading2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelHeading2.Location = new System.Drawing.Point(107, 5);
            this.LabelHeading2.Name = "LabelHeading2";
            this.LabelHeading2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.LabelHeading2.Size = new System.Drawing.Size(314, 41);
            this.LabelHeading2.TabIndex = 31;
            this.LabelHeading2.Text = "Create Template - Save and Merge";
            this.LabelHeading2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelSaveAndMerge
            // 
            this.PanelSaveAndMerge.BackgroundImage = global::BrabeLix.Properties.Resources.Wiz1Bg;
            this.PanelSaveAndMerge.Controls.Add(this.ButtonNext2);
            this.PanelSaveAndMerge.Controls.Add(this.ButtonBack);
            this.PanelSaveAndMerge.Controls.Add(this.GroupBoxSave);
            this.PanelSaveAndMerge.Controls.Add(this.GroupBoxOptions);
            this.PanelSaveAndMerge.Controls.Add(this.LabelHeading2);
            this.PanelSaveAndMerge.Location = new System.Drawing.Point(578, -5);
            this.PanelSaveAndMerge.Name = "PanelSaveAndMerge";
            this.PanelSaveAndMerge.Size = new System.Drawing.Size(582, 397);
            this.PanelSaveAndMerge.TabIndex = 3;
            // 
            // CreateTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 387);
            this.Controls.Add(this.PanelSaveAndMerge);
            this.Controls.Add(this.PanelFieldInsert);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreateTemplate";
            this.Text = "Evdeza CRM - Create Template";
            this.Load += new System.EventHandler(this.CreateTemplate_Load);
            this.GroupBoxSave.ResumeLayout(false);
            this.GroupBoxSave.PerformLayout();
            this.GroupBoxOptions.ResumeLayout(false);
            this.GroupBoxOptions.PerformLayout();
            this.PanelFieldInsert.ResumeLayout(false);
            this.PanelSaveAndMerge.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
