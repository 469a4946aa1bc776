/*
 * Holds one logged row of a journey as text: its date and time plus per-channel, per-switch and
 * per-alarm values in string arrays. The getters take 1-based numbers and return "ERROR" instead
 * of throwing when the number is out of range or the array is missing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TSxpress
{
    public class JourneyRecord
    {

        public string id { get; set; }

        public string journeyID { get; set; }
        public long validRecord { get; set; }

        public string record_date { get; set; }
        public string record_time { get; set; }


        public string[] arr_channel_data { get; set; }

        public string[] arr_switch_data { get; set; }

        public string[] arr_alarm_data { get; set; }

        public string humidity_data { get; set; }

        public string crc_1 { get; set; }
        public string crc_2 { get; set; }


        public string log_event_sequence_number { get; set; }
        public string day_record_index { get; set; }
        public string humidity_alarm_state { get; set; }
        public string general_alarm_flag { get; set; }
        public string log_event_raw_time { get; set; }


        public string graphs_nameValue { get; set; }
        



        /// <summary>
        /// Readings containing "++" or "--" come back as "0.0", matching how the view statistics
        /// count them as 0; zero, negative numbers or a null array give "ERROR".
        /// </summary>
        public string getChannelData(int channelNumber)
        {
            try
            {
                if (channelNumber > arr_channel_data.Length) { return "ERROR"; }

                if (arr_channel_data[channelNumber - 1].Contains("++") || arr_channel_data[channelNumber - 1].Contains("--"))
                {
                    return "0.0";
                }
                else
                {
                    return arr_channel_data[channelNumber - 1];
                }

            }
            catch
            {
                return "ERROR";
            }

        }

        


        /// <summary>
        /// SwitchStateBar treats only "1" as active, so an "ERROR" result is drawn as inactive.
        /// </summary>
        public string getSwitchData(int switchNumber)
        {
            try
            {
                if (switchNumber > arr_switch_data.Length) { return "ERROR"; }

                return arr_switch_data[switchNumber-1];
            }
            catch
            {
                return "ERROR";
            }
        }




        public string getAlarmData(int alarmNumber)
        {
            try
            {
                if (alarmNumber > arr_alarm_data.Length) { return "ERROR"; }

                return arr_alarm_data[alarmNumber - 1];
            }
            catch
            {
                return "ERROR";
            }
        }


    }
}
