/*
 * Holds one imported event log entry as a plain data object with no behaviour of its own, keeping
 * every field as text except the integer crc_valid, so any dates, times or numbers must be parsed
 * by whatever code reads it.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace TSxpress
{
    public class EventLogRecord
    {
        public string id { get; set; }

        public string event_log_container_id { get; set; }
        public string imported_date { get; set; }
        public int crc_valid { get; set; }

        public string log_event_sequence_number { get; set; }
        public string vehicle_id { get; set; }
        public string unit_id { get; set; }
        public string event_date { get; set; }
        public string event_time { get; set; }
        public string event_type { get; set; }
        public string event_info_1 { get; set; }
        public string event_info_2 { get; set; }
        public string event_info_3 { get; set; }
        public string event_info_4 { get; set; }
        public string crc_1 { get; set; }
        public string crc_2 { get; set; }


    }
}
