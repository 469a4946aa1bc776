/*
 * Tests for the journey view form: each test gets a temporary home from TestHome, imports sample
 * CSV files through DataImporter, loads the journeys from DatabaseConnection into a shown
 * frmViewData, then checks the chart, tabs and list views by looking controls up by name. The
 * application settings are shared, so the test that changes them reloads them in finally. The
 * culture tests swap the thread culture only around calculation or export and always restore it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace TSxpress.Tests
{
    public class ViewDataTests
    {
        /// <summary>
        /// Typed as the base class, so settings are read and written through the string indexer and
        /// need casts such as (int).
        /// </summary>
        private static readonly ApplicationSettingsBase Settings = Properties.Settings.Default;

        /// <summary>Imports the files and opens the view of all their journeys, newest first as frmMain lists them.</summary>
        private static frmViewData OpenViewData(params string[] files)
        {
            DataImporter importer = new DataImporter();
            foreach (string file in files)
            {
                // Each import must return "1" as its first element before the view is opened.
                Assert.Equal("1", importer.importDataFromFile(TestHome.DataFile(file), false, false)[0]);
            }

            DatabaseConnection db = new DatabaseConnection();
            frmViewData frm = new frmViewData();
            // The database order is reversed before the list is handed to the form.
            frm.LIST_JOURNIES = db.journeys_getAllByBelmeraAndVehicle(db.belmeras_getByID(false, "TA12345"), db.vehicles_getByID(false, "LORRY01"), true).Reverse().ToList();
            frm.Show();
            return frm;
        }

        private static T Find<T>(Form frm, string name) where T : Control
        {
            // Searches nested controls too; a missing name throws on [0] and a control of the
            // wrong type throws on the cast.
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static string[] Row(ListView list, int index)
        {
            // Subitem 0 is the item's own text, so the array starts with the first column.
            return list.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void GraphTableAndSummaryShowTheJourneyWithoutMissingValues()
        {
            using (new TestHome())
            {
                frmViewData frm = OpenViewData("TA12345_00002.csv");

                Assert.Equal("tabGraph", Find<TabControl>(frm, "tabControlMain").SelectedTab.Name);

                Chart chart = Find<Chart>(frm, "chartMain");
                Assert.Equal(new[] { "Front", "Rear" }, chart.Series.Select(s => s.Name));
                Assert.Equal(new[] { (int)Settings["seriesColour1"], (int)Settings["seriesColour2"] }, chart.Series.Select(s => s.Color.ToArgb()));
                // Record 2 has no Rear value: no point.
                Assert.Equal(new[] { 4, 3 }, chart.Series.Select(s => s.Points.Count));
                // The X axis runs from the first record to the last (08:00 to 08:15), both as OLE
                // Automation dates.
                Assert.Equal(new DateTime(2026, 11, 2, 8, 0, 0).ToOADate(), chart.ChartAreas[0].AxisX.Minimum);
                Assert.Equal(new DateTime(2026, 11, 2, 8, 15, 0).ToOADate(), chart.ChartAreas[0].AxisX.Maximum);

                ListView table = Find<ListView>(frm, "listviewData");
                Assert.Equal(new[] { "", "Valid", "Date / Time", "Front", "Rear", "Door", "Fan", "Alarm 1", "Alarm 2" }, table.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(4, table.Items.Count);
                // Row 1 is the 08:05 record: the missing Rear value shows as "#.#" and the
                // inactive Alarm 2 shows as " - ".
                Assert.Equal(new[] { "", "Y", "02/11/2026 08:05:00", "6.5 °C", "#.#", "Active", "Inactive", "ALARM", " - " }, Row(table, 1));

                ListView channels = Find<ListView>(frm, "listviewChannels");
                // Index 1 is the Front row, holding minimum, maximum and average.
                Assert.Equal(new[] { "Front", "3.5", "6.5", "5.0" }, Row(channels, 1));
                ListView switches = Find<ListView>(frm, "listviewSwitches");
                Assert.Equal(new[] { "Door", "Fan" }, new[] { Row(switches, 1)[0], Row(switches, 2)[0] });
                Assert.Equal(2, Find<Panel>(frm, "panelSwitchBars").Controls.OfType<PictureBox>().Count(p => p.Image != null));
                frm.Close();
            }
        }

        /// <summary>Runs the action with the thread's culture set to the named one.</summary>
        private static void InCulture(string name, Action action)
        {
            // The culture is saved first so that finally restores it even when an assertion inside
            // the action throws.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SummaryFiguresReadTheSameInAnyCultureAndStayAtZeroWithoutRecords()
        {
            using (new TestHome())
            {
                OpenViewData("TA12345_00002.csv").Close();
                DatabaseConnection db = new DatabaseConnection();
                // Only one file was imported, so [0] is its only journey; its records are attached
                // on the next line before any figures are computed.
                Journey journey = db.journeys_getAllByBelmeraAndVehicle(db.belmeras_getByID(false, "TA12345"), db.vehicles_getByID(false, "LORRY01"), true)[0];
                journey.list_records = db.journeyRecords_getByJourneyID(journey.id);
                Journies journies = new Journies();
                journies.setJourneyList(new List<Journey> { journey });

                // ru-RU has a decimal comma and its own text for NaN.
                InCulture("ru-RU", () =>
                {
                    journies.calculateAllViewDataFigures(new DateTime(2026, 11, 2, 8, 0, 0).ToOADate(), new DateTime(2026, 11, 2, 8, 15, 0).ToOADate());
                    // Door is active for 5 of the 15 minutes, 5 / 15 = 33.3%, and the figure keeps
                    // a decimal point even under ru-RU.
                    Assert.Equal("00:05 (33.3%)", journies.arr_switch_active[0]);

                    // Between records 2 and 3.
                    journies.calculateAllViewDataFigures(new DateTime(2026, 11, 2, 8, 6, 0).ToOADate(), new DateTime(2026, 11, 2, 8, 9, 0).ToOADate());
                    // A window with no records leaves the minimum, maximum and average at 0.0
                    // rather than NaN.
                    Assert.Equal(new[] { 0.0, 0.0, 0.0 }, new[] { journies.arr_channel_min[0], journies.arr_channel_max[0], journies.arr_channel_avg[0] });
                    Assert.Equal("00:00 (0%)", journies.arr_switch_active[0]);
                });
            }
        }

        [Fact]
        public void FahrenheitUnitsAndSummaryFirstFromSettings()
        {
            using (new TestHome())
            {
                // With these two values the test expects °F figures and the Summary tab selected
                // first.
                Settings["temperatureUnits"] = 2;
                Settings["openDataView"] = 3;
                try
                {
                    frmViewData frm = OpenViewData("TA12345_00002.csv");

                    Assert.Equal("tabSummary", Find<TabControl>(frm, "tabControlMain").SelectedTab.Name);
                    // 4.5 °C × 9/5 + 32 = 40.1 °F, compared to one decimal place.
                    Assert.Equal(40.1, Find<Chart>(frm, "chartMain").Series[0].Points[0].YValues[0], 1);
                    Assert.Equal("40.1 °F", Row(Find<ListView>(frm, "listviewData"), 0)[3]);
                    // The Celsius figures 3.5, 6.5 and 5.0 convert to 38.3, 43.7 and 41.0.
                    Assert.Equal(new[] { "Front", "38.3", "43.7", "41.0" }, Row(Find<ListView>(frm, "listviewChannels"), 1));
                    frm.Close();
                }
                finally
                {
                    // Reload drops the unsaved changes, so later tests see the stored settings
                    // again.
                    Settings.Reload();
                }
            }
        }

        [Fact]
        public void SeveralJourneysAreJoinedAndExportedToCSV()
        {
            using (TestHome home = new TestHome())
            {
                frmViewData frm = OpenViewData("TA12345_00002.csv", "TA12345_00004.csv");
                // The two files give 4 + 3 records, joined into one table and one series.
                Assert.Equal(7, Find<ListView>(frm, "listviewData").Items.Count);
                Assert.Equal(7, Find<Chart>(frm, "chartMain").Series[0].Points.Count);

                string file = Path.Combine(home.Folder, "export.csv");
                // A decimal comma must not split the figures into more columns.
                InCulture("fr-FR", () => Assert.Equal(1, frm.exportToCSV(file)));
                string[] lines = File.ReadAllLines(file);
                Assert.Contains("Journey Start:,2026-11-02 08:00:00", lines);
                Assert.Contains("Vehicle ID:,LORRY01 [LORRY01]", lines);
                Assert.Contains("Belmera ID:,TA12345", lines);
                Assert.Contains("File Number:,2", lines);
                Assert.Contains("File Number:,4", lines);
                Assert.Contains("1,YES,Front,-20,6.5,-5.3", lines);
                // The span runs from 08:00 on the 2nd to 09:10 on the 3rd, which is 25:10 or 1510
                // minutes: 15 minutes is about 1% and 1495 minutes is about 99%.
                Assert.Contains("1,YES,Door,00:15 (1%),24:55 (99%)", lines);
                // The header uses year-month-day while table rows use day/month/year.
                Assert.Contains("Y,02/11/2026 08:00:00,4.5,5.0,Active,Inactive, - , - ", lines);
                Assert.Contains("Y,03/11/2026 09:10:00,-20.0,-19.5,Active,Inactive, - , - ", lines);
                frm.Close();
            }
        }
    }
}
