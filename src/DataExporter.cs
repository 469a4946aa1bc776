/*
 * Writes one journey's data to a CSV-style text file: a header block with start and end times and
 * vehicle and unit identifiers, one block per journey file, summary tables for eight channels and
 * seven switches, then one row per record. The record columns are chosen once from the channel,
 * humidity, switch and alarm enable flags, and each row is built by testing the same flags in the
 * same order, so cells line up with headers. All lines are built in memory and written in one call
 * at the end, and a numeric status reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;

namespace TSxpress
{
    public class DataExporter
    {
        /// <summary>
        /// Returns 1 after the file is written and 2 if any step throws; the initial 0 is
        /// overwritten on both paths.
        /// </summary>
        public int ExportDataToCSV(string EXPORT_TO_CSV_FILE, Journies MAIN_JOURNEY)
        {
            int result = 0;

            try
            {
                List<string> lines = new List<string>();
                lines.Add("TSxpress Advance CSV Export");
                lines.Add(" ");

                lines.Add("Journey Information");
                // Start comes from the first entry of journeyList and end from the last; an empty
                // list makes the index throw, so the method returns 2.
                lines.Add(string.Join(",", new string[] { "Journey Start:", MAIN_JOURNEY.journeyList[0].dateStart + " " + MAIN_JOURNEY.journeyList[0].timeStart }));
                lines.Add(string.Join(",", new string[] { "Journey End:", MAIN_JOURNEY.journeyList[MAIN_JOURNEY.journeyList.Count - 1].dateEnd + " " + MAIN_JOURNEY.journeyList[MAIN_JOURNEY.journeyList.Count - 1].timeEnd }));
                lines.Add(string.Join(",", new string[] { "Vehicle ID:", MAIN_JOURNEY.objVehicle.vehicle_id + " [" + MAIN_JOURNEY.objVehicle.friendlyName + "]" }));
                lines.Add(string.Join(",", new string[] { "Belmera ID:", MAIN_JOURNEY.objBelmera.unit_id }));

                lines.Add(" ");

                lines.Add("Journey File List");

                foreach (Journey journey in MAIN_JOURNEY.journeyList)
                {
                    lines.Add(string.Join(",", new string[] { "File Number:", journey.file_number }));
                    // Strips each space-plus-newline pair so a multi-line reason description stays
                    // on a single CSV line.
                    lines.Add(string.Join(",", new string[] { "Reason:", DataCollector.ConvertReasonCodeToAsciiDescription(journey).Replace(" " + Environment.NewLine, "") }));

                    // Only a flag of exactly 1 prints YES; any other value prints NO.
                    if (journey.validFlag == 1)
                    {
                        lines.Add(string.Join(",", new string[] { "Valid: ", "YES" }));
                    }
                    else
                    {
                        lines.Add(string.Join(",", new string[] { "Valid: ", "NO" }));
                    }

                    lines.Add(" ");
                }

                lines.Add("Journey Data Summary");
                lines.Add(string.Join(",", new string[] { "Ch #", "Enabled", "Name", "Min (C)", "Max (C)", "Avg (C)" }));

                // Arrays are indexed from 0 but the enable and name lookups take channel numbers
                // from 1, so j = 0 reads channel 1 and arr_channel_min[0].
                for (Int32 j = 0; j < 8; j++)
                {
                    string ch_num = Convert.ToString(j + 1);
                    string ch_enable = MAIN_JOURNEY.isChannelEnabled(j + 1) ? "YES" : "NO";
                    string ch_name = " - ";
                    string ch_min = " - ";
                    string ch_max = " - ";
                    string ch_avg = " - ";

                    if (MAIN_JOURNEY.isChannelEnabled(j + 1))
                    {
                        ch_name = MAIN_JOURNEY.getChannelName(j + 1);
                        // Rounded to one decimal and formatted with the invariant culture so the
                        // separator is always a dot and never a comma that would split the cell;
                        // for example, 4.26 gives "4.3".
                        ch_min = Convert.ToString(Math.Round(MAIN_JOURNEY.arr_channel_min[j], 1), CultureInfo.InvariantCulture);
                        ch_max = Convert.ToString(Math.Round(MAIN_JOURNEY.arr_channel_max[j], 1), CultureInfo.InvariantCulture);
                        ch_avg = Convert.ToString(Math.Round(MAIN_JOURNEY.arr_channel_avg[j], 1), CultureInfo.InvariantCulture);
                    }

                    lines.Add(string.Join(",", new string[] { ch_num, ch_enable, ch_name, ch_min, ch_max, ch_avg }));
                }

                lines.Add(" ");
                lines.Add(string.Join(",", new string[] { "Sw #", "Enabled", "Name", "Active", "Inactive" }));

                for (Int32 j = 0; j < 7; j++)
                {
                    string sw_num = Convert.ToString(j + 1);
                    string sw_enable = MAIN_JOURNEY.isSwitchEnabled(j + 1) ? "YES" : "NO";
                    string sw_name = " - ";
                    string sw_active = " - ";
                    string sw_inactive = " - ";

                    if (MAIN_JOURNEY.isSwitchEnabled(j + 1))
                    {
                        sw_name = MAIN_JOURNEY.getSwitchName(j + 1);
                        // Switch summary values are written as stored, with no rounding or
                        // conversion.
                        sw_active = MAIN_JOURNEY.arr_switch_active[j];
                        sw_inactive = MAIN_JOURNEY.arr_switch_inactive[j];
                    }

                    lines.Add(string.Join(",", new string[] { sw_num, sw_enable, sw_name, sw_active, sw_inactive }));
                }

                lines.Add(" ");

                lines.Add("Journey Data");
                // Column order is Valid, Date / Time, enabled channels, RH, enabled switches,
                // enabled alarms, RH Alarm; the per-record loop below must append cells in this
                // same order.
                List<string> lines_headers = new List<string>();
                lines_headers.Add("Valid");
                lines_headers.Add("Date / Time");

                for (Int32 j = 0; j < 8; j++)
                {
                    if (MAIN_JOURNEY.isChannelEnabled(j + 1))
                    {
                        lines_headers.Add(MAIN_JOURNEY.getChannelName(j + 1) + " (C)");
                    }
                }

                // Humidity counts as enabled when the flag is either "ON" or "1"; the same test is
                // repeated for each record.
                if (MAIN_JOURNEY.humidity_enable == "ON" || MAIN_JOURNEY.humidity_enable == "1")
                {
                    lines_headers.Add("RH (%)");
                }

                for (Int32 j = 0; j < 7; j++)
                {
                    if (MAIN_JOURNEY.isSwitchEnabled(j + 1))
                    {
                        lines_headers.Add(MAIN_JOURNEY.getSwitchName(j + 1));
                    }
                }

                for (Int32 j = 0; j < 8; j++)
                {
                    if (MAIN_JOURNEY.isAlarmEnabled(j + 1))
                    {
                        lines_headers.Add("Alarm " + (j + 1).ToString());
                    }
                }

                if (MAIN_JOURNEY.humidity_alarm_enable == "ON" || MAIN_JOURNEY.humidity_alarm_enable == "1")
                {
                    lines_headers.Add("RH Alarm");
                }

                lines.Add(string.Join(",", lines_headers.ToArray()));

                // With no record list, the file ends after the column header line.
                if (MAIN_JOURNEY.list_records != null)
                {
                    foreach (JourneyRecord item in MAIN_JOURNEY.list_records)
                    {
                        // Date and time are parsed with the invariant culture and rewritten as
                        // day/month/year with a 24-hour clock; a value that cannot be parsed
                        // throws and the method returns 2.
                        DateTime dt_item = DateTime.Parse(item.record_date + " " + item.record_time, CultureInfo.InvariantCulture);
                        List<string> lines_row = new List<string>();

                        lines_row.Add(item.validRecord == 1 ? "Y" : "N");
                        lines_row.Add(dt_item.ToString("dd/MM/yyyy HH:mm:ss"));

                        for (Int32 j = 0; j < 8; j++)
                        {
                            if (MAIN_JOURNEY.isChannelEnabled(j + 1))
                            {
                                // A reading containing "++" or "--" becomes "#.#" and is not
                                // parsed; continue skips only this channel, and the following
                                // cells are still added.
                                if (item.arr_channel_data[j].Contains("++") || item.arr_channel_data[j].Contains("--"))
                                {
                                    lines_row.Add("#.#");
                                    continue;
                                }

                                // Accepts surrounding whitespace, a sign before or after the
                                // number, parentheses as a negative sign, a decimal point and an
                                // exponent, but no thousands separators; for example, "(3.5)"
                                // parses to -3.5 and "1.25e1" parses to 12.5.
                                NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                                                      NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                                                      NumberStyles.AllowParentheses | NumberStyles.AllowDecimalPoint |
                                                      NumberStyles.AllowExponent;

                                // Every reading is written with exactly one decimal, so "-18"
                                // becomes "-18.0" and "12.5" stays "12.5".
                                lines_row.Add(double.Parse(item.arr_channel_data[j], styles, NumberFormatInfo.InvariantInfo).ToString("0.0", CultureInfo.InvariantCulture));
                            }
                        }

                        if (MAIN_JOURNEY.humidity_enable == "ON" || MAIN_JOURNEY.humidity_enable == "1")
                        {
                            // A humidity of "-1" is written as "##"; any other value is copied
                            // verbatim, without parsing.
                            if (item.humidity_data == "-1")
                            {
                                lines_row.Add("##");
                            }
                            else
                            {
                                lines_row.Add(item.humidity_data);
                            }
                        }

                        for (Int32 j = 0; j < 7; j++)
                        {
                            if (MAIN_JOURNEY.isSwitchEnabled(j + 1))
                            {
                                // Only "1" means Active; any other stored value, including an
                                // empty one, prints Inactive.
                                lines_row.Add(item.arr_switch_data[j] == "1" ? "Active" : "Inactive");
                            }

                        }

                        for (Int32 j = 0; j < 8; j++)
                        {
                            if (MAIN_JOURNEY.isAlarmEnabled(j + 1))
                            {
                                // Alarm cells follow the same rule, with "1" printing ALARM and
                                // anything else a dash.
                                lines_row.Add(item.arr_alarm_data[j] == "1" ? "ALARM" : " - ");
                            }
                        }

                        if (MAIN_JOURNEY.humidity_alarm_enable == "ON" || MAIN_JOURNEY.humidity_alarm_enable == "1")
                        {
                            if (item.humidity_alarm_state == "1")
                            {
                                lines_row.Add("ALARM");
                            }
                            else
                            {
                                lines_row.Add(" - ");
                            }
                        }


                        lines.Add(string.Join(",", lines_row.ToArray()));
                    }

                }

                // Lines are joined with CRLF and no trailing line break; WriteAllText creates the
                // file or replaces an existing one.
                File.WriteAllText(EXPORT_TO_CSV_FILE, string.Join("\r\n", lines));
                result = 1;

            }
            catch
            {
                // Any exception maps to 2, whether it comes from indexing, parsing or writing;
                // because the write is the last step, a failure while building lines leaves no
                // file written by this call.
                result = 2;
            }

            return result;
        }

    }
}
