using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TSxpress.Properties;

namespace TSxpress
{
    public partial class frmViewData : Form
    {
        public List<Journey> LIST_JOURNIES = null;
        private Journies MAIN_JOURNEY = null;

        public frmViewData()
        {
            InitializeComponent();
        }

        private void frmViewData_Load(object sender, EventArgs e)
        {
            try
            {
                DatabaseConnection db = new DatabaseConnection();

                foreach (Journey journey in LIST_JOURNIES)
                {
                    journey.list_records = db.journeyRecords_getByJourneyID(journey.id);
                    journey.objVehicle = db.vehicles_getByID(true, journey.vehicleID);
                    journey.objBelmera = db.belmeras_getByID(true, journey.belmeraID);
                }

                // frmMain lists the newest journey first: join them in time order.
                MAIN_JOURNEY = new Journies();
                MAIN_JOURNEY.setJourneyList(LIST_JOURNIES.OrderBy(j => DateTime.Parse(j.dateStart + " " + j.timeStart, CultureInfo.InvariantCulture)).ToList());

                Color[] seriesColours = {
                    Color.FromArgb(Settings.Default.seriesColour1), Color.FromArgb(Settings.Default.seriesColour2),
                    Color.FromArgb(Settings.Default.seriesColour3), Color.FromArgb(Settings.Default.seriesColour4),
                    Color.FromArgb(Settings.Default.seriesColour5), Color.FromArgb(Settings.Default.seriesColour6),
                    Color.FromArgb(Settings.Default.seriesColour7), Color.FromArgb(Settings.Default.seriesColour8) };

                loadGraph(seriesColours);
                loadTable();

                double xMin = chartMain.ChartAreas[0].AxisX.Minimum;
                double xMax = chartMain.ChartAreas[0].AxisX.Maximum;
                loadSummary(xMin, xMax, seriesColours);

                lblTitle.Text = MAIN_JOURNEY.objVehicle.vehicle_id + " [" + MAIN_JOURNEY.objVehicle.friendlyName + "]  -  Belmera " + MAIN_JOURNEY.objBelmera.unit_id;
                lblDates.Text = DateTime.FromOADate(xMin).ToString("dd/MM/yyyy HH:mm:ss") + "  to  " + DateTime.FromOADate(xMax).ToString("dd/MM/yyyy HH:mm:ss");

                if (Settings.Default.openDataView >= 1 && Settings.Default.openDataView <= 3)
                {
                    tabControlMain.SelectedIndex = Settings.Default.openDataView - 1;
                }
            }
            catch
            {
                MessageBox.Show("ERROR: The journey data could not be loaded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private double toTemperatureUnits(double celcius)
        {
            return Settings.Default.temperatureUnits == 2 ? GlobalFunctions.ConvertCelciusToFarenheit(celcius) : celcius;
        }

        private void loadGraph(Color[] seriesColours)
        {
            for (int i = 0; i < 8; i++)
            {
                if (MAIN_JOURNEY.isChannelEnabled(i + 1))
                {
                    Series series = chartMain.Series.Add(MAIN_JOURNEY.getChannelName(i + 1));
                    series.ChartType = SeriesChartType.Line;
                    series.XValueType = ChartValueType.DateTime;
                    series.Color = seriesColours[i];
                    series.BorderWidth = 2;

                    foreach (JourneyRecord record in MAIN_JOURNEY.list_records)
                    {
                        string value = record.arr_channel_data[i];
                        if (value.Contains("++") || value.Contains("--"))
                        {
                            continue;
                        }

                        double x = DateTime.Parse(record.record_date + " " + record.record_time, CultureInfo.InvariantCulture).ToOADate();
                        series.Points.AddXY(x, toTemperatureUnits(double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture)));
                    }
                }
            }

            JourneyRecord first = MAIN_JOURNEY.list_records[0];
            JourneyRecord last = MAIN_JOURNEY.list_records[MAIN_JOURNEY.list_records.Count - 1];
            chartMain.ChartAreas[0].AxisX.Minimum = DateTime.Parse(first.record_date + " " + first.record_time, CultureInfo.InvariantCulture).ToOADate();
            chartMain.ChartAreas[0].AxisX.Maximum = DateTime.Parse(last.record_date + " " + last.record_time, CultureInfo.InvariantCulture).ToOADate();
        }

        private void loadTable()
        {
            listviewData.Columns.Add("", 1);
            listviewData.Columns.Add("Valid", 60);
            listviewData.Columns.Add("Date / Time", 170);

            for (int i = 1; i <= 8; i++)
            {
                if (MAIN_JOURNEY.isChannelEnabled(i))
                {
                    listviewData.Columns.Add(MAIN_JOURNEY.getChannelName(i), 100);
                }
            }

            if (MAIN_JOURNEY.humidity_enable == "ON" || MAIN_JOURNEY.humidity_enable == "1")
            {
                listviewData.Columns.Add("RH (%)", 80);
            }

            for (int i = 1; i <= 7; i++)
            {
                if (MAIN_JOURNEY.isSwitchEnabled(i))
                {
                    listviewData.Columns.Add(MAIN_JOURNEY.getSwitchName(i), 100);
                }
            }

            for (int i = 1; i <= 8; i++)
            {
                if (MAIN_JOURNEY.isAlarmEnabled(i))
                {
                    listviewData.Columns.Add("Alarm " + i.ToString(), 80);
                }
            }

            if (MAIN_JOURNEY.humidity_alarm_enable == "ON" || MAIN_JOURNEY.humidity_alarm_enable == "1")
            {
                listviewData.Columns.Add("RH Alarm", 80);
            }

            listviewData.Items.AddRange(new DataCollector().LoadJourneyRecordsToListViewItems(MAIN_JOURNEY));
        }

        private void loadSummary(double xMin, double xMax, Color[] seriesColours)
        {
            MAIN_JOURNEY.calculateAllViewDataFigures(xMin, xMax);

            string units = Settings.Default.temperatureUnits == 2 ? " (°F)" : " (°C)";

            TableDisplay channelTable = new TableDisplay(listviewChannels);
            channelTable.insertNewHeaderRow(new string[] { "Channel", "Min" + units, "Max" + units, "Avg" + units });

            for (int i = 0; i < 8; i++)
            {
                if (MAIN_JOURNEY.isChannelEnabled(i + 1))
                {
                    channelTable.insertNewDataRow(new string[] {
                        MAIN_JOURNEY.getChannelName(i + 1),
                        Math.Round(toTemperatureUnits(MAIN_JOURNEY.arr_channel_min[i]), 1).ToString("0.0"),
                        Math.Round(toTemperatureUnits(MAIN_JOURNEY.arr_channel_max[i]), 1).ToString("0.0"),
                        Math.Round(toTemperatureUnits(MAIN_JOURNEY.arr_channel_avg[i]), 1).ToString("0.0") });
                }
            }

            TableDisplay switchTable = new TableDisplay(listviewSwitches);
            switchTable.insertNewHeaderRow(new string[] { "Switch", "Active", "Inactive" });

            int barTop = 0;
            int barWidth = panelSwitchBars.ClientSize.Width - 25;

            for (int i = 0; i < 7; i++)
            {
                if (MAIN_JOURNEY.isSwitchEnabled(i + 1))
                {
                    switchTable.insertNewDataRow(new string[] { MAIN_JOURNEY.getSwitchName(i + 1), MAIN_JOURNEY.arr_switch_active[i], MAIN_JOURNEY.arr_switch_inactive[i] });

                    Label lblSwitch = new Label();
                    lblSwitch.AutoSize = true;
                    lblSwitch.Location = new Point(0, barTop);
                    lblSwitch.Text = MAIN_JOURNEY.getSwitchName(i + 1);
                    panelSwitchBars.Controls.Add(lblSwitch);

                    PictureBox pictureSwitch = new PictureBox();
                    pictureSwitch.Location = new Point(0, barTop + 22);
                    pictureSwitch.Size = new Size(barWidth, 25);
                    pictureSwitch.Image = new SwitchStateBar().generateSwitchStateGraphic(barWidth, 25, MAIN_JOURNEY, i + 1, xMin, xMax, seriesColours);
                    panelSwitchBars.Controls.Add(pictureSwitch);

                    barTop += 57;
                }
            }
        }

        private void btnSaveCSV_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "CSV files (*.csv)|*.csv";
                dialog.DefaultExt = "csv";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (exportToCSV(dialog.FileName) == 1)
                    {
                        MessageBox.Show("The journey data has been exported.", "Save As CSV", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("ERROR: The journey data could not be exported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
                MessageBox.Show("ERROR: The journey data could not be exported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Writes the journey data to the file; 1 when exported.</summary>
        public int exportToCSV(string file)
        {
            return new DataExporter().ExportDataToCSV(file, MAIN_JOURNEY);
        }
    }
}
