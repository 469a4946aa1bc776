namespace TSxpress
{
    partial class frmSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.chbBackupCSVFiles = new System.Windows.Forms.CheckBox();
            this.lblTemperatureUnits = new System.Windows.Forms.Label();
            this.cmbTemperatureUnits = new System.Windows.Forms.ComboBox();
            this.lblOpenDataView = new System.Windows.Forms.Label();
            this.cmbOpenDataView = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSeriesColour1 = new System.Windows.Forms.Button();
            this.btnSeriesColour2 = new System.Windows.Forms.Button();
            this.btnSeriesColour3 = new System.Windows.Forms.Button();
            this.btnSeriesColour4 = new System.Windows.Forms.Button();
            this.btnSeriesColour5 = new System.Windows.Forms.Button();
            this.btnSeriesColour6 = new System.Windows.Forms.Button();
            this.btnSeriesColour7 = new System.Windows.Forms.Button();
            this.btnSeriesColour8 = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(37, 39, 91);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(460, 57);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Settings";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbBackupCSVFiles
            // 
            this.chbBackupCSVFiles.AutoSize = true;
            this.chbBackupCSVFiles.Location = new System.Drawing.Point(24, 75);
            this.chbBackupCSVFiles.Name = "chbBackupCSVFiles";
            this.chbBackupCSVFiles.Size = new System.Drawing.Size(199, 23);
            this.chbBackupCSVFiles.TabIndex = 0;
            this.chbBackupCSVFiles.Text = "Back up imported CSV files";
            this.chbBackupCSVFiles.UseVisualStyleBackColor = true;
            // 
            // lblTemperatureUnits
            // 
            this.lblTemperatureUnits.AutoSize = true;
            this.lblTemperatureUnits.Location = new System.Drawing.Point(20, 115);
            this.lblTemperatureUnits.Name = "lblTemperatureUnits";
            this.lblTemperatureUnits.Size = new System.Drawing.Size(122, 19);
            this.lblTemperatureUnits.TabIndex = 8;
            this.lblTemperatureUnits.Text = "Temperature units";
            // 
            // cmbTemperatureUnits
            // 
            this.cmbTemperatureUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemperatureUnits.FormattingEnabled = true;
            this.cmbTemperatureUnits.Items.AddRange(new object[] {
            "Celsius (°C)",
            "Fahrenheit (°F)"});
            this.cmbTemperatureUnits.Location = new System.Drawing.Point(220, 112);
            this.cmbTemperatureUnits.Name = "cmbTemperatureUnits";
            this.cmbTemperatureUnits.Size = new System.Drawing.Size(216, 25);
            this.cmbTemperatureUnits.TabIndex = 1;
            // 
            // lblOpenDataView
            // 
            this.lblOpenDataView.AutoSize = true;
            this.lblOpenDataView.Location = new System.Drawing.Point(20, 150);
            this.lblOpenDataView.Name = "lblOpenDataView";
            this.lblOpenDataView.Size = new System.Drawing.Size(142, 19);
            this.lblOpenDataView.TabIndex = 9;
            this.lblOpenDataView.Text = "Open data view with";
            // 
            // cmbOpenDataView
            // 
            this.cmbOpenDataView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpenDataView.FormattingEnabled = true;
            this.cmbOpenDataView.Items.AddRange(new object[] {
            "Graph",
            "Table",
            "Summary"});
            this.cmbOpenDataView.Location = new System.Drawing.Point(220, 147);
            this.cmbOpenDataView.Name = "cmbOpenDataView";
            this.cmbOpenDataView.Size = new System.Drawing.Size(216, 25);
            this.cmbOpenDataView.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSeriesColour1);
            this.groupBox1.Controls.Add(this.btnSeriesColour2);
            this.groupBox1.Controls.Add(this.btnSeriesColour3);
            this.groupBox1.Controls.Add(this.btnSeriesColour4);
            this.groupBox1.Controls.Add(this.btnSeriesColour5);
            this.groupBox1.Controls.Add(this.btnSeriesColour6);
            this.groupBox1.Controls.Add(this.btnSeriesColour7);
            this.groupBox1.Controls.Add(this.btnSeriesColour8);
            this.groupBox1.Location = new System.Drawing.Point(24, 190);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(412, 115);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graph colours";
            // 
            // btnSeriesColour1
            // 
            this.btnSeriesColour1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeriesColour1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeriesColour1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesColour1.ForeColor = System.Drawing.Color.White;
            this.btnSeriesColour1.Location = new System.Drawing.Point(16, 28);
            this.btnSeriesColour1.Name = "btnSeriesColour1";
            this.btnSeriesColour1.Size = new System.Drawing.Size(90, 32);
            this.btnSeriesColour1.TabIndex = 0;
            this.btnSeriesColour1.Text = "Channel 1";
            this.btnSeriesColour1.UseVisualStyleBackColor = false;
            this.btnSeriesColour1.Click += new System.EventHandler(this.btnSeriesColour_Click);
            // 
            // btnSeriesColour2
            // 
            this.btnSeriesColour2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeriesColour2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeriesColour2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesColour2.ForeColor = System.Drawing.Color.White;
            this.btnSeriesColour2.Location = new System.Drawing.Point(113, 28);
            this.btnSeriesColour2.Name = "btnSeriesColour2";
            this.btnSeriesColour2.Size = new System.Drawing.Size(90, 32);
            this.btnSeriesColour2.TabIndex = 1;
            this.btnSeriesColour2.Text = "Channel 2";
            this.btnSeriesColour2.UseVisualStyleBackColor = false;
            this.btnSeriesColour2.Click += new System.EventHandler(this.btnSeriesColour_Click);
            // 
            // btnSeriesColour3
            // 
            this.btnSeriesColour3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeriesColour3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeriesColour3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesColour3.ForeColor = System.Drawing.Color.White;
            this.btnSeriesColour3.Location = new System.Drawing.Point(210, 28);
            this.btnSeriesColour3.Name = "btnSeriesColour3";
            this.btnSeriesColour3.Size = new System.Drawing.Size(90, 32);
            this.btnSeriesColour3.TabIndex = 2;
            this.btnSeriesColour3.Text = "Channel 3";
            this.btnSeriesColour3.UseVisualStyleBackColor = false;
            this.btnSeriesColour3.Click += new System.EventHandler(this.btnSeriesColour_Click);
            // 
            // btnSeriesColour4
            // 
            this.btnSeriesColour4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeriesColour4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeriesColour4.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesColour4.ForeColor = System.Drawing.Color.White;
            this.btnSeriesColour4.Location = new System.Drawing.Point(307, 28);
            this.btnSeriesColour4.Name = "btnSeriesColour4";
            this.btnSeriesColour4.Size = new System.Drawing.Size(90, 32);
            this.btnSeriesColour4.TabIndex = 3;
            this.btnSeriesColour4.Text = "Channel 4";
            this.btnSeriesColour4.UseVisualStyleBackColor = false;
            this.btnSeriesColour4.Click += new System.EventHandler(this.btnSeriesColour_Click);
            // 
            // btnSeriesColour5
            // 
            this.btnSeriesColour5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeriesColour5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeriesColour5.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesColour5.ForeColor = System.Drawing.Color.White;
            this.btnSeriesColour5.Location = new System.Drawing.Point(16, 68);
            this.btnSeriesColour5.Name = "btnSeriesColour5";
            this.btnSeriesColour5.Size = new System.Drawing.Size(90, 32);
            this.btnSeriesColour5.TabIndex = 4;
            this.btnSeriesColour5.Text = "Channel 5";
            this.btnSeriesColour5.UseVisualStyleBackColor = false;
            this.btnSeriesColour5.Click += new System.EventHandler(this.btnSeriesColour_Click);
            // 
            // btnSeriesColour6
            // 
            this.btnSeriesColour6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeriesColour6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeriesColour6.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesColour6.ForeColor = System.Drawing.Color.White;
            this.btnSeriesColour6.Location = new System.Drawing.Point(113, 68);
            this.btnSeriesColour6.Name = "btnSeriesColour6";
            this.btnSeriesColour6.Size = new System.Drawing.Size(90, 32);
            this.btnSeriesColour6.TabIndex = 5;
            this.btnSeriesColour6.Text = "Channel 6";
            this.btnSeriesColour6.UseVisualStyleBackColor = false;
            this.btnSeriesColour6.Click += new System.EventHandler(this.btnSeriesColour_Click);
            // 
            // btnSeriesColour7
            // 
            this.btnSeriesColour7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeriesColour7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeriesColour7.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesColour7.ForeColor = System.Drawing.Color.White;
            this.btnSeriesColour7.Location = new System.Drawing.Point(210, 68);
            this.btnSeriesColour7.Name = "btnSeriesColour7";
            this.btnSeriesColour7.Size = new System.Drawing.Size(90, 32);
            this.btnSeriesColour7.TabIndex = 6;
            this.btnSeriesColour7.Text = "Channel 7";
            this.btnSeriesColour7.UseVisualStyleBackColor = false;
            this.btnSeriesColour7.Click += new System.EventHandler(this.btnSeriesColour_Click);
            // 
            // btnSeriesColour8
            // 
            this.btnSeriesColour8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeriesColour8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeriesColour8.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesColour8.ForeColor = System.Drawing.Color.White;
            this.btnSeriesColour8.Location = new System.Drawing.Point(307, 68);
            this.btnSeriesColour8.Name = "btnSeriesColour8";
            this.btnSeriesColour8.Size = new System.Drawing.Size(90, 32);
            this.btnSeriesColour8.TabIndex = 7;
            this.btnSeriesColour8.Text = "Channel 8";
            this.btnSeriesColour8.UseVisualStyleBackColor = false;
            this.btnSeriesColour8.Click += new System.EventHandler(this.btnSeriesColour_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(37, 39, 91);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(216, 325);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 35);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(37, 39, 91);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(331, 325);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 35);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 380);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbOpenDataView);
            this.Controls.Add(this.lblOpenDataView);
            this.Controls.Add(this.cmbTemperatureUnits);
            this.Controls.Add(this.lblTemperatureUnits);
            this.Controls.Add(this.chbBackupCSVFiles);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::TSxpress.Properties.Resources.logo_only_Y07_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox chbBackupCSVFiles;
        private System.Windows.Forms.Label lblTemperatureUnits;
        private System.Windows.Forms.ComboBox cmbTemperatureUnits;
        private System.Windows.Forms.Label lblOpenDataView;
        private System.Windows.Forms.ComboBox cmbOpenDataView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSeriesColour1;
        private System.Windows.Forms.Button btnSeriesColour2;
        private System.Windows.Forms.Button btnSeriesColour3;
        private System.Windows.Forms.Button btnSeriesColour4;
        private System.Windows.Forms.Button btnSeriesColour5;
        private System.Windows.Forms.Button btnSeriesColour6;
        private System.Windows.Forms.Button btnSeriesColour7;
        private System.Windows.Forms.Button btnSeriesColour8;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
