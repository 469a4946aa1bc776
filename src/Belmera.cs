/*
 * Holds string fields for one record: id, unit id, friendly name and two dates.
 */
namespace TSxpress
{
    public class Belmera
    {
        public string id { get; set; }
        public string unit_id { get; set; }
        public string friendlyName { get; set; }
        public string dateCreated { get; set; }
        public string dateLastImport { get; set; }
    }
}
