/*
 * Reads App_Data/Adverts.json under the application base folder and deserializes it into a list of
 * adverts, reopening the file on every GetAllAdverts call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace JobEmergencyWebAPI.Models
{
    public class JobEmergencyRepository : IJobEmergencyRepository
    {
        public IEnumerable<Advert> GetAllAdverts()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Adverts.json");
            // A missing file or malformed JSON throws rather than yielding an empty list.
            return JsonConvert.DeserializeObject<List<Advert>>(File.ReadAllText(path));
        }
    }
}
