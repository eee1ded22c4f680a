namespace BrabeLix.Forms
{
    partial class MergeForm
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.BindingNavigator BindingNavigator3;
        internal System.Windows.Forms.ToolStripButton ButtonRemoveSelected;
        internal System.Windows.Forms.DataGridViewTextBoxColumn ColumnMergeID;
        internal System.Windows.Forms.TextBox TextBoxSearch;
        internal System.Windows.Forms.BindingNavigator BindingNavigator2;
        internal System.Windows.Forms.ToolStripButton ButtonMoveToMerge;
        internal System.Windows.Forms.Button ButtonMerge;
        internal System.Windows.Forms.ComboBox ComboBoxCVList;
        internal System.Windows.Forms.Button ButtonCancel;
        internal System.Windows.Forms.Button ButtonSearch;
        internal System.Windows.Forms.DataGridViewTextBoxColumn ColumnMergeRecords;
        internal System.Windows.Forms.DataGridView DataGridCVRecords;
        internal System.Windows.Forms.DataGridViewTextBoxColumn ColumnRecords;
        internal System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        internal System.Windows.Forms.GroupBox GroupBoxAvailable;
        internal System.Windows.Forms.BindingNavigator BindingNavigator1;
        internal System.Windows.Forms.ToolStripButton NavigatorMovePreviousItem;
        internal System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator;
        internal System.Windows.Forms.ToolStripButton NavigatorMoveNextItem;
        internal System.Windows.Forms.Label LabelView;
        internal System.Windows.Forms.DataGridView DataGridMergeRecords;
        internal System.Windows.Forms.GroupBox GroupBoxSelected;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeForm));
            this.BindingNavigator3 = new System.Windows.Forms.BindingNavigator(this.components);
            this.ButtonRemoveSelected = new System.Windows.Forms.ToolStripButton();
            this.ColumnMergeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TextBoxSearch = new System.Windows.Forms.TextBox();
            this.BindingNavigator2 = new System.Windows.Forms.BindingNavigator(this.components);
            this.ButtonMoveToMerge = new System.Windows.Forms.ToolStripButton();
            this.ButtonMerge = new System.Windows.Forms.Button();
            this.ComboBoxCVList = new System.Windows.Forms.ComboBox();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonSearch = new System.Windows.Forms.Button();
            this.ColumnMergeRecords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridCVRecords = new System.Windows.Forms.DataGridView();
            this.ColumnRecords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupBoxAvailable = new System.Windows.Forms.GroupBox();
            this.BindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.NavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.BindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.LabelView = new System.Windows.Forms.Label();
            this.DataGridMergeRecords = new System.Windows.Forms.DataGridView();
            this.GroupBoxSelected = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.BindingNavigator3)).BeginInit();
            this.BindingNavigator3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingNavigator2)).BeginInit();
            this.BindingNavigator2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridCVRecords)).BeginInit();
            this.GroupBoxAvailable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingNavigator1)).BeginInit();
            this.BindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMergeRecords)).BeginInit();
            this.GroupBoxSelected.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingNavigator3
            // 
            this.BindingNavigator3.AddNewItem = null;
            this.BindingNavigator3.CountItem = null;
            this.BindingNavigator3.DeleteItem = null;
            this.BindingNavigator3.Dock = System.Windows.Forms.DockStyle.None;
            this.BindingNavigator3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.BindingNavigator3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonRemoveSelected});
            this.BindingNavigator3.Location = new System.Drawing.Point(302, 176);
            this.BindingNavigator3.MoveFirstItem = null;
            this.BindingNavigator3.MoveLastItem = null;
            this.BindingNavigator3.MoveNextItem = null;
            this.BindingNavigator3.MovePreviousItem = this.ButtonRemoveSelected;
            this.BindingNavigator3.Name = "BindingNavigator3";
            this.BindingNavigator3.PositionItem = null;
            this.BindingNavigator3.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.BindingNavigator3.Size = new System.Drawing.Size(26, 25);
            this.BindingNavigator3.TabIndex = 63;
            this.BindingNavigator3.Text = "BindingNavigator3";
            // 
            // ButtonRemoveSelected
            // 
            this.ButtonRemoveSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonRemoveSelected.Image = ((System.Drawing.Image)(resources.GetObject("ButtonRemoveSelected.Image")));
            this.ButtonRemoveSelected.Name = "ButtonRemoveSelected";
            this.ButtonRemoveSelected.RightToLeftAutoMirrorImage = true;
            this.ButtonRemoveSelected.Size = new System.Drawing.Size(23, 22);
            this.ButtonRemoveSelected.Text = "Remove";
            this.ButtonRemoveSelected.Click += new System.EventHandler(this.ButtonRemoveSelected_Click);
            // 
            // ColumnMergeID
            // 
            this.ColumnMergeID.HeaderText = "ColumnMergeID";
            this.ColumnMergeID.Name = "ColumnMergeID";
            this.ColumnMergeID.ReadOnly = true;
            this.ColumnMergeID.Visible = false;
            // 
            // TextBoxSearch
            // 
            this.TextBoxSearch.Location = new System.Drawing.Point(5, 56);
            this.TextBoxSearch.Name = "TextBoxSearch";
            this.TextBoxSearch.Size = new System.Drawing.Size(182, 20);
            this.TextBoxSearch.TabIndex = 46;
            // 
            // BindingNavigator2
            // 
            this.BindingNavigator2.AddNewItem = null;
            this.BindingNavigator2.CountItem = null;
            this.BindingNavigator2.DeleteItem = null;
            this.BindingNavigator2.Dock = System.Windows.Forms.DockStyle.None;
            this.BindingNavigator2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.BindingNavigator2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonMoveToMerge});
            this.BindingNavigator2.Location = new System.Drawing.Point(302, 134);
            this.BindingNavigator2.MoveFirstItem = null;
            this.BindingNavigator2.MoveLastItem = null;
            this.BindingNavigator2.MoveNextItem = this.ButtonMoveToMerge;
            this.BindingNavigator2.MovePreviousItem = null;
            this.BindingNavigator2.Name = "BindingNavigator2";
            this.BindingNavigator2.PositionItem = null;
            this.BindingNavigator2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.BindingNavigator2.Size = new System.Drawing.Size(26, 25);
            this.BindingNavigator2.TabIndex = 62;
            this.BindingNavigator2.Text = "BindingNavigator2";
            // 
            // ButtonMoveToMerge
            // 
            this.ButtonMoveToMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonMoveToMerge.Image = ((System.Drawing.Image)(resources.GetObject("ButtonMoveToMerge.Image")));
            this.ButtonMoveToMerge.Name = "ButtonMoveToMerge";
            this.ButtonMoveToMerge.RightToLeftAutoMirrorImage = true;
            this.ButtonMoveToMerge.Size = new System.Drawing.Size(23, 22);
            this.ButtonMoveToMerge.Text = "Move next";
            this.ButtonMoveToMerge.Click += new System.EventHandler(this.ButtonMoveToMerge_Click);
            // 
            // ButtonMerge
            // 
            this.ButtonMerge.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonMerge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonMerge.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.ButtonMerge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ButtonMerge.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonMerge.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonMerge.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonMerge.Location = new System.Drawing.Point(411, 353);
            this.ButtonMerge.Name = "ButtonMerge";
            this.ButtonMerge.Size = new System.Drawing.Size(70, 22);
            this.ButtonMerge.TabIndex = 61;
            this.ButtonMerge.Text = "Merge";
            this.ButtonMerge.UseVisualStyleBackColor = false;
            this.ButtonMerge.Click += new System.EventHandler(this.ButtonMerge_Click);
            // 
            // ComboBoxCVList
            // 
            this.ComboBoxCVList.DisplayMember = "Contacts";
            this.ComboBoxCVList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCVList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxCVList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ComboBoxCVList.FormattingEnabled = true;
            this.ComboBoxCVList.Location = new System.Drawing.Point(56, 22);
            this.ComboBoxCVList.Name = "ComboBoxCVList";
            this.ComboBoxCVList.Size = new System.Drawing.Size(156, 21);
            this.ComboBoxCVList.TabIndex = 45;
            this.ComboBoxCVList.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCVList_SelectedIndexChanged);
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
            this.ButtonCancel.Location = new System.Drawing.Point(482, 353);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(70, 22);
            this.ButtonCancel.TabIndex = 60;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonSearch
            // 
            this.ButtonSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonSearch.BackgroundImage")));
            this.ButtonSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ButtonSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSearch.Location = new System.Drawing.Point(271, 80);
            this.ButtonSearch.Name = "ButtonSearch";
            this.ButtonSearch.Size = new System.Drawing.Size(20, 20);
            this.ButtonSearch.TabIndex = 59;
            this.ButtonSearch.UseVisualStyleBackColor = true;
            this.ButtonSearch.Click += new System.EventHandler(this.ButtonSearch_Click);
            // 
            // ColumnMergeRecords
            // 
            this.ColumnMergeRecords.HeaderText = "Records";
            this.ColumnMergeRecords.Name = "ColumnMergeRecords";
            this.ColumnMergeRecords.ReadOnly = true;
            this.ColumnMergeRecords.Width = 250;
            // 
            // DataGridCVRecords
            // 
            this.DataGridCVRecords.AllowUserToAddRows = false;
            this.DataGridCVRecords.AllowUserToDeleteRows = false;
            this.DataGridCVRecords.AllowUserToOrderColumns = true;
            this.DataGridCVRecords.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.DataGridCVRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridCVRecords.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.DataGridCVRecords.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DataGridCVRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridCVRecords.ColumnHeadersVisible = false;
            this.DataGridCVRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRecords,
            this.ColumnID});
            this.DataGridCVRecords.GridColor = System.Drawing.Color.WhiteSmoke;
            this.DataGridCVRecords.Location = new System.Drawing.Point(5, 83);
            this.DataGridCVRecords.Name = "DataGridCVRecords";
            this.DataGridCVRecords.ReadOnly = true;
            this.DataGridCVRecords.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DataGridCVRecords.RowHeadersVisible = false;
            this.DataGridCVRecords.RowTemplate.Height = 25;
            this.DataGridCVRecords.Size = new System.Drawing.Size(205, 196);
            this.DataGridCVRecords.TabIndex = 57;
            this.DataGridCVRecords.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridCVRecords_CellContentClick);
            this.DataGridCVRecords.SelectionChanged += new System.EventHandler(this.DataGridCVRecords_SelectionChanged);
            this.DataGridMergeRecords.SelectionChanged += new System.EventHandler(this.DataGridMergeRecords_SelectionChanged);
            // 
            // ColumnRecords
            // 
            this.ColumnRecords.HeaderText = "Records";
            this.ColumnRecords.Name = "ColumnRecords";
            this.ColumnRecords.ReadOnly = true;
            this.ColumnRecords.Width = 250;
            // 
            // ColumnID
            // 
            this.ColumnID.HeaderText = "ColumnID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Visible = false;
            // 
            // GroupBoxAvailable
            // 
            this.GroupBoxAvailable.BackColor = System.Drawing.Color.Transparent;
            this.GroupBoxAvailable.Controls.Add(this.DataGridCVRecords);
            this.GroupBoxAvailable.Controls.Add(this.BindingNavigator1);
            this.GroupBoxAvailable.Controls.Add(this.TextBoxSearch);
            this.GroupBoxAvailable.Controls.Add(this.ComboBoxCVList);
            this.GroupBoxAvailable.Controls.Add(this.LabelView);
            this.GroupBoxAvailable.Location = new System.Drawing.Point(76, 23);
            this.GroupBoxAvailable.Name = "GroupBoxAvailable";
            this.GroupBoxAvailable.Size = new System.Drawing.Size(221, 313);
            this.GroupBoxAvailable.TabIndex = 57;
            this.GroupBoxAvailable.TabStop = false;
            this.GroupBoxAvailable.Text = "Available Records";
            // 
            // BindingNavigator1
            // 
            this.BindingNavigator1.AddNewItem = null;
            this.BindingNavigator1.CountItem = null;
            this.BindingNavigator1.DeleteItem = null;
            this.BindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.BindingNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.BindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NavigatorMovePreviousItem,
            this.BindingNavigatorSeparator,
            this.NavigatorMoveNextItem});
            this.BindingNavigator1.Location = new System.Drawing.Point(154, 284);
            this.BindingNavigator1.MoveFirstItem = null;
            this.BindingNavigator1.MoveLastItem = null;
            this.BindingNavigator1.MoveNextItem = this.NavigatorMoveNextItem;
            this.BindingNavigator1.MovePreviousItem = this.NavigatorMovePreviousItem;
            this.BindingNavigator1.Name = "BindingNavigator1";
            this.BindingNavigator1.PositionItem = null;
            this.BindingNavigator1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.BindingNavigator1.Size = new System.Drawing.Size(55, 25);
            this.BindingNavigator1.TabIndex = 54;
            this.BindingNavigator1.Text = "BindingNavigator1";
            // 
            // NavigatorMovePreviousItem
            // 
            this.NavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("NavigatorMovePreviousItem.Image")));
            this.NavigatorMovePreviousItem.Name = "NavigatorMovePreviousItem";
            this.NavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.NavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.NavigatorMovePreviousItem.Text = "Move previous";
            this.NavigatorMovePreviousItem.Click += new System.EventHandler(this.NavigatorMovePreviousItem_Click);
            // 
            // BindingNavigatorSeparator
            // 
            this.BindingNavigatorSeparator.Name = "BindingNavigatorSeparator";
            this.BindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // NavigatorMoveNextItem
            // 
            this.NavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("NavigatorMoveNextItem.Image")));
            this.NavigatorMoveNextItem.Name = "NavigatorMoveNextItem";
            this.NavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.NavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.NavigatorMoveNextItem.Text = "Move next";
            this.NavigatorMoveNextItem.Click += new System.EventHandler(this.NavigatorMoveNextItem_Click);
            // 
            // LabelView
            // 
            this.LabelView.BackColor = System.Drawing.Color.Transparent;
            this.LabelView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LabelView.Location = new System.Drawing.Point(6, 21);
            this.LabelView.Name = "LabelView";
            this.LabelView.Size = new System.Drawing.Size(36, 21);
            this.LabelView.TabIndex = 44;
            this.LabelView.Text = "View";
            this.LabelView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataGridMergeRecords
            // 
            this.DataGridMergeRecords.AllowUserToAddRows = false;
            this.DataGridMergeRecords.AllowUserToDeleteRows = false;
            this.DataGridMergeRecords.AllowUserToOrderColumns = true;
            this.DataGridMergeRecords.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.DataGridMergeRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridMergeRecords.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.DataGridMergeRecords.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DataGridMergeRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridMergeRecords.ColumnHeadersVisible = false;
            this.DataGridMergeRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMergeRecords,
            this.ColumnMergeID});
            this.DataGridMergeRecords.GridColor = System.Drawing.Color.WhiteSmoke;
            this.DataGridMergeRecords.Location = new System.Drawing.Point(5, 17);
            this.DataGridMergeRecords.Name = "DataGridMergeRecords";
            this.DataGridMergeRecords.ReadOnly = true;
            this.DataGridMergeRecords.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DataGridMergeRecords.RowHeadersVisible = false;
            this.DataGridMergeRecords.Size = new System.Drawing.Size(211, 288);
            this.DataGridMergeRecords.TabIndex = 58;
            // 
            // GroupBoxSelected
            // 
            this.GroupBoxSelected.BackColor = System.Drawing.Color.Transparent;
            this.GroupBoxSelected.Controls.Add(this.DataGridMergeRecords);
            this.GroupBoxSelected.Location = new System.Drawing.Point(331, 23);
            this.GroupBoxSelected.Name = "GroupBoxSelected";
            this.GroupBoxSelected.Size = new System.Drawing.Size(221, 313);
            this.GroupBoxSelected.TabIndex = 58;
            this.GroupBoxSelected.TabStop = false;
            this.GroupBoxSelected.Text = "Selected Records";
            // 
            // MergeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BrabeLix.Properties.Resources.Wiz1Bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(556, 378);
            this.Controls.Add(this.BindingNavigator3);
            this.Controls.Add(this.BindingNavigator2);
            this.Controls.Add(this.ButtonMerge);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSearch);
            this.Controls.Add(this.GroupBoxAvailable);
            this.Controls.Add(this.GroupBoxSelected);
            this.Name = "MergeForm";
            this.Text = "MergeForm";
            this.Load += new System.EventHandler(this.MergeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BindingNavigator3)).EndInit();
            this.BindingNavigator3.ResumeLayout(false);
            this.BindingNavigator3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingNavigator2)).EndInit();
            this.BindingNavigator2.ResumeLayout(false);
            this.BindingNavigator2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridCVRecords)).EndInit();
            this.GroupBoxAvailable.ResumeLayout(false);
            this.GroupBoxAvailable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingNavigator1)).EndInit();
            this.BindingNavigator1.ResumeLayout(false);
            this.BindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMergeRecords)).EndInit();
            this.GroupBoxSelected.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
