/*
 * Supplies an in-memory IJobEmergencyRepository that can be passed to AdvertsController's
 * constructor in place of the JSON-file repository, so lookups run against fixed data. Only
 * AdvertID, Category, Location and Message are set on each advert, so both dates stay
 * DateTime.MinValue and Id_Emp stays 0.
 */
using System.Collections.Generic;
using JobEmergencyWebAPI.Models;

namespace JobEmergencyWebAPI.Tests
{
    /// <summary>
    /// The tests' sample store: eight adverts held in memory, numbered 1 to 8.
    /// </summary>
    public class FakeJobEmergencyRepository : IJobEmergencyRepository
    {
        /// <summary>
        /// Four adverts share "Childcare" (4, 5, 6, 8) and two share "Pubs, Clubs and Restaurants"
        /// (2, 3), so a category lookup can return several; categories are matched as exact
        /// strings.
        /// </summary>
        private readonly List<Advert> adverts = new List<Advert>
        {
            new Advert { AdvertID = 1, Category = "Fitness and Leisure", Location = "Dublin", Message = "Full time leisure attendant for Saturday. Experience teaching of fitness classes and excellent customer care required." },
            new Advert { AdvertID = 2, Category = "Pubs, Clubs and Restaurants", Location = "Cork", Message = "Bar staff needed for a wedding on Friday night." },
            new Advert { AdvertID = 3, Category = "Pubs, Clubs and Restaurants", Location = "Galway", Message = "Kitchen porter wanted for the weekend." },
            new Advert { AdvertID = 4, Category = "Childcare", Location = "Swords", Message = "Childminder needed for two children after school." },
            new Advert { AdvertID = 5, Category = "Childcare", Location = "Bray", Message = "Babysitter wanted on Saturday evening." },
            new Advert { AdvertID = 6, Category = "Childcare", Location = "Limerick", Message = "Creche assistant for one week." },
            new Advert { AdvertID = 7, Category = "Work Experience and Intership", Location = "Dublin", Message = "Office intern for a small accountancy firm." },
            new Advert { AdvertID = 8, Category = "Childcare", Location = "Finglas", Message = "Young family looking for energic nanny to work minding four toddlers in Finglas." }
        };

        public IEnumerable<Advert> GetAllAdverts()
        {
            // Hands back the same list instance on every call, not a copy.
            return adverts;
        }
    }
}
