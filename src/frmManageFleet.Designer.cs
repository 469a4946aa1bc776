namespace TSxpress
{
    partial class frmManageFleet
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
            this.grpVehicles = new System.Windows.Forms.GroupBox();
            this.lstVehicles = new System.Windows.Forms.ListBox();
            this.lblVehicleName = new System.Windows.Forms.Label();
            this.txtVehicleName = new System.Windows.Forms.TextBox();
            this.lblVehicleType = new System.Windows.Forms.Label();
            this.cmbVehicleType = new System.Windows.Forms.ComboBox();
            this.btnSaveVehicle = new System.Windows.Forms.Button();
            this.grpBelmeras = new System.Windows.Forms.GroupBox();
            this.lstBelmeras = new System.Windows.Forms.ListBox();
            this.lblBelmeraName = new System.Windows.Forms.Label();
            this.txtBelmeraName = new System.Windows.Forms.TextBox();
            this.btnSaveBelmera = new System.Windows.Forms.Button();
            this.grpVehicleTypes = new System.Windows.Forms.GroupBox();
            this.lstVehicleTypes = new System.Windows.Forms.ListBox();
            this.lblVehicleTypeName = new System.Windows.Forms.Label();
            this.txtVehicleTypeName = new System.Windows.Forms.TextBox();
            this.lblVehicleTypeColour = new System.Windows.Forms.Label();
            this.cmbVehicleTypeColour = new System.Windows.Forms.ComboBox();
            this.btnAddVehicleType = new System.Windows.Forms.Button();
            this.btnSaveVehicleType = new System.Windows.Forms.Button();
            this.grpVehicles.SuspendLayout();
            this.grpBelmeras.SuspendLayout();
            this.grpVehicleTypes.SuspendLayout();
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
            this.lblTitle.Size = new System.Drawing.Size(948, 57);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Manage Fleet";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpVehicles
            // 
            this.grpVehicles.Controls.Add(this.btnSaveVehicle);
            this.grpVehicles.Controls.Add(this.cmbVehicleType);
            this.grpVehicles.Controls.Add(this.lblVehicleType);
            this.grpVehicles.Controls.Add(this.txtVehicleName);
            this.grpVehicles.Controls.Add(this.lblVehicleName);
            this.grpVehicles.Controls.Add(this.lstVehicles);
            this.grpVehicles.Location = new System.Drawing.Point(12, 69);
            this.grpVehicles.Name = "grpVehicles";
            this.grpVehicles.Size = new System.Drawing.Size(300, 420);
            this.grpVehicles.TabIndex = 1;
            this.grpVehicles.TabStop = false;
            this.grpVehicles.Text = "Vehicles";
            // 
            // lstVehicles
            // 
            this.lstVehicles.DisplayMember = "vehicle_id";
            this.lstVehicles.FormattingEnabled = true;
            this.lstVehicles.IntegralHeight = false;
            this.lstVehicles.Location = new System.Drawing.Point(10, 25);
            this.lstVehicles.Name = "lstVehicles";
            this.lstVehicles.Size = new System.Drawing.Size(280, 200);
            this.lstVehicles.TabIndex = 0;
            this.lstVehicles.SelectedIndexChanged += new System.EventHandler(this.lstVehicles_SelectedIndexChanged);
            // 
            // lblVehicleName
            // 
            this.lblVehicleName.AutoSize = true;
            this.lblVehicleName.Location = new System.Drawing.Point(10, 235);
            this.lblVehicleName.Name = "lblVehicleName";
            this.lblVehicleName.TabIndex = 1;
            this.lblVehicleName.Text = "Friendly Name:";
            // 
            // txtVehicleName
            // 
            this.txtVehicleName.Location = new System.Drawing.Point(10, 257);
            this.txtVehicleName.Name = "txtVehicleName";
            this.txtVehicleName.Size = new System.Drawing.Size(280, 25);
            this.txtVehicleName.TabIndex = 2;
            // 
            // lblVehicleType
            // 
            this.lblVehicleType.AutoSize = true;
            this.lblVehicleType.Location = new System.Drawing.Point(10, 290);
            this.lblVehicleType.Name = "lblVehicleType";
            this.lblVehicleType.TabIndex = 3;
            this.lblVehicleType.Text = "Vehicle Type:";
            // 
            // cmbVehicleType
            // 
            this.cmbVehicleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVehicleType.DisplayMember = "name";
            this.cmbVehicleType.FormattingEnabled = true;
            this.cmbVehicleType.Location = new System.Drawing.Point(10, 312);
            this.cmbVehicleType.Name = "cmbVehicleType";
            this.cmbVehicleType.Size = new System.Drawing.Size(280, 25);
            this.cmbVehicleType.TabIndex = 4;
            this.cmbVehicleType.ValueMember = "id";
            // 
            // btnSaveVehicle
            // 
            this.btnSaveVehicle.Location = new System.Drawing.Point(190, 372);
            this.btnSaveVehicle.Name = "btnSaveVehicle";
            this.btnSaveVehicle.Size = new System.Drawing.Size(100, 37);
            this.btnSaveVehicle.TabIndex = 5;
            this.btnSaveVehicle.Text = "Save";
            this.btnSaveVehicle.UseVisualStyleBackColor = true;
            this.btnSaveVehicle.Click += new System.EventHandler(this.btnSaveVehicle_Click);
            // 
            // grpBelmeras
            // 
            this.grpBelmeras.Controls.Add(this.btnSaveBelmera);
            this.grpBelmeras.Controls.Add(this.txtBelmeraName);
            this.grpBelmeras.Controls.Add(this.lblBelmeraName);
            this.grpBelmeras.Controls.Add(this.lstBelmeras);
            this.grpBelmeras.Location = new System.Drawing.Point(324, 69);
            this.grpBelmeras.Name = "grpBelmeras";
            this.grpBelmeras.Size = new System.Drawing.Size(300, 420);
            this.grpBelmeras.TabIndex = 2;
            this.grpBelmeras.TabStop = false;
            this.grpBelmeras.Text = "Belmeras";
            // 
            // lstBelmeras
            // 
            this.lstBelmeras.DisplayMember = "unit_id";
            this.lstBelmeras.FormattingEnabled = true;
            this.lstBelmeras.IntegralHeight = false;
            this.lstBelmeras.Location = new System.Drawing.Point(10, 25);
            this.lstBelmeras.Name = "lstBelmeras";
            this.lstBelmeras.Size = new System.Drawing.Size(280, 200);
            this.lstBelmeras.TabIndex = 0;
            this.lstBelmeras.SelectedIndexChanged += new System.EventHandler(this.lstBelmeras_SelectedIndexChanged);
            // 
            // lblBelmeraName
            // 
            this.lblBelmeraName.AutoSize = true;
            this.lblBelmeraName.Location = new System.Drawing.Point(10, 235);
            this.lblBelmeraName.Name = "lblBelmeraName";
            this.lblBelmeraName.TabIndex = 1;
            this.lblBelmeraName.Text = "Friendly Name:";
            // 
            // txtBelmeraName
            // 
            this.txtBelmeraName.Location = new System.Drawing.Point(10, 257);
            this.txtBelmeraName.Name = "txtBelmeraName";
            this.txtBelmeraName.Size = new System.Drawing.Size(280, 25);
            this.txtBelmeraName.TabIndex = 2;
            // 
            // btnSaveBelmera
            // 
            this.btnSaveBelmera.Location = new System.Drawing.Point(190, 372);
            this.btnSaveBelmera.Name = "btnSaveBelmera";
            this.btnSaveBelmera.Size = new System.Drawing.Size(100, 37);
            this.btnSaveBelmera.TabIndex = 3;
            this.btnSaveBelmera.Text = "Save";
            this.btnSaveBelmera.UseVisualStyleBackColor = true;
            this.btnSaveBelmera.Click += new System.EventHandler(this.btnSaveBelmera_Click);
            // 
            // grpVehicleTypes
            // 
            this.grpVehicleTypes.Controls.Add(this.btnSaveVehicleType);
            this.grpVehicleTypes.Controls.Add(this.btnAddVehicleType);
            this.grpVehicleTypes.Controls.Add(this.cmbVehicleTypeColour);
            this.grpVehicleTypes.Controls.Add(this.lblVehicleTypeColour);
            this.grpVehicleTypes.Controls.Add(this.txtVehicleTypeName);
            this.grpVehicleTypes.Controls.Add(this.lblVehicleTypeName);
            this.grpVehicleTypes.Controls.Add(this.lstVehicleTypes);
            this.grpVehicleTypes.Location = new System.Drawing.Point(636, 69);
            this.grpVehicleTypes.Name = "grpVehicleTypes";
            this.grpVehicleTypes.Size = new System.Drawing.Size(300, 420);
            this.grpVehicleTypes.TabIndex = 3;
            this.grpVehicleTypes.TabStop = false;
            this.grpVehicleTypes.Text = "Vehicle Types";
            // 
            // lstVehicleTypes
            // 
            this.lstVehicleTypes.DisplayMember = "name";
            this.lstVehicleTypes.FormattingEnabled = true;
            this.lstVehicleTypes.IntegralHeight = false;
            this.lstVehicleTypes.Location = new System.Drawing.Point(10, 25);
            this.lstVehicleTypes.Name = "lstVehicleTypes";
            this.lstVehicleTypes.Size = new System.Drawing.Size(280, 200);
            this.lstVehicleTypes.TabIndex = 0;
            this.lstVehicleTypes.SelectedIndexChanged += new System.EventHandler(this.lstVehicleTypes_SelectedIndexChanged);
            // 
            // lblVehicleTypeName
            // 
            this.lblVehicleTypeName.AutoSize = true;
            this.lblVehicleTypeName.Location = new System.Drawing.Point(10, 235);
            this.lblVehicleTypeName.Name = "lblVehicleTypeName";
            this.lblVehicleTypeName.TabIndex = 1;
            this.lblVehicleTypeName.Text = "Name:";
            // 
            // txtVehicleTypeName
            // 
            this.txtVehicleTypeName.Location = new System.Drawing.Point(10, 257);
            this.txtVehicleTypeName.Name = "txtVehicleTypeName";
            this.txtVehicleTypeName.Size = new System.Drawing.Size(280, 25);
            this.txtVehicleTypeName.TabIndex = 2;
            // 
            // lblVehicleTypeColour
            // 
            this.lblVehicleTypeColour.AutoSize = true;
            this.lblVehicleTypeColour.Location = new System.Drawing.Point(10, 290);
            this.lblVehicleTypeColour.Name = "lblVehicleTypeColour";
            this.lblVehicleTypeColour.TabIndex = 3;
            this.lblVehicleTypeColour.Text = "Colour:";
            // 
            // cmbVehicleTypeColour
            // 
            this.cmbVehicleTypeColour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVehicleTypeColour.FormattingEnabled = true;
            this.cmbVehicleTypeColour.Location = new System.Drawing.Point(10, 312);
            this.cmbVehicleTypeColour.Name = "cmbVehicleTypeColour";
            this.cmbVehicleTypeColour.Size = new System.Drawing.Size(280, 25);
            this.cmbVehicleTypeColour.TabIndex = 4;
            // 
            // btnAddVehicleType
            // 
            this.btnAddVehicleType.Location = new System.Drawing.Point(84, 372);
            this.btnAddVehicleType.Name = "btnAddVehicleType";
            this.btnAddVehicleType.Size = new System.Drawing.Size(100, 37);
            this.btnAddVehicleType.TabIndex = 5;
            this.btnAddVehicleType.Text = "Add New";
            this.btnAddVehicleType.UseVisualStyleBackColor = true;
            this.btnAddVehicleType.Click += new System.EventHandler(this.btnAddVehicleType_Click);
            // 
            // btnSaveVehicleType
            // 
            this.btnSaveVehicleType.Location = new System.Drawing.Point(190, 372);
            this.btnSaveVehicleType.Name = "btnSaveVehicleType";
            this.btnSaveVehicleType.Size = new System.Drawing.Size(100, 37);
            this.btnSaveVehicleType.TabIndex = 6;
            this.btnSaveVehicleType.Text = "Save";
            this.btnSaveVehicleType.UseVisualStyleBackColor = true;
            this.btnSaveVehicleType.Click += new System.EventHandler(this.btnSaveVehicleType_Click);
            // 
            // frmManageFleet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(948, 501);
            this.Controls.Add(this.grpVehicleTypes);
            this.Controls.Add(this.grpBelmeras);
            this.Controls.Add(this.grpVehicles);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::TSxpress.Properties.Resources.logo_only_Y07_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageFleet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Fleet";
            this.Load += new System.EventHandler(this.frmManageFleet_Load);
            this.grpVehicles.ResumeLayout(false);
            this.grpVehicles.PerformLayout();
            this.grpBelmeras.ResumeLayout(false);
            this.grpBelmeras.PerformLayout();
            this.grpVehicleTypes.ResumeLayout(false);
            this.grpVehicleTypes.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox grpVehicles;
        private System.Windows.Forms.ListBox lstVehicles;
        private System.Windows.Forms.Label lblVehicleName;
        private System.Windows.Forms.TextBox txtVehicleName;
        private System.Windows.Forms.Label lblVehicleType;
        private System.Windows.Forms.ComboBox cmbVehicleType;
        private System.Windows.Forms.Button btnSaveVehicle;
        private System.Windows.Forms.GroupBox grpBelmeras;
        private System.Windows.Forms.ListBox lstBelmeras;
        private System.Windows.Forms.Label lblBelmeraName;
        private System.Windows.Forms.TextBox txtBelmeraName;
        private System.Windows.Forms.Button btnSaveBelmera;
        private System.Windows.Forms.GroupBox grpVehicleTypes;
        private System.Windows.Forms.ListBox lstVehicleTypes;
        private System.Windows.Forms.Label lblVehicleTypeName;
        private System.Windows.Forms.TextBox txtVehicleTypeName;
        private System.Windows.Forms.Label lblVehicleTypeColour;
        private System.Windows.Forms.ComboBox cmbVehicleTypeColour;
        private System.Windows.Forms.Button btnAddVehicleType;
        private System.Windows.Forms.Button btnSaveVehicleType;
    }
}
