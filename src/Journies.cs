/*
 * Merges several Journey objects into one view. setJourneyList copies the given list, concatenates
 * every journey's records into list_records in list order, and copies the header settings from the
 * first journey only. After that it offers the same 1-based channel, switch and alarm lookups and
 * the same windowed statistics as Journey, but over the merged records. As a result, the pause
 * between one journey's last record and the next journey's first counts in the switch timing.
 * SwitchStateBar draws its bars from this class's list_records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.Globalization;

namespace TSxpress
{
    public class Journies
    {

        /// <summary>
        /// The list instance is this object's own, but the Journey objects inside are the caller's,
        /// not copies.
        /// </summary>
        public List<Journey> journeyList { get; set; }

        public string vehicleID { get; set; }
        public Vehicle objVehicle { get; set; }
        public string belmeraID { get; set; }
        public Belmera objBelmera { get; set; }

        public long numOfRecords { get; set; }
        public string version { get; set; }
        public string fw_revision { get; set; }
        public string unit_id { get; set; }
        public string vehicle_id { get; set; }
        public string[] arr_channel_enable { get; set; }
        public string[] arr_channel_name { get; set; }
        public string temp_units { get; set; }
        public string rec_period { get; set; }
        public string[] arr_switch_enable { get; set; }
        public string[] arr_switch_name { get; set; }
        public string[] arr_alarm_enable { get; set; }
        public string humidity_enable { get; set; }
        public string humidity_alarm_enable { get; set; }
        public string external_alarm_control { get; set; }
        public string ext_alarm_ctrl_name { get; set; }


        public List<JourneyRecord> list_records { get; set; }



        //For view calculations
        public double[] arr_channel_min { get; set; }
        public double[] arr_channel_max { get; set; }
        public double[] arr_channel_avg { get; set; }

        public string[] arr_switch_active { get; set; }
        public string[] arr_switch_inactive { get; set; }



        /// <summary>
        /// Loading starts here, and it must run before the lookups or calculations because it
        /// creates list_records fresh and then fills it.
        /// </summary>
        public void setJourneyList(List<Journey> list)
        {
            // A new list, so later additions to or removals from the caller's list do not affect
            // this one.
            journeyList = new List<Journey>();
            journeyList.AddRange(list);
            // Cleared here because initialiseEverything only appends; calling initialiseEverything
            // again on its own would add every record a second time.
            list_records = new List<JourneyRecord>();

            initialiseEverything();
        }

        /// <summary>
        /// Settings come from journeyList[0] only, and later journeys' headers are not compared. An
        /// empty journeyList throws ArgumentOutOfRangeException at the first-journey reads, after
        /// numOfRecords has been set to 0.
        /// </summary>
        public void initialiseEverything()
        {
            foreach (Journey thisJourney in journeyList)
            {
                // A journey whose list_records is null makes AddRange throw ArgumentNullException,
                // which propagates to the caller.
                addMoreRecords(thisJourney.list_records);
            }

            // Counts the merged records; for example, journeys of 120 and 80 records give 200.
            numOfRecords = list_records.Count;

            vehicleID = journeyList[0].vehicleID;
            objVehicle = journeyList[0].objVehicle;
            belmeraID = journeyList[0].belmeraID;
            objBelmera = journeyList[0].objBelmera;

            version = journeyList[0].version;
            fw_revision = journeyList[0].fw_revision;
            unit_id = journeyList[0].unit_id;
            vehicle_id = journeyList[0].vehicle_id;
            // Array settings are shared by reference with the first journey, so changing an
            // element through either object changes both.
            arr_channel_enable = journeyList[0].arr_channel_enable;
            arr_channel_name = journeyList[0].arr_channel_name;
            temp_units = journeyList[0].temp_units;
            rec_period = journeyList[0].rec_period;
            arr_switch_enable = journeyList[0].arr_switch_enable;
            arr_switch_name = journeyList[0].arr_switch_name;
            arr_alarm_enable = journeyList[0].arr_alarm_enable;
            humidity_enable = journeyList[0].humidity_enable;
            humidity_alarm_enable = journeyList[0].humidity_alarm_enable;
            external_alarm_control = journeyList[0].external_alarm_control;
            ext_alarm_ctrl_name = journeyList[0].ext_alarm_ctrl_name;


        }

        /// <summary>
        /// Creates the list on first use and then appends in call order, and the switch timing
        /// depends on that order.
        /// </summary>
        public void addMoreRecords(List<JourneyRecord> moreRecords)
        {
            if (list_records == null)
            {
                list_records = new List<JourneyRecord>();
            }

            list_records.AddRange(moreRecords);
        }


        /// <summary>
        /// 1-based and true only for an exact "ON". Numbers past the end hit the guard, and zero,
        /// negative numbers or a null array throw inside the try; all of these give false.
        /// </summary>
        public bool isChannelEnabled(int channelNumber)
        {
            try
            {
                if (channelNumber > arr_channel_enable.Length) { return false; }

                if (arr_channel_enable[channelNumber-1] == "ON")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 1-based name lookup that returns "ERROR" for any number outside 1..length or a missing
        /// array.
        /// </summary>
        public string getChannelName(int channelNumber)
        {
            try
            {
                if (channelNumber > arr_channel_name.Length) { return "ERROR"; }

                return arr_channel_name[channelNumber - 1];
            }
            catch
            {
                return "ERROR";
            }

        }



        /// <summary>
        /// 1-based switch flag test, true only for "ON" and false on any failure.
        /// </summary>
        public bool isSwitchEnabled(int switchNumber)
        {
            try
            {
                if (switchNumber > arr_switch_enable.Length) { return false; }

                if (arr_switch_enable[switchNumber - 1] == "ON")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the 1-based switch name, or "ERROR" on any failure.
        /// </summary>
        public string getSwitchName(int switchNumber)
        {
            try
            {
                if (switchNumber > arr_switch_name.Length) { return "ERROR"; }

                return arr_switch_name[switchNumber - 1];
            }
            catch
            {
                return "ERROR";
            }
        }



        /// <summary>
        /// Relies on the catch alone for range checks, so an index below 0 or past the end, or a
        /// null array, gives false.
        /// </summary>
        public bool isAlarmEnabled(int alarmNumber)
        {
            try
            {
                if (arr_alarm_enable[alarmNumber - 1] == "ON")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }



        /// <summary>
        /// Same computation as in Journey, over the merged list_records and the settings taken from
        /// the first journey. Both arguments are OLE Automation dates, and -1 in either keeps the
        /// 1970-01-01 to 2099-01-01 window.
        /// </summary>
        public void calculateAllViewDataFigures(double dblMinDate, double dblMaxDate)
        {
            // Traces the requested window to debug listeners; it has no effect on the results.
            System.Diagnostics.Debug.WriteLine("DATA FIGURE CALC, MIN: " + dblMinDate.ToString() + ", MAX: " + dblMaxDate.ToString());


            DateTime MIN_DATE = DateTime.Parse("1970-01-01", CultureInfo.InvariantCulture);
            DateTime MAX_DATE = DateTime.Parse("2099-01-01", CultureInfo.InvariantCulture);

            if (dblMinDate == -1 || dblMaxDate == -1)
            {
                //Nothing
            }
            else
            {
                try
                {
                    // An out-of-range OA value makes FromOADate throw, and the bounds keep their
                    // defaults, except that MIN_DATE keeps its new value if only the maximum
                    // fails.
                    MIN_DATE = DateTime.FromOADate(dblMinDate);
                    MAX_DATE = DateTime.FromOADate(dblMaxDate);
                }
                catch
                {
                    //NOTHING
                }
            }


            try
            {
                if (arr_channel_enable != null)
                {
                    // Requires exactly 8 channel flags; with any other count the min, max and avg
                    // arrays are not replaced.
                    if (arr_channel_enable.Length == 8)
                    {
                        arr_channel_min = new double[8];
                        arr_channel_max = new double[8];
                        arr_channel_avg = new double[8];










                        for (int i = 0; i < 8; i++)
                        {
                            // Channel numbers are 1-based and array slots 0-based, hence i + 1.
                            if (isChannelEnabled(i + 1))
                            {
                                double minTemp = 9999;
                                double maxTemp = -9999;
                                double avgTemp = 0;


                                if (list_records != null)
                                {
                                    int recordCount = 0;
                                    foreach (JourneyRecord record in list_records)
                                    {
                                        try
                                        {
                                            // A failure to parse the date, time or reading skips
                                            // just this record, and the others still count.
                                            DateTime recordDate = DateTime.Parse(record.record_date + " " + record.record_time, CultureInfo.InvariantCulture);

                                            if (recordDate >= MIN_DATE)
                                            {
                                                if (recordDate <= MAX_DATE)
                                                {

                                                    double localChannelData = 0;
                                                    // A "++" or "--" marker counts as a reading of 0 and
                                                    // is still included in the average. Example: "-2.0",
                                                    // "++", "3.5" give min -2, max 3.5 and average 1.5 /
                                                    // 3 = 0.5.
                                                    if (record.arr_channel_data[i].Contains("++") || record.arr_channel_data[i].Contains("--"))
                                                    {
                                                        localChannelData = 0;
                                                    }
                                                    else
                                                    {
                                                        System.Globalization.NumberStyles styles;
                                                        styles = System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowParentheses | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent;

                                                        // Uses the invariant number format with '.' as the
                                                        // decimal point and no thousands separators, so
                                                        // thousands-grouped text throws and the record is
                                                        // skipped.
                                                        localChannelData = Double.Parse(record.arr_channel_data[i], styles, NumberFormatInfo.InvariantInfo);
                                                    }


                                                    if (localChannelData < minTemp)
                                                    {
                                                        minTemp = localChannelData;
                                                    }
                                                    if (localChannelData > maxTemp)
                                                    {
                                                        maxTemp = localChannelData;
                                                    }

                                                    avgTemp += localChannelData;
                                                    recordCount++;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            //NOTHING
                                        }
                                    }

                                    // Results are written only when a reading was counted;
                                    // otherwise the slot keeps 0 from the fresh array.
                                    if (recordCount > 0)
                                    {
                                        arr_channel_min[i] = minTemp;
                                        arr_channel_max[i] = maxTemp;
                                        arr_channel_avg[i] = avgTemp / recordCount;
                                    }
                                }
                                else
                                {
                                    //NOTHING, keep at 0
                                }

                            }
                            else
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
                //NOTHING
            }


            try
            {
                if (arr_switch_enable != null)
                {
                    // Runs only with exactly 7 switch flags; otherwise the string arrays from an
                    // earlier call, or null, remain.
                    if (arr_switch_enable.Length == 7)
                    {
                        arr_switch_active = new string[7];
                        arr_switch_inactive = new string[7];



                        for (int i = 0; i < 7; i++)
                        {
                            if (isSwitchEnabled(i + 1))
                            {
                                // One try per switch, so any parse failure or short switch array
                                // abandons that switch's totals and writes "Error" to both
                                // strings.
                                try
                                {

                                    TimeSpan persistentTotalTime;
                                    persistentTotalTime = new TimeSpan();

                                    TimeSpan persistentOnTime;
                                    persistentOnTime = new TimeSpan();

                                    TimeSpan persistentOffTime;
                                    persistentOffTime = new TimeSpan();


                                    int amountTimeToAdd = 1;


                                    if (list_records != null)
                                    {

                                        // firstRun stops a gap from being measured at the first
                                        // record, so the DateTime.Now placeholder below is never
                                        // subtracted.
                                        bool firstRun = true;
                                        DateTime previousRecordDate = DateTime.Now;



                                        foreach (JourneyRecord record in list_records)
                                        {

                                            DateTime recordDate = DateTime.Parse(record.record_date + " " + record.record_time, CultureInfo.InvariantCulture);

                                            if (firstRun == false)
                                            {
                                                // Seconds since the previous list entry, rounded to
                                                // an integer. With merged journeys this includes the
                                                // pause between one journey's last record and the
                                                // next one's first.
                                                amountTimeToAdd = Convert.ToInt32(recordDate.Subtract(previousRecordDate).TotalSeconds);
                                            }
                                            // Set before the window test, so out-of-window records
                                            // still mark the start of the next gap.
                                            previousRecordDate = recordDate;

                                            if (recordDate >= MIN_DATE)
                                            {
                                                if (recordDate <= MAX_DATE)
                                                {

                                                    if (firstRun == false)
                                                    {
                                                        // The gap that ends at this record is added to the
                                                        // total and to this record's on or off state.
                                                        // Example: 08:00 off, 08:00:30 on, 08:01:30 on gives
                                                        // on 90 s, off 0 s and total 90 s, which is 100% on.
                                                        persistentTotalTime = persistentTotalTime.Add(new TimeSpan(0, 0, amountTimeToAdd));
                                                    }

                                                    // The state is on only for the exact string "1".
                                                    if (record.arr_switch_data[i] == "1")
                                                    {
                                                        if (firstRun == false)
                                                        {
                                                            persistentOnTime = persistentOnTime.Add(new TimeSpan(0, 0, amountTimeToAdd));
                                                        }

                                                    }
                                                    else
                                                    {
                                                        if (firstRun == false)
                                                        {
                                                            persistentOffTime = persistentOffTime.Add(new TimeSpan(0, 0, amountTimeToAdd));
                                                        }
                                                    }

                                                }
                                            }


                                            // Cleared after the first list entry regardless of the
                                            // window.
                                            firstRun = false;
                                        }

                                        double minutesOn = persistentOnTime.TotalMinutes;
                                        double minutesOff = persistentOffTime.TotalMinutes;
                                        double minutesTotal = persistentTotalTime.TotalMinutes;

                                        //Calculate On/OFF percentages
                                        double onPercent = Math.Round((minutesOn / (minutesTotal)) * 100, 1);
                                        // Off is 100 minus the rounded on percentage, so the pair
                                        // sums to 100 whenever it is not NaN.
                                        double offPercent = Math.Round((100 - onPercent), 1);

                                        //Calculate String
                                        double onHrs = Math.Floor(minutesOn / 60);
                                        // Whole hours come from flooring, and the remaining
                                        // minutes are truncated when printed. Example: 61.75
                                        // minutes off prints as "01:01".
                                        double offHrs = Math.Floor(minutesOff / 60);
                                        double totHrs = Math.Floor(minutesTotal / 60);

                                        double minsLeft1 = minutesOn - (onHrs * 60);
                                        double minsLeft2 = minutesOff - (offHrs * 60);
                                        // A minutesTotal of 0, as when no gap falls inside the
                                        // window, makes the on ratio NaN; both percentages are
                                        // then reported as 0.
                                        if (double.IsNaN(onPercent))
                                        {
                                            onPercent = 0;
                                            offPercent = 0;
                                        }



                                        // Produces two-digit hours, a colon, two-digit minutes and
                                        // then the percentage in invariant form, such as "01:30
                                        // (75%)".
                                        arr_switch_active[i] = Math.Truncate(onHrs).ToString("00") + ":" + Math.Truncate(minsLeft1).ToString("00") + " (" + onPercent.ToString(CultureInfo.InvariantCulture) + "%)";
                                        arr_switch_inactive[i] = Math.Truncate(offHrs).ToString("00") + ":" + Math.Truncate(minsLeft2).ToString("00") + " (" + offPercent.ToString(CultureInfo.InvariantCulture) + "%)";


                                    }
                                    else
                                    {
                                        //NOTHING, keep at 0
                                    }




                                }
                                catch
                                {
                                    arr_switch_active[i] = "Error";
                                    arr_switch_inactive[i] = "Error";
                                }

                            }
                            else
                            {
                            }
                        }


                    }
                }
            }
            catch
            {
                //NOTHING
            }

            // Marks the end of the calculation in the debug output.
            System.Diagnostics.Debug.WriteLine("FINISHED");
        }




    }
}
