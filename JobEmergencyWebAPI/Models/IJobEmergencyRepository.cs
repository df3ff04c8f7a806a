/*
 * Single-method contract for fetching every advert, letting a controller take the file store or an
 * in-memory one.
 */
using System.Collections.Generic;

namespace JobEmergencyWebAPI.Models
{
    public interface IJobEmergencyRepository
    {
        IEnumerable<Advert> GetAllAdverts();
    }
}
