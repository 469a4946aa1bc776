namespace TSxpress
{
    partial class frmViewData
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDates = new System.Windows.Forms.Label();
            this.btnSaveCSV = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabGraph = new System.Windows.Forms.TabPage();
            this.chartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabTable = new System.Windows.Forms.TabPage();
            this.listviewData = new System.Windows.Forms.ListView();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.listviewChannels = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.listviewSwitches = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.panelSwitchBars = new System.Windows.Forms.Panel();
            this.tabControlMain.SuspendLayout();
            this.tabGraph.SuspendLayout();
            this.tabTable.SuspendLayout();
            this.tabSummary.SuspendLayout();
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
            this.lblTitle.Size = new System.Drawing.Size(1100, 57);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "View Data";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDates
            // 
            this.lblDates.AutoSize = true;
            this.lblDates.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDates.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDates.Location = new System.Drawing.Point(12, 68);
            this.lblDates.Name = "lblDates";
            this.lblDates.Size = new System.Drawing.Size(0, 21);
            this.lblDates.TabIndex = 1;
            // 
            // btnSaveCSV
            // 
            this.btnSaveCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveCSV.BackColor = System.Drawing.Color.FromArgb(37, 39, 91);
            this.btnSaveCSV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveCSV.FlatAppearance.BorderSize = 0;
            this.btnSaveCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveCSV.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveCSV.ForeColor = System.Drawing.Color.White;
            this.btnSaveCSV.Location = new System.Drawing.Point(921, 60);
            this.btnSaveCSV.Name = "btnSaveCSV";
            this.btnSaveCSV.Size = new System.Drawing.Size(167, 39);
            this.btnSaveCSV.TabIndex = 2;
            this.btnSaveCSV.Text = "Save As CSV";
            this.btnSaveCSV.UseVisualStyleBackColor = false;
            this.btnSaveCSV.Click += new System.EventHandler(this.btnSaveCSV_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.tabGraph);
            this.tabControlMain.Controls.Add(this.tabTable);
            this.tabControlMain.Controls.Add(this.tabSummary);
            this.tabControlMain.Location = new System.Drawing.Point(12, 107);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1076, 581);
            this.tabControlMain.TabIndex = 3;
            // 
            // tabGraph
            // 
            this.tabGraph.Controls.Add(this.chartMain);
            this.tabGraph.Location = new System.Drawing.Point(4, 26);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraph.Size = new System.Drawing.Size(1068, 551);
            this.tabGraph.TabIndex = 0;
            this.tabGraph.Text = "Graph";
            this.tabGraph.UseVisualStyleBackColor = true;
            // 
            // chartMain
            // 
            chartArea1.Name = "ChartArea1";
            this.chartMain.ChartAreas.Add(chartArea1);
            this.chartMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartMain.Location = new System.Drawing.Point(3, 3);
            this.chartMain.Name = "chartMain";
            this.chartMain.Size = new System.Drawing.Size(1062, 545);
            this.chartMain.TabIndex = 0;
            // 
            // tabTable
            // 
            this.tabTable.Controls.Add(this.listviewData);
            this.tabTable.Location = new System.Drawing.Point(4, 26);
            this.tabTable.Name = "tabTable";
            this.tabTable.Padding = new System.Windows.Forms.Padding(3);
            this.tabTable.Size = new System.Drawing.Size(1068, 551);
            this.tabTable.TabIndex = 1;
            this.tabTable.Text = "Table";
            this.tabTable.UseVisualStyleBackColor = true;
            // 
            // listviewData
            // 
            this.listviewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listviewData.FullRowSelect = true;
            this.listviewData.GridLines = true;
            this.listviewData.HideSelection = false;
            this.listviewData.Location = new System.Drawing.Point(3, 3);
            this.listviewData.Name = "listviewData";
            this.listviewData.Size = new System.Drawing.Size(1062, 545);
            this.listviewData.TabIndex = 0;
            this.listviewData.UseCompatibleStateImageBehavior = false;
            this.listviewData.View = System.Windows.Forms.View.Details;
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.panelSwitchBars);
            this.tabSummary.Controls.Add(this.listviewSwitches);
            this.tabSummary.Controls.Add(this.listviewChannels);
            this.tabSummary.Location = new System.Drawing.Point(4, 26);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabSummary.Size = new System.Drawing.Size(1068, 551);
            this.tabSummary.TabIndex = 2;
            this.tabSummary.Text = "Summary";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // listviewChannels
            // 
            this.listviewChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listviewChannels.GridLines = true;
            this.listviewChannels.Location = new System.Drawing.Point(6, 6);
            this.listviewChannels.Name = "listviewChannels";
            this.listviewChannels.Size = new System.Drawing.Size(500, 230);
            this.listviewChannels.TabIndex = 0;
            this.listviewChannels.UseCompatibleStateImageBehavior = false;
            this.listviewChannels.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 170;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 105;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 105;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 105;
            // 
            // listviewSwitches
            // 
            this.listviewSwitches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listviewSwitches.GridLines = true;
            this.listviewSwitches.Location = new System.Drawing.Point(522, 6);
            this.listviewSwitches.Name = "listviewSwitches";
            this.listviewSwitches.Size = new System.Drawing.Size(540, 230);
            this.listviewSwitches.TabIndex = 1;
            this.listviewSwitches.UseCompatibleStateImageBehavior = false;
            this.listviewSwitches.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 170;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 175;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Width = 175;
            // 
            // panelSwitchBars
            // 
            this.panelSwitchBars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSwitchBars.AutoScroll = true;
            this.panelSwitchBars.Location = new System.Drawing.Point(6, 248);
            this.panelSwitchBars.Name = "panelSwitchBars";
            this.panelSwitchBars.Size = new System.Drawing.Size(1056, 297);
            this.panelSwitchBars.TabIndex = 2;
            // 
            // frmViewData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.btnSaveCSV);
            this.Controls.Add(this.lblDates);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::TSxpress.Properties.Resources.logo_only_Y07_icon;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "frmViewData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TSxpress Advance - View Data";
            this.Load += new System.EventHandler(this.frmViewData_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabGraph.ResumeLayout(false);
            this.tabTable.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDates;
        private System.Windows.Forms.Button btnSaveCSV;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabGraph;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartMain;
        private System.Windows.Forms.TabPage tabTable;
        private System.Windows.Forms.ListView listviewData;
        private System.Windows.Forms.TabPage tabSummary;
        private System.Windows.Forms.ListView listviewChannels;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ListView listviewSwitches;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel panelSwitchBars;
    }
}
