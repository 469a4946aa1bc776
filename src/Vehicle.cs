/*
 * Holds string fields for one vehicle record, its type id alongside a linked VehicleType object,
 * and created and last-import dates.
 */
namespace TSxpress
{
    public class Vehicle
    {
        public string id { get; set; }
        public string vehicle_id { get; set; }
        public string friendlyName { get; set; }
        public string vehicleTypeID { get; set; }
        public VehicleType objVehicleType { get; set; }
        public string dateCreated { get; set; }
        public string dateLastImport { get; set; }
    }
}
