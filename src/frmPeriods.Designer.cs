namespace CompoundGearCalculator
{
    partial class frmPeriods
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.dgPeriods = new System.Windows.Forms.DataGridView();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.btnSave = new System.Windows.Forms.Button();
            this.cboPresets = new System.Windows.Forms.ComboBox();
            this.btnAddPreset = new System.Windows.Forms.Button();
            this.grpPresets = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.ObjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EquivPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalculatedPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PCError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GearSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Idler = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgPeriods)).BeginInit();
            this.grpPresets.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgPeriods
            // 
            this.dgPeriods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPeriods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPeriods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectName,
            this.TargetPeriod,
            this.EquivPeriod,
            this.CalculatedPeriod,
            this.PCError,
            this.GearSpec,
            this.Idler});
            this.dgPeriods.Location = new System.Drawing.Point(7, 14);
            this.dgPeriods.Name = "dgPeriods";
            this.dgPeriods.Size = new System.Drawing.Size(594, 281);
            this.dgPeriods.TabIndex = 0;
            this.dgPeriods.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgPeriods_CellBeginEdit);
            this.dgPeriods.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgPeriods_UserDeletingRow);
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "csv";
            this.dlgSave.Filter = "*.csv|*.csv";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(516, 317);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 20);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save CSV";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboPresets
            // 
            this.cboPresets.FormattingEnabled = true;
            this.cboPresets.Location = new System.Drawing.Point(19, 15);
            this.cboPresets.Name = "cboPresets";
            this.cboPresets.Size = new System.Drawing.Size(215, 21);
            this.cboPresets.TabIndex = 4;
            // 
            // btnAddPreset
            // 
            this.btnAddPreset.Location = new System.Drawing.Point(240, 13);
            this.btnAddPreset.Name = "btnAddPreset";
            this.btnAddPreset.Size = new System.Drawing.Size(53, 23);
            this.btnAddPreset.TabIndex = 5;
            this.btnAddPreset.Text = "Add";
            this.btnAddPreset.UseVisualStyleBackColor = true;
            this.btnAddPreset.Click += new System.EventHandler(this.btnAddPreset_Click);
            // 
            // grpPresets
            // 
            this.grpPresets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPresets.Controls.Add(this.btnClear);
            this.grpPresets.Controls.Add(this.cboPresets);
            this.grpPresets.Controls.Add(this.btnAddPreset);
            this.grpPresets.Location = new System.Drawing.Point(7, 301);
            this.grpPresets.Name = "grpPresets";
            this.grpPresets.Size = new System.Drawing.Size(503, 42);
            this.grpPresets.TabIndex = 7;
            this.grpPresets.TabStop = false;
            this.grpPresets.Text = "Preset Data";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(299, 13);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(91, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear Grid";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // ObjectName
            // 
            this.ObjectName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ObjectName.HeaderText = "Object Name";
            this.ObjectName.Name = "ObjectName";
            this.ObjectName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ObjectName.Width = 75;
            // 
            // TargetPeriod
            // 
            this.TargetPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TargetPeriod.HeaderText = "Target Period";
            this.TargetPeriod.Name = "TargetPeriod";
            this.TargetPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TargetPeriod.Width = 77;
            // 
            // EquivPeriod
            // 
            this.EquivPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.EquivPeriod.HeaderText = "Equiv Target (d)";
            this.EquivPeriod.Name = "EquivPeriod";
            this.EquivPeriod.ReadOnly = true;
            this.EquivPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EquivPeriod.Width = 69;
            // 
            // CalculatedPeriod
            // 
            this.CalculatedPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CalculatedPeriod.HeaderText = "Calculated Period";
            this.CalculatedPeriod.Name = "CalculatedPeriod";
            this.CalculatedPeriod.ReadOnly = true;
            this.CalculatedPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CalculatedPeriod.Width = 87;
            // 
            // PCError
            // 
            this.PCError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.PCError.HeaderText = "% Error";
            this.PCError.Name = "PCError";
            this.PCError.ReadOnly = true;
            this.PCError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PCError.Width = 42;
            // 
            // GearSpec
            // 
            this.GearSpec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.GearSpec.HeaderText = "Gear Spec";
            this.GearSpec.Name = "GearSpec";
            this.GearSpec.ReadOnly = true;
            this.GearSpec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GearSpec.Width = 58;
            // 
            // Idler
            // 
            this.Idler.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Idler.HeaderText = "Idler";
            this.Idler.Name = "Idler";
            this.Idler.ReadOnly = true;
            this.Idler.Width = 33;
            // 
            // frmPeriods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 352);
            this.Controls.Add(this.grpPresets);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgPeriods);
            this.Name = "frmPeriods";
            this.Text = "Orrery Periods";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPeriods_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgPeriods)).EndInit();
            this.grpPresets.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgPeriods;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cboPresets;
        private System.Windows.Forms.Button btnAddPreset;
        private System.Windows.Forms.GroupBox grpPresets;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn EquivPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalculatedPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn PCError;
        private System.Windows.Forms.DataGridViewTextBoxColumn GearSpec;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Idler;
    }
}
