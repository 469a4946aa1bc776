/*
 * Holds string fields for one vehicle type: id, name, colour, image and image type.
 */
namespace TSxpress
{
    public class VehicleType
    {
        public string id { get; set; }
        public string name { get; set; }
        public string colour { get; set; }
        public string image { get; set; }
        public string imageType { get; set; }
    }
}
