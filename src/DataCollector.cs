/*
 * Turns one journey's recorded samples into rows for a Windows Forms list view, and decodes a
 * journey's hex reason code into short letter codes or readable phrases.
 * LoadJourneyRecordsToListViewItems walks the records in order. For each one it builds the column
 * strings in a fixed sequence: blank, validity, timestamp, enabled temperature channels, humidity,
 * enabled switches, enabled alarms, then the humidity alarm. Which columns appear depends on what
 * the journey enables. Alarm and invalid cells are then coloured orange. The two reason code
 * methods run the same bit tests in the same order and differ only in the labels and the separator
 * they join with.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Data.SqlTypes;


namespace TSxpress
{
    /// <summary>
    /// Has no fields; every method works only from the journey it is passed and, for temperatures,
    /// the temperatureUnits setting.
    /// </summary>
    public class DataCollector
    {
        /// <summary>
        /// Returns one item per record that converts without an exception. A record with an
        /// unparsable date or reading, or too few entries in its data arrays, is dropped by the
        /// empty catch, so the result can hold fewer rows than list_records.
        /// </summary>
        public ListViewItem[] LoadJourneyRecordsToListViewItems(Journies MAIN_JOURNEY)
        {
            List<ListViewItem> arr_records_lvi = new List<ListViewItem>();

            foreach (JourneyRecord item in MAIN_JOURNEY.list_records)
            {
                try
                {
                    List<string> arr_items = new List<string>();
                    // Date and time strings are joined with a space and parsed with the invariant
                    // culture. A failure here throws, and the whole record is skipped.
                    DateTime dt_item = DateTime.Parse(item.record_date + " " + item.record_time, CultureInfo.InvariantCulture);
                    bool record_has_alarm = false;
                    bool is_valid = false;
                    // The first column stays blank, which puts the Y/N validity flag at sub-item
                    // 1; the highlighting near the end depends on that position.
                    arr_items.Add("");

                    // Only a value of exactly 1 counts as valid; any other value shows N.
                    if (item.validRecord == 1)
                    {
                        arr_items.Add("Y");
                        is_valid = true;
                    }
                    else
                    {
                        arr_items.Add("N");
                        is_valid = false;
                    }
                    // In this custom format the '/' is replaced by the current culture's date
                    // separator.
                    arr_items.Add(dt_item.ToString("dd/MM/yyyy HH:mm:ss"));

                                        
                    // Channels are numbered 1 to 8 for isChannelEnabled but indexed 0 to 7 in
                    // arr_channel_data. If temperatureUnits is neither 1 nor 2, an enabled channel
                    // adds no cell at all.
                    for (Int32 idx = 0; idx < 8; idx++)
                    {
                        if (MAIN_JOURNEY.isChannelEnabled(idx + 1))
                        {
                            if (TSxpress.Properties.Settings.Default.temperatureUnits == 1) // Celcius 
                            {
                                // A reading containing "++" or "--" shows the placeholder "#.#"
                                // instead of being parsed; continue moves on to the next channel.
                                if (item.arr_channel_data[idx].Contains("++") || item.arr_channel_data[idx].Contains("--"))
                                {
                                    arr_items.Add("#.#");
                                    continue;
                                }

                                // Whitespace, a leading or trailing sign, parentheses, a decimal
                                // point and an exponent are accepted, but thousands separators are
                                // not. With InvariantInfo "." is the decimal point, so " -18.04"
                                // parses to -18.04 and "(2.5)" parses to -2.5.
                                NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                                                      NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                                                      NumberStyles.AllowParentheses | NumberStyles.AllowDecimalPoint |
                                                      NumberStyles.AllowExponent;

                                // ToString("0.0") rounds to one decimal and uses the current
                                // culture's decimal separator, so -18.04 shows as "-18.0 °C" where
                                // that separator is a point.
                                arr_items.Add(double.Parse(item.arr_channel_data[idx], styles, NumberFormatInfo.InvariantInfo).ToString("0.0") + " °C");
                            }
                            else if (TSxpress.Properties.Settings.Default.temperatureUnits == 2) // Farenheit
                            {
                                if (item.arr_channel_data[idx].Contains("++") || item.arr_channel_data[idx].Contains("--"))
                                {
                                    arr_items.Add("#.#");
                                    continue;
                                }

                                NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                                      NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                                      NumberStyles.AllowParentheses | NumberStyles.AllowDecimalPoint |
                                      NumberStyles.AllowExponent;

                                // The reading is parsed exactly as in the Celsius branch and then
                                // passed through GlobalFunctions.ConvertCelciusToFarenheit before
                                // formatting.
                                arr_items.Add(GlobalFunctions.ConvertCelciusToFarenheit(double.Parse(item.arr_channel_data[idx], styles, NumberFormatInfo.InvariantInfo)).ToString("0.0") + " °F");
                            }
                        }
                    }

                    // The humidity column appears when humidity_enable is "ON" or "1". The value
                    // "-1" shows "##"; any other string is shown as stored with "%" appended,
                    // without numeric parsing.
                    if (MAIN_JOURNEY.humidity_enable == "ON" || MAIN_JOURNEY.humidity_enable == "1")
                    {
                        if (item.humidity_data == "-1")
                        {
                            arr_items.Add("##");

                        }
                        else
                        {
                            arr_items.Add(item.humidity_data + "%");
                        }
                    }

                    // Switches are numbered 1 to 7 for isSwitchEnabled and indexed 0 to 6 in
                    // arr_switch_data. Only "1" shows Active; any other string shows Inactive.
                    for (Int32 idx = 0; idx < 7; idx++)
                    {
                        if (MAIN_JOURNEY.isSwitchEnabled(idx + 1))
                        {
                            if (item.arr_switch_data[idx] == "1")
                            {
                                arr_items.Add("Active");
                            }
                            else
                            {
                                arr_items.Add("Inactive");
                            }
                        }
                    }

                    // Holds the positions of ALARM cells so they can be coloured once the
                    // ListViewItem exists. Count - 1 is the index of the string just added, and
                    // that index matches its sub-item because the string array maps element i to
                    // SubItems[i].
                    List<int> alarm_indexlist = new List<int>();

                    for (Int32 idx = 0; idx < 8; idx++)
                    {
                        // Alarms are numbered 1 to 8 for isAlarmEnabled and indexed 0 to 7 in
                        // arr_alarm_data; only "1" counts as an alarm.
                        if (MAIN_JOURNEY.isAlarmEnabled(idx + 1))
                        {
                            if (item.arr_alarm_data[idx] == "1")
                            {
                                arr_items.Add("ALARM");
                                record_has_alarm = true;
                                alarm_indexlist.Add(arr_items.Count - 1);
                            }
                            else
                            {
                                arr_items.Add(" - ");
                            }
                        }
                    }

                    // The humidity alarm column follows the channel alarms and is enabled by its
                    // own "ON" or "1" flag, separate from humidity_enable.
                    if (MAIN_JOURNEY.humidity_alarm_enable == "ON" || MAIN_JOURNEY.humidity_alarm_enable == "1")
                    {
                        if (item.humidity_alarm_state == "1")
                        {
                            arr_items.Add("ALARM");
                            record_has_alarm = true;
                            alarm_indexlist.Add(arr_items.Count - 1);
                        }
                        else
                        {
                            arr_items.Add(" - ");
                        }
                    }

                    ListViewItem li = new ListViewItem(arr_items.ToArray());
                    // Without this, the item's own colours would apply to every sub-item, and the
                    // per-cell colours set below would have no effect.
                    li.UseItemStyleForSubItems = false;

                    if (record_has_alarm)
                    {
                        foreach (int index in alarm_indexlist)
                        {
                            li.SubItems[index].BackColor = Color.Orange;
                            li.SubItems[index].ForeColor = Color.Black;
                        }
                    }

                    // An invalid record colours only its validity cell at sub-item 1, not the
                    // whole row.
                    if (!is_valid)
                    {
                        li.SubItems[1].BackColor = Color.Orange;
                        li.SubItems[1].ForeColor = Color.Black;
                    }

                    // Tag keeps the source record so that a selected row can be traced back to its
                    // JourneyRecord.
                    li.Tag = item;
                    arr_records_lvi.Add(li);
                }
                catch (Exception)
                {
                }
            }

            return arr_records_lvi.ToArray();
        }

        /// <summary>
        /// Parses reason_code as hexadecimal into a UInt32, converts it to bytes with
        /// CRCDataContainer.ObjectToByteArray, and reads those bytes as a BitArray. Bit index 0 is
        /// the lowest bit of the first byte, so which bit of the number lands at each index depends
        /// on the byte order that call produces. A cleared bit marks a reason. Bit 0 is never
        /// tested. Any exception returns "", discarding letters already collected.
        /// </summary>
        public static string ConvertReasonCodeToAscii(Journey journey)
        {
            string string_return = "";

            try
            {
                List<string> arr_return_values = new List<string>();

                UInt32 reasoncode_val = Convert.ToUInt32(journey.reason_code, 16);
                byte[] arr_reason_code = CRCDataContainer.ObjectToByteArray(reasoncode_val, true);
                BitArray b_reason_code = new BitArray(arr_reason_code);

                // Bits 1 and 2 both add "E", so when both are clear the result contains "E, E".
                if (b_reason_code[1] == false) // New Day
                {
                    arr_return_values.Add("E");
                }

                if (b_reason_code[2] == false) // New Day
                {
                    arr_return_values.Add("E");
                }

                if (b_reason_code[3] == false) // Channel Count Change
                {
                    arr_return_values.Add("H");
                }

                if (b_reason_code[4] == false) // Channel Name Change
                {
                    arr_return_values.Add("N");
                }

                // When bits 5 and 6 are both clear, a single "C" replaces the separate "W" and
                // "B".
                if (b_reason_code[5] == false && b_reason_code[6] == false)
                {
                    arr_return_values.Add("C");
                }
                else
                {
                    if (b_reason_code[5] == false) //Clock Set Forward
                    {
                        arr_return_values.Add("W");
                    }

                    if (b_reason_code[6] == false) //Clock Set Backward
                    {
                        arr_return_values.Add("B");
                    }
                }

                if (b_reason_code[7] == false) // Recording Interval Change
                {
                    arr_return_values.Add("I");
                }

                if (b_reason_code[8] == false) // Vehicle ID Change
                {
                    arr_return_values.Add("V");
                }

                if (b_reason_code[9] == false) // Unit ID Change
                {
                    arr_return_values.Add("U");
                }

                if (b_reason_code[10] == false) // Firmware Version Change
                {
                    arr_return_values.Add("A");
                }

                if (b_reason_code[11] == false) // Recording Stopped
                {
                    // Lowercase "e" for bit 11 is distinct from the uppercase "E" used for bits 1
                    // and 2.
                    arr_return_values.Add("e");
                }

                if (b_reason_code[12] == false) // Humidity Sensor Change
                {
                    arr_return_values.Add("K");
                }

                if (b_reason_code[13] == false) // Test generation reason code
                {
                    arr_return_values.Add("T");
                }

                // Letters keep the order of the bit tests; for example, bits 3 and 7 clear give
                // "H, I". If no tested bit is clear, the result is "".
                string_return = string.Join(", ", arr_return_values.ToArray());
            }
            catch
            {
            }

            return string_return;
        }


        /// <summary>
        /// Runs the same bit tests in the same order as ConvertReasonCodeToAscii, including the
        /// duplicate for bits 1 and 2 and the combined clock case, but returns full phrases. It
        /// also returns "" on any exception.
        /// </summary>
        public static string ConvertReasonCodeToAsciiDescription(Journey journey)
        {
            string string_return = "";

            try
            {
                List<string> arr_return_values = new List<string>();

                UInt32 reasoncode_val = Convert.ToUInt32(journey.reason_code, 16);
                byte[] arr_reason_code = CRCDataContainer.ObjectToByteArray(reasoncode_val, true);
                BitArray b_reason_code = new BitArray(arr_reason_code);

                if (b_reason_code[1] == false) // New Day
                {
                    arr_return_values.Add("New Day");
                }

                if (b_reason_code[2] == false) // New Day
                {
                    arr_return_values.Add("New Day");
                }

                if (b_reason_code[3] == false) // Channel Count Change
                {
                    arr_return_values.Add("Channel Count Change");
                }

                if (b_reason_code[4] == false) // Channel Name Change
                {
                    arr_return_values.Add("Channel Name Change");
                }

                if (b_reason_code[5] == false && b_reason_code[6] == false)
                {
                    // Both clock bits clear yield this single combined phrase instead of two
                    // separate entries.
                    arr_return_values.Add("Clock Set Forward & Backward");
                }
                else
                {
                    if (b_reason_code[5] == false) //Clock Set Forward
                    {
                        arr_return_values.Add("Clock Set Forward");
                    }

                    if (b_reason_code[6] == false) //Clock Set Backward
                    {
                        arr_return_values.Add("Clock Set Backward");
                    }
                }

                if (b_reason_code[7] == false) // Recording Interval Change
                {
                    arr_return_values.Add("Recording Interval Change");
                }

                if (b_reason_code[8] == false) // Vehicle ID Change
                {
                    arr_return_values.Add("Vehicle ID Change");
                }

                if (b_reason_code[9] == false) // Unit ID Change
                {
                    arr_return_values.Add("Unit ID Change");
                }

                if (b_reason_code[10] == false) // Firmware Version Change
                {
                    arr_return_values.Add("Firmware Version Change");
                }

                if (b_reason_code[11] == false) // Recording Stopped
                {
                    arr_return_values.Add("Recording stopped");
                }

                if (b_reason_code[12] == false) // Humidity Sensor Change
                {
                    arr_return_values.Add("Humidity Sensor Change");
                }

                if (b_reason_code[13] == false) // Test generation reason code
                {
                    arr_return_values.Add("Test generation reason code");
                }

                // Each phrase after the first starts on a new line, following a trailing comma;
                // for example, bits 3 and 7 clear give "Channel Count Change," and "Recording
                // Interval Change" on two lines.
                string_return = string.Join(", " + Environment.NewLine, arr_return_values.ToArray());
            }
            catch
            {
            }

            return string_return;
        }
    }
}
