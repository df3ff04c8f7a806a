/*
 * Serves adverts over Web API by filtering in memory the full set the repository returns, and
 * turns a lookup with no match into a 404 Not Found. The repository comes in through the
 * constructor, defaulting to the JSON-file one, so each action call reads the whole store.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using JobEmergencyWebAPI.Models;

namespace JobEmergencyWebAPI.Controllers
{
    public class AdvertsController : ApiController
    {
        private readonly IJobEmergencyRepository repository;

        /// <summary>
        /// Web API's default activator calls this parameterless constructor, which wires in the
        /// file-backed repository.
        /// </summary>
        public AdvertsController() : this(new JobEmergencyRepository())
        {
        }

        public AdvertsController(IJobEmergencyRepository repository)
        {
            this.repository = repository;
        }

        public IEnumerable<Advert> GetAdverts()
        {
            return repository.GetAllAdverts();
        }

        public Advert GetAdvert(int id)
        {
            // With the fake store, id 3 yields the Galway advert and id 9 yields null, hence the
            // 404.
            Advert advert = repository.GetAllAdverts().FirstOrDefault(a => a.AdvertID == id);
            if (advert == null)
            {
                throw new HttpResponseException(HttpStatusCode.NotFound);
            }
            return advert;
        }

        public IEnumerable<Advert> GetCategory(string category)
        {
            // Exact, case-sensitive match: "Childcare" gives four adverts in the fake store, while
            // "childcare" gives none and so a 404.
            List<Advert> adverts = repository.GetAllAdverts().Where(a => a.Category == category).ToList();
            if (adverts.Count == 0)
            {
                throw new HttpResponseException(HttpStatusCode.NotFound);
            }
            return adverts;
        }
    }
}
