/*
 * One job advert as deserialized from JSON and returned by the API; unset fields keep their
 * defaults, DateTime.MinValue and 0.
 */
using System;

namespace JobEmergencyWebAPI.Models
{
    public class Advert
    {
        public int AdvertID { get; set; }
        public string Category { get; set; }
        public string Location { get; set; }
        public string Message { get; set; }
        public DateTime PublicationDate { get; set; }
        public DateTime WorkingDate { get; set; }
        public int Id_Emp { get; set; }
    }
}
