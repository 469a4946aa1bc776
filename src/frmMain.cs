using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace TSxpress
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Background thread that builds tree nodes and list rows away from the UI thread. It runs
        /// until the process ends and talks to the form only through the flag and slot fields
        /// below.
        /// </summary>
        public Thread worker_thread;
        public PrivateFontCollection CUSTOM_FONT = GlobalFunctions.LoadCustomFont();
        public Boolean intentional_exit = false;
        public ImageList TREE_VIEW_IMAGES = new ImageList();
        /// <summary>
        /// Starts true so the worker's first pass builds the tree without any button being pressed.
        /// </summary>
        public Boolean TREE_VIEW_RELOAD_REQ = true;
        /// <summary>
        /// Hand-off slot. The worker stores a fully built array here, and tmrUI_Tick takes it and
        /// resets the slot to null.
        /// </summary>
        public TreeNode[] NEW_TREE_VIEW_NODES = null;
        public ListViewItem[] NEW_JOURNEY_DATA = null;
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// 1 builds the tree by Belmera device and 2 by vehicle type. Any other value publishes an
        /// empty tree.
        /// </summary>
        public int SORT_BY = 2;
        public Boolean JOURNEY_DATA_RELOAD = false;
        /// <summary>
        /// Passed as the limit argument of the journey query. chbLoadRecentOnly keeps it in step
        /// with its check state.
        /// </summary>
        public Boolean JOURNEY_DATA_RELOAD_LIMIT = true;
        /// <summary>
        /// Set only when a node carrying a [Belmera, Vehicle] pair is selected, so it keeps the
        /// last such pair even after other nodes are selected. The worker and the event log button
        /// both read it.
        /// </summary>
        private Belmera JOURNEY_DATA_BELMERA = null;
        private Vehicle JOURNEY_DATA_VEHICLE = null;
        /// <summary>
        /// Set just before the list selection moves the calendar, so calendarMain_DateChanged
        /// ignores that one change instead of reselecting rows.
        /// </summary>
        public Boolean INTENTIONAL_DATE_CHANGE = false;
        /// <summary>
        /// Remembers the hovered reason cell so the tooltip is shown once per cell, not on every
        /// mouse move.
        /// </summary>
        private ListViewItem.ListViewSubItem last_listview_hover_subitem = null;

        public frmMain()
        {
            InitializeComponent();

            // FormClosing, Shown, Resize and the list view mouse/key events are wired here; the
            // remaining handlers are attached by InitializeComponent.
            FormClosing += frmMain_FormClosing;
            Shown += frmMain_Shown;

            Resize += frmMain_Resize;

            listviewMain.ColumnClick += listviewMain_ColumnClick;
            listviewMain.DoubleClick += listviewMain_DoubleClick;
            listviewMain.KeyUp += listviewMain_KeyUp;
            listviewMain.MouseMove += listviewMain_MouseMove;
            listviewMain.MouseLeave += listviewMain_MouseLeave;
            MouseMove += frmMain_MouseMove;

            lvwColumnSorter = new ListViewColumnSorter();
            this.listviewMain.ListViewItemSorter = lvwColumnSorter;
        }

        /// <summary>
        /// Lays out controls relative to the client area. Everything is inside one try, so a
        /// failure in any step skips all the steps after it.
        /// </summary>
        private void redrawUI()
        {
            try
            {
                imageLogo.Location = new Point(ClientSize.Width - (imageLogo.Size.Width + 12), imageLogo.Location.Y);

                btnAbout.Location = new Point(ClientSize.Width - btnAbout.Size.Width, btnAbout.Location.Y);

                groupBox1.Size = new Size(groupBox1.Size.Width, ClientSize.Height - groupBox1.Location.Y - 12);

                groupBox2.Size = new Size(ClientSize.Width - groupBox2.Location.X - 12, groupBox2.Size.Height);

                groupBox3.Size = new Size(ClientSize.Width - groupBox3.Location.X - 12, ClientSize.Height - groupBox3.Location.Y - 12);

                calendarMain.Size = new Size(groupBox2.Size.Width - 48, calendarMain.Size.Height);
                // The calendar is 48 px narrower than its group box, so this x works out to about
                // 12. For example, a width of 600 gives (576 / 2) - (552 / 2) = 12.
                calendarMain.Location = new Point(((groupBox2.Size.Width - 24) / 2) - (calendarMain.Size.Width / 2), calendarMain.Location.Y);

                // Columns 1, 2 and 6 get 20% of the width and the others 10%, each less 10 px and
                // never below 200 or 80. At 1500 px that is 290 and 140; at 800 px the floors of
                // 200 and 80 apply. Column 0 is left as designed.
                listviewMain.Columns[1].Width = Math.Max(Convert.ToInt32(listviewMain.ClientSize.Width * 0.2) - 10, 200);
                listviewMain.Columns[2].Width = Math.Max(Convert.ToInt32(listviewMain.ClientSize.Width * 0.2) - 10, 200);
                listviewMain.Columns[3].Width = Math.Max(Convert.ToInt32(listviewMain.ClientSize.Width * 0.1) - 10, 80);
                listviewMain.Columns[4].Width = Math.Max(Convert.ToInt32(listviewMain.ClientSize.Width * 0.1) - 10, 80);
                listviewMain.Columns[5].Width = Math.Max(Convert.ToInt32(listviewMain.ClientSize.Width * 0.1) - 10, 80);
                listviewMain.Columns[6].Width = Math.Max(Convert.ToInt32(listviewMain.ClientSize.Width * 0.2) - 10, 200);
                listviewMain.Columns[7].Width = Math.Max(Convert.ToInt32(listviewMain.ClientSize.Width * 0.1) - 10, 80);

                double winScaleFactor = GlobalFunctions.getWindowsScaleFactor(this);

                if (winScaleFactor > 1)
                {
                    // Scaled row height. A scale of 1.5 gives 37.5, which Convert.ToInt32 rounds
                    // to 38.
                    treeMain.ItemHeight = Convert.ToInt32(winScaleFactor * 25);
                }
                else
                {
                    treeMain.ItemHeight = 30;
                }

                lblTitle.AutoSize = true;
                Font oldTitleFont = lblTitle.Font;
                // The new font must be assigned before the old one is disposed, so the label never
                // holds a disposed font. Disposing matters because every resize creates a new
                // Font.
                lblTitle.Font = new Font(CUSTOM_FONT.Families[0], 24);
                oldTitleFont.Dispose();
                // AutoSize has already resized the label for the new font, so this height centres
                // the label on pictureBox2, plus 5 px.
                lblTitle.Location = new Point(lblTitle.Location.X, (pictureBox2.Size.Height / 2) - (lblTitle.Size.Height / 2) + 5);
            }
            catch { }
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            redrawUI();
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            redrawUI();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Application.Exit raises FormClosing again on this form. The flag makes that
                // second pass do nothing, while the first pass also closes the non-modal viewer
                // and event-log windows.
                if (intentional_exit == false)
                {
                    intentional_exit = true;
                    Application.Exit();
                }
            }
            catch { }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                btnImportData.FlatAppearance.BorderSize = 0;
                btnManageFleet.FlatAppearance.BorderSize = 0;
                btnSettings.FlatAppearance.BorderSize = 0;
                btnAbout.FlatAppearance.BorderSize = 0;
                btnBackupRestore.FlatAppearance.BorderSize = 0;
                btnMenuEventLog.FlatAppearance.BorderSize = 0;

                TREE_VIEW_IMAGES = GlobalFunctions.generateImageList();
                treeMain.ImageList = TREE_VIEW_IMAGES;

                DateTime today = calendarMain.SelectionRange.Start;
                DateTime two_months_ago = today.AddMonths(-2);
                calendarMain.SetDate(two_months_ago);
                calendarMain.SetDate(today);
            }
            catch { }

            worker_thread = new Thread(new ThreadStart(workerThreadFunction));
            // A background thread does not keep the process alive once the forms have closed.
            worker_thread.IsBackground = true;
            worker_thread.Start();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();

            frm.ShowDialog();
        }

        private void btnImportData_Click(object sender, EventArgs e)
        {
            frmImportDataStep1 frm = new frmImportDataStep1();

            frm.ShowDialog();

            // The dialog may have changed devices or vehicles, so the worker rebuilds the tree
            // once the modal dialog returns.
            TREE_VIEW_RELOAD_REQ = true;
        }

        private void btnManageFleet_Click(object sender, EventArgs e)
        {
            frmManageFleet frm = new frmManageFleet();

            frm.ShowDialog();

            TREE_VIEW_RELOAD_REQ = true;
        }

        /// <summary>
        /// Polls every 10 ms. Each flag is cleared before its work starts, so a request raised
        /// during a build triggers one more build. Any exception drops that batch, and nothing is
        /// published for it.
        /// </summary>
        private void workerThreadFunction()
        {
            while (true)
            {
                try
                {
                    if (TREE_VIEW_RELOAD_REQ == true)
                    {
                        TREE_VIEW_RELOAD_REQ = false;

                        List<TreeNode> tree_view_nodes = new List<TreeNode>();

                        if (SORT_BY == 1)
                        {
                            // Belmera mode has a single untagged root; devices sit under it and
                            // vehicles under each device. Only the vehicle nodes carry the
                            // [Belmera, Vehicle] list that treeMainNodeSelect needs.
                            TreeNode tree_view_node_base = new TreeNode("Belmera Devices");
                            tree_view_node_base.ImageKey = "belmera";
                            tree_view_node_base.SelectedImageKey = "belmera";

                            DatabaseConnection db = new DatabaseConnection();
                            Belmera[] belmeras = db.belmeras_getAll();

                            if (belmeras != null)
                            {
                                foreach (Belmera belmera in belmeras)
                                {
                                    TreeNode tree_view_node_belmera = new TreeNode();
                                    tree_view_node_belmera.Tag = belmera;
                                    tree_view_node_belmera.ImageKey = "belmera";
                                    tree_view_node_belmera.SelectedImageKey = "belmera";

                                    if (belmera.friendlyName == belmera.unit_id)
                                    {
                                        tree_view_node_belmera.Text = belmera.unit_id;
                                    }
                                    else
                                    {
                                        tree_view_node_belmera.Text = belmera.unit_id + " [" + belmera.friendlyName + "]";
                                    }

                                    Vehicle[] vehicles = db.vehicles_getByBelmeraID(belmera.id);

                                    if (vehicles != null)
                                    {
                                        foreach (Vehicle vehicle in vehicles)
                                        {
                                            TreeNode tree_view_node_vehicle = new TreeNode();

                                            VehicleType vehicleType = db.vehicleTypes_getByID(vehicle.vehicleTypeID);

                                            // A vehicle whose type cannot be found gets no node,
                                            // because its image key comes from the type's colour.
                                            if (vehicleType == null)
                                            {
                                                continue;
                                            }

                                            List<object> cross_data = new List<object>();
                                            cross_data.Add(belmera);
                                            cross_data.Add(vehicle);

                                            tree_view_node_vehicle.Tag = cross_data;
                                            tree_view_node_vehicle.ImageKey = vehicleType.colour;
                                            tree_view_node_vehicle.SelectedImageKey = vehicleType.colour;

                                            if (vehicle.friendlyName == vehicle.vehicle_id)
                                            {
                                                tree_view_node_vehicle.Text = vehicle.vehicle_id;
                                            }
                                            else
                                            {
                                                tree_view_node_vehicle.Text = vehicle.vehicle_id + " [" + vehicle.friendlyName + "]";
                                            }

                                            tree_view_node_belmera.Nodes.Add(tree_view_node_vehicle);
                                        }
                                    }

                                    tree_view_node_base.Nodes.Add(tree_view_node_belmera);
                                }
                            }

                            tree_view_nodes.Add(tree_view_node_base);
                        }
                        else if (SORT_BY == 2)
                        {
                            // Vehicle mode has one root per vehicle type, with vehicles under each
                            // type and devices under each vehicle. Only the device leaves carry
                            // the [Belmera, Vehicle] list.
                            DatabaseConnection db = new DatabaseConnection();
                            VehicleType[] vehicleTypes = db.vehicleTypes_getAll();

                            if (vehicleTypes != null)
                            {
                                foreach (VehicleType vehicleType in vehicleTypes)
                                {
                                    TreeNode tree_view_node_vehiclegroup = new TreeNode();

                                    // The type with id "1" is marked as the default unless its
                                    // name already says so.
                                    if (vehicleType.id == "1" && vehicleType.name != "Default")
                                    {
                                        tree_view_node_vehiclegroup.Text = vehicleType.name + " (Default)";
                                    }
                                    else
                                    {
                                        tree_view_node_vehiclegroup.Text = vehicleType.name;
                                    }

                                    tree_view_node_vehiclegroup.Tag = vehicleType;
                                    tree_view_node_vehiclegroup.ImageKey = vehicleType.colour;
                                    tree_view_node_vehiclegroup.SelectedImageKey = vehicleType.colour;

                                    Vehicle[] vehicles = db.vehicles_getAll(true, vehicleType.id);

                                    if (vehicles != null)
                                    {
                                        foreach (Vehicle vehicle in vehicles)
                                        {
                                            TreeNode tree_view_node_vehicle = new TreeNode();
                                            tree_view_node_vehicle.Tag = vehicle;
                                            tree_view_node_vehicle.ImageKey = vehicleType.colour;
                                            tree_view_node_vehicle.SelectedImageKey = vehicleType.colour;

                                            if (vehicle.friendlyName == vehicle.vehicle_id)
                                            {
                                                tree_view_node_vehicle.Text = vehicle.vehicle_id;
                                            }
                                            else
                                            {
                                                tree_view_node_vehicle.Text = vehicle.vehicle_id + " [" + vehicle.friendlyName + "]";
                                            }

                                            Belmera[] belmeras = db.belmeras_getByVehicleID(vehicle.id);

                                            if (belmeras != null)
                                            {
                                                foreach (Belmera belmera in belmeras)
                                                {
                                                    TreeNode tree_view_node_belmera = new TreeNode();

                                                    List<object> cross_data = new List<object>();
                                                    cross_data.Add(belmera);
                                                    cross_data.Add(vehicle);

                                                    tree_view_node_belmera.Tag = cross_data;
                                                    tree_view_node_belmera.ImageKey = "belmera";
                                                    tree_view_node_belmera.SelectedImageKey = "belmera";

                                                    if (belmera.friendlyName == belmera.unit_id)
                                                    {
                                                        tree_view_node_belmera.Text = belmera.unit_id;
                                                    }
                                                    else
                                                    {
                                                        tree_view_node_belmera.Text = belmera.unit_id + " [" + belmera.friendlyName + "]";
                                                    }

                                                    tree_view_node_vehicle.Nodes.Add(tree_view_node_belmera);
                                                }
                                            }

                                            tree_view_node_vehiclegroup.Nodes.Add(tree_view_node_vehicle);
                                        }
                                    }

                                    tree_view_nodes.Add(tree_view_node_vehiclegroup);
                                }
                            }
                        }

                        TreeNode[] arr = new TreeNode[tree_view_nodes.Count];

                        for (int x = 0; x < tree_view_nodes.Count; x++)
                        {
                            arr[x] = tree_view_nodes[x];
                        }

                        // Published only after the whole tree is built, so the UI thread never
                        // picks up a partial tree.
                        NEW_TREE_VIEW_NODES = arr;
                    }

                    if (JOURNEY_DATA_RELOAD == true)
                    {
                        JOURNEY_DATA_RELOAD = false;

                        List<ListViewItem> lvi = new List<ListViewItem>();

                        DatabaseConnection db = new DatabaseConnection();
                        // A null result, or a journey whose date fails to parse, throws here or
                        // below. The outer catch then drops the whole batch, so the list stays
                        // empty and the loading label stays visible.
                        Journey[] journeys = db.journeys_getAllByBelmeraAndVehicle(JOURNEY_DATA_BELMERA, JOURNEY_DATA_VEHICLE, JOURNEY_DATA_RELOAD_LIMIT);

                        int last_file_number = 1;
                        // Starts earlier than any real journey, so the first journey is never
                        // flagged as out of sequence.
                        DateTime last_file_date = DateTime.Parse("1970-01-01 00:00:01", System.Globalization.CultureInfo.InvariantCulture);

                        foreach (var journey in journeys)
                        {
                            // Gap rows are added only after a previous journey set
                            // last_file_number above 1. They fill in each skipped number. For
                            // example, going from 5 to 8 adds rows for 0000000006 and 0000000007,
                            // and the loop stops because 8 equals 7 + 1. A repeated number adds
                            // nothing. At most 200 gap rows are added per journey, and a number
                            // that fails to parse adds none.
                            if (last_file_number > 1)
                            {
                                try
                                {
                                    int i = 0;
                                    while (int.Parse(journey.file_number) != (last_file_number + 1) && int.Parse(journey.file_number) != (last_file_number) && i < 200)
                                    {
                                        ListViewItem new_lvi = new ListViewItem(new string[] { "", " - ", " - ", " - ", " - ", ((last_file_number + 1)).ToString("0000000000"), "FILE MISSING", " - " });

                                        new_lvi.BackColor = Color.Red;
                                        new_lvi.ForeColor = Color.White;

                                        // The null Tag is how placeholder rows are told apart:
                                        // double-click skips them, and date matching leaves them
                                        // unselected.
                                        new_lvi.Tag = null;

                                        lvi.Add(new_lvi);

                                        last_file_number += 1;
                                        i += 1;

                                        Thread.Sleep(1);
                                    }
                                }
                                catch
                                { }
                            }

                            Boolean outOfSequence = false;

                            DateTime date_start = DateTime.Parse(journey.dateStart + " " + journey.timeStart, System.Globalization.CultureInfo.InvariantCulture);

                            // last_file_date only moves forward. With starts of 10:00, 09:00 and
                            // 11:00, only the 09:00 row is marked, and 11:00 is still compared
                            // against 10:00.
                            if (last_file_date > date_start)
                            {
                                System.Diagnostics.Debug.WriteLine("OUT OF SEQUENCE");
                                outOfSequence = true;
                            }
                            else
                            {
                                last_file_date = date_start;
                            }

                            DateTime date_end = DateTime.Parse(journey.dateEnd + " " + journey.timeEnd, System.Globalization.CultureInfo.InvariantCulture);

                            // Column order: 0 blank, 1 start, 2 end, 3 alarm, 4 record count, 5
                            // file number, 6 reason, 7 valid. The colour and tag lines below, and
                            // the widths in redrawUI, all rely on these indices.
                            ListViewItem new_lvi2 = new ListViewItem(new string[] { "", date_start.ToString("dd/MM/yyyy HH:mm:ss"), date_end.ToString("dd/MM/yyyy HH:mm:ss"), ((journey.alarmFlag >= 1) ? "Yes" : "No"), System.Convert.ToString(journey.numOfRecords), journey.file_number, DataCollector.ConvertReasonCodeToAsciiDescription(journey), ((journey.validFlag >= 1) ? "Yes" : "No") });

                            // Without this, the per-cell colours set below would not be drawn.
                            new_lvi2.UseItemStyleForSubItems = false;

                            // Holds the same moment in year-first form, which orders correctly as
                            // text, unlike the dd/MM/yyyy display.
                            new_lvi2.SubItems[1].Tag = date_start.ToString("yyyy-MM-dd HH:mm:ss");
                            new_lvi2.SubItems[2].Tag = date_end.ToString("yyyy-MM-dd HH:mm:ss");

                            if (journey.alarmFlag >= 1)
                            {
                                new_lvi2.SubItems[3].BackColor = System.Drawing.Color.Orange;
                                new_lvi2.SubItems[3].ForeColor = System.Drawing.Color.Black;
                            }

                            // Marker that listviewMain_MouseMove looks for before showing the
                            // reason text as a tooltip.
                            new_lvi2.SubItems[6].Tag = "THIS_IS_REASON";

                            if (journey.validFlag <= 0)
                            {
                                new_lvi2.SubItems[7].BackColor = System.Drawing.Color.Orange;
                                new_lvi2.SubItems[7].ForeColor = System.Drawing.Color.Black;
                            }

                            if (outOfSequence == true)
                            {
                                for (int j = 0; j < new_lvi2.SubItems.Count; j++)
                                {
                                    // Orange alarm and validity cells keep their colour, so those
                                    // warnings stay visible on out-of-sequence rows.
                                    if (new_lvi2.SubItems[j].BackColor != Color.Orange)
                                    {
                                        new_lvi2.SubItems[j].BackColor = Color.Yellow;
                                    }
                                }
                            }

                            new_lvi2.Tag = journey;

                            lvi.Add(new_lvi2);

                            try
                            {
                                last_file_number = int.Parse(journey.file_number);
                            }
                            catch { }
                        }

                        // Rows are built in query order so each journey can be compared with the
                        // one before it. Reversing afterwards flips the display, and each gap row
                        // stays between the two journeys it separates.
                        lvi.Reverse();

                        ListViewItem[] arr = new ListViewItem[lvi.Count];

                        for (int x = 0; x < lvi.Count; x++)
                        {
                            arr[x] = lvi[x];
                        }

                        NEW_JOURNEY_DATA = arr;
                    }
                }
                catch (System.Exception)
                {
                }

                Thread.Sleep(10);
            }
        }

        private void txtFilterSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String input = txtFilterSearch.Text.ToUpper();

                // Searches need at least two characters, which also lets the empty text set after
                // a tree reload pass through harmlessly.
                if (input.Length < 2)
                {
                    return;
                }

                if (SORT_BY == 1)
                {
                    // In Belmera mode only the devices under the single root are searched. In
                    // vehicle mode, types, vehicles and devices are searched depth-first, and the
                    // first match wins.
                    TreeNodeCollection search_nodes = treeMain.Nodes[0].Nodes;

                    for (int i = 0; i < search_nodes.Count; i++)
                    {
                        TreeNode search_node = search_nodes[i];

                        if (search_node.Text.ToUpper().Contains(input))
                        {
                            treeMain.SelectedNode = search_node;
                            break;
                        }
                    }
                }
                else if (SORT_BY == 2)
                {
                    TreeNodeCollection search_nodes = treeMain.Nodes;

                    for (int i = 0; i < search_nodes.Count; i++)
                    {
                        TreeNode search_node = search_nodes[i];

                        if (search_node.Text.ToUpper().Contains(input))
                        {
                            treeMain.SelectedNode = search_node;
                            return;
                        }

                        TreeNodeCollection search_nodes2 = search_node.Nodes;

                        for (int i2 = 0; i2 < search_nodes2.Count; i2++)
                        {
                            TreeNode search_node2 = search_nodes2[i2];

                            if (search_node2.Text.ToUpper().Contains(input))
                            {
                                treeMain.SelectedNode = search_node2;
                                return;
                            }

                            TreeNodeCollection search_nodes3 = search_node2.Nodes;

                            for (int i3 = 0; i3 < search_nodes3.Count; i3++)
                            {
                                TreeNode search_node3 = search_nodes3[i3];

                                if (search_node3.Text.ToUpper().Contains(input))
                                {
                                    treeMain.SelectedNode = search_node3;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        private void tmrUI_Tick(object sender, EventArgs e)
        {

            try
            {
                if (NEW_TREE_VIEW_NODES != null)
                {
                    // Take the nodes and clear the field in one step, so nodes the worker publishes meanwhile wait for the next tick.
                    TreeNode[] arr = Interlocked.Exchange(ref NEW_TREE_VIEW_NODES, null);

                    treeMain.Nodes.Clear();
                    treeMain.Nodes.AddRange(arr);

                    // The sort-button clicks disable both buttons until the rebuilt tree arrives;
                    // only the mode not in use is re-enabled.
                    if (SORT_BY == 1)
                    {
                        btnSortByBelmera.Enabled = false;
                        btnSortByVehicle.Enabled = true;

                        treeMain.Nodes[0].Expand();
                    }
                    else if (SORT_BY == 2)
                    {
                        btnSortByBelmera.Enabled = true;
                        btnSortByVehicle.Enabled = false;

                        treeMain.Nodes[0].Expand();

                        if (treeMain.Nodes[0].Nodes.Count > 0)
                        {
                            treeMain.Nodes[0].Nodes[0].Expand();
                        }
                    }

                    treeMain.ExpandAll();

                    // This fires AfterSelect. The root never carries a [Belmera, Vehicle] list, so
                    // the journey list ends up cleared.
                    treeMain.SelectedNode = treeMain.Nodes[0];

                    txtFilterSearch.Text = "";
                }

                if (NEW_JOURNEY_DATA != null)
                {
                    ListViewItem[] arr = Interlocked.Exchange(ref NEW_JOURNEY_DATA, null);

                    listviewMain.Items.Clear();
                    listviewMain.Items.AddRange(arr);

                    lblLoading.Visible = false;
                }

            }
            catch { }
        }

        private void btnSortByBelmera_Click(object sender, EventArgs e)
        {
            try
            {
                btnSortByBelmera.Enabled = false;
                btnSortByVehicle.Enabled = false;
                // The worker reads the mode on its next pass, and tmrUI_Tick re-enables the
                // buttons when the new tree is published.
                SORT_BY = 1;
                TREE_VIEW_RELOAD_REQ = true;

                listviewMain.Items.Clear();
            }
            catch { }
        }

        private void btnSortByVehicle_Click(object sender, EventArgs e)
        {
            try
            {
                btnSortByBelmera.Enabled = false;
                btnSortByVehicle.Enabled = false;
                SORT_BY = 2;
                TREE_VIEW_RELOAD_REQ = true;

                listviewMain.Items.Clear();
            }
            catch { }
        }

        private void treeMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeMainNodeSelect();
        }

        private void treeMainNodeSelect()
        {
            TreeNode n = treeMain.SelectedNode;

            try
            {
                // Only nodes tagged with a [Belmera, Vehicle] list load journeys. Tags of any
                // other type fail the cast, and the catch just clears the list.
                if (n.Tag != null)
                {
                    List<object> cross_data = (List<object>)n.Tag;

                    JOURNEY_DATA_BELMERA = (Belmera)cross_data[0];
                    JOURNEY_DATA_VEHICLE = (Vehicle)cross_data[1];

                    JOURNEY_DATA_RELOAD = true;

                    lblLoading.Visible = true;

                    listviewMain.Items.Clear();
                }
            }
            catch (Exception)
            {
                listviewMain.Items.Clear();
            }
        }

        private void listviewMain_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Clicking the sorted column again reverses the order; clicking a new column
                // starts ascending.
                if (e.Column == lvwColumnSorter.SortColumn)
                {
                    if (lvwColumnSorter.Order == SortOrder.Ascending)
                    {
                        lvwColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        lvwColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    lvwColumnSorter.SortColumn = e.Column;
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }

                listviewMain.Sort();

                for (int i = 0; i < listviewMain.Columns.Count; i++)
                {
                    // Arrows are stripped from every header first so that only the sorted column
                    // shows one.
                    listviewMain.Columns[i].Text = listviewMain.Columns[i].Text.Replace("▲ ", "").Replace("▼ ", "");
                }


                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    listviewMain.Columns[e.Column].Text = "▲ " + listviewMain.Columns[e.Column].Text;
                }
                else
                {
                    listviewMain.Columns[e.Column].Text = "▼ " + listviewMain.Columns[e.Column].Text;
                }
            }
            catch { }
        }

        private void calendarMain_DateChanged(object sender, DateRangeEventArgs e)
        {
            try
            {
                // This change came from the list selection, so reselecting rows here would move
                // the selection the user just made.
                if (INTENTIONAL_DATE_CHANGE == true)
                {
                    INTENTIONAL_DATE_CHANGE = false;
                    return;
                }

                DateTime start = calendarMain.SelectionRange.Start;
                DateTime end = calendarMain.SelectionRange.End;

                foreach (ListViewItem lvi in listviewMain.Items)
                {
                    try
                    {
                        // Every row is deselected first. A row is then selected if its start day
                        // or end day falls in the range; a journey that starts before the range
                        // and ends after it is not. Gap rows have no Journey, throw, and stay
                        // unselected.
                        listviewMain.Items[listviewMain.Items.IndexOf(lvi)].Selected = false;

                        Journey journey = (Journey)lvi.Tag;

                        // Only the date part is parsed, so the comparison is against midnight of
                        // each day.
                        DateTime date_start = DateTime.Parse(journey.dateStart, System.Globalization.CultureInfo.InvariantCulture);
                        DateTime date_end = DateTime.Parse(journey.dateEnd, System.Globalization.CultureInfo.InvariantCulture);

                        if (date_start >= start && date_start <= end)
                        {
                            listviewMain.Items[listviewMain.Items.IndexOf(lvi)].Selected = true;
                        }
                        else if (date_end >= start && date_end <= end)
                        {
                            listviewMain.Items[listviewMain.Items.IndexOf(lvi)].Selected = true;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                listviewMain.Select();
            }
            catch { }
        }

        private void listviewMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime date_loop_from = DateTime.Today;
                DateTime date_loop_to = DateTime.Today;

                Boolean first = true;

                // The range covers the earliest and latest start or end among the selected
                // journeys. Selecting 03→05 and 01→02 gives 01 to 05. Rows without a Journey throw
                // before first is cleared, so they have no effect.
                foreach (ListViewItem lvi in listviewMain.SelectedItems)
                {
                    try
                    {
                        Journey journey = (Journey)lvi.Tag;

                        DateTime date_start = DateTime.Parse(journey.dateStart, System.Globalization.CultureInfo.InvariantCulture);
                        DateTime date_end = DateTime.Parse(journey.dateEnd, System.Globalization.CultureInfo.InvariantCulture);

                        if (first == true)
                        {
                            date_loop_from = date_start;
                            date_loop_to = date_end;
                            first = false;
                        }
                        else
                        {
                            if (date_start < date_loop_from)
                            {
                                date_loop_from = date_start;
                            }

                            if (date_start > date_loop_to)
                            {
                                date_loop_to = date_start;
                            }

                            if (date_end < date_loop_from)
                            {
                                date_loop_from = date_end;
                            }

                            if (date_end > date_loop_to)
                            {
                                date_loop_to = date_end;
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // If no journey rows are selected, the calendar is left as it is.
                if (first == false)
                {
                    INTENTIONAL_DATE_CHANGE = true;
                    calendarMain.SetSelectionRange(date_loop_from, date_loop_to);
                }
            }
            catch { }
        }

        private void chbLoadRecentOnly_CheckedChanged(object sender, EventArgs e)
        {
            JOURNEY_DATA_RELOAD_LIMIT = chbLoadRecentOnly.Checked;
            // Reselecting the current node reloads the journeys with the new limit.
            treeMainNodeSelect();
        }

        private void listviewMain_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewItem lvi = listviewMain.GetItemAt(e.X, e.Y);

                if (lvi == null)
                {
                    last_listview_hover_subitem = null;
                    toolTip1.Hide(listviewMain);
                }
                else
                {
                    ListViewItem.ListViewSubItem lvsi = lvi.GetSubItemAt(e.X, e.Y);

                    if (lvsi == null)
                    {
                        last_listview_hover_subitem = null;
                        toolTip1.Hide(listviewMain);
                    }
                    else
                    {
                        if ((String)lvsi.Tag == "THIS_IS_REASON")
                        {
                            // The tooltip is shown for 25 s, 5 px below the cell at the cursor's x
                            // position. It is not shown again until the pointer moves to another
                            // reason cell.
                            if (last_listview_hover_subitem != lvsi)
                            {
                                last_listview_hover_subitem = lvsi;

                                int x = e.X;
                                int y = lvsi.Bounds.Location.Y + lvsi.Bounds.Height + 5;

                                toolTip1.Show(lvsi.Text, listviewMain, x, y, 25000);
                            }
                        }
                        else
                        {
                            last_listview_hover_subitem = null;
                            toolTip1.Hide(listviewMain);
                        }
                    }
                }
            }
            catch (Exception)
            {
                last_listview_hover_subitem = null;
            }
        }

        private void listviewMain_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                last_listview_hover_subitem = null;
                toolTip1.Hide(listviewMain);
            }
            catch (Exception)
            { }
        }

        private void listviewMain_DoubleClick(object sender, EventArgs e)
        {
            List<Journey> journeys = new List<Journey>();

            foreach (ListViewItem lvi in listviewMain.SelectedItems)
            {
                try
                {
                    // Gap rows carry a null Tag and are left out; the viewer opens only if at
                    // least one real journey is selected.
                    if (lvi.Tag != null)
                    {
                        journeys.Add((Journey)lvi.Tag);
                    }
                }
                catch (Exception)
                { }
            }

            System.Diagnostics.Debug.WriteLine("JOURNEY FILES SELECTED: " + journeys.Count.ToString());

            if (journeys.Count > 0)
            {
                frmViewData frm = new frmViewData();
                frm.LIST_JOURNIES = journeys;
                frm.Show();
            }
        }

        private void listviewMain_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter opens the selection the same way a double-click does.
                    listviewMain_DoubleClick(null, null);
                }
            }
            catch { }
        }

        private void btnBackupRestore_Click(object sender, EventArgs e)
        {
            frmBackupRestore frm = new frmBackupRestore();
            frm.ShowDialog();
            TREE_VIEW_RELOAD_REQ = true;
        }

        private void lblLoading_Click(object sender, EventArgs e)
        {

        }

        private void frmMain_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // Unlike the other dialogs, this one does not trigger a tree reload.
            frmSettings frm = new frmSettings();
            frm.ShowDialog();
        }

        private void btnMenuEventLog_Click(object sender, EventArgs e)
        {
            frmEventLog frm = new frmEventLog();

            try
            {
                // Pre-fills the event log with the pair from the last node that loaded journeys,
                // not necessarily the node selected now.
                if (JOURNEY_DATA_VEHICLE != null)
                {
                    frm.DEFAULT_VEHICLE_ID = JOURNEY_DATA_VEHICLE.vehicle_id;
                }

                if (JOURNEY_DATA_BELMERA != null)
                {
                    frm.DEFAULT_UNIT_ID = JOURNEY_DATA_BELMERA.unit_id;
                }
            }
            catch { }
            frm.Show();
        }
    }
}
