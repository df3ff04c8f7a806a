/*
 * Unit tests for AdvertsController, mostly run against a fake repository whose fixed data lets
 * them check counts, ids and message text; one test uses the real repository and checks only for a
 * non-null result. Failure cases expect HttpResponseException from the controller. One test sends
 * real HTTP requests through an in-memory HttpServer built from the application's own route
 * registration. The advertID field is read by two tests, and no test shares a controller with
 * another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using JobEmergencyWebAPI;
using JobEmergencyWebAPI.Controllers;
using JobEmergencyWebAPI.Models;
using System.Web.Http;


namespace JobEmergencyWebAPI.Tests.Controllers
{
    [TestClass]
    public class AdvertsControllerTest
    {
        /// <summary>
        /// Ids expected from the fake repository, in the order GetAdverts returns them; GetAdvert
        /// also uses them as lookup keys.
        /// </summary>
        int[] advertID = new int[8] { 1, 2, 3, 4, 5, 6, 7, 8 };

        [TestMethod]
        public void GetAllAdvertsRepository()
        {
            // Arrange
            AdvertsController controller = new AdvertsController(new JobEmergencyRepository());

            // Act
            IEnumerable<Advert> adverts = controller.GetAdverts();

            // Assert
            Assert.IsNotNull(adverts);
        }

        [TestMethod]
        public void GetAllAdvertsFakeRepository()
        {
            // The expected first and last messages; the comparison is exact, so any edit to the
            // fake data's text breaks this test.
            string message1 = "Full time leisure attendant for Saturday. Experience teaching of fitness classes and excellent customer care required.";
            string message2 = "Young family looking for energic nanny to work minding four toddlers in Finglas.";
            int i = 0;

            // Arrange
            AdvertsController controller = new AdvertsController(new FakeJobEmergencyRepository());

            // Act
            IEnumerable<Advert> result = controller.GetAdverts();

            // Assert
            Assert.IsNotNull(result);
            Assert.AreEqual(8, result.Count());

            // i tracks the position, so this checks both which ids come back and their order: the
            // third item must have id 3.
            foreach (var item in result)
            {
                // Assert 
                Assert.AreEqual(advertID[i], item.AdvertID);
                i++;
            }

            Assert.AreEqual(message1, result.ElementAt(0).Message);
            Assert.AreEqual(message2, result.ElementAt(7).Message);
        }

        [TestMethod]
        public void GetCategory()
        {
            // Arrange
            string[] category = new string[4] { "Fitness and Leisure", "Pubs, Clubs and Restaurants", "Childcare", "Work Experience and Intership" };
            // Expected result counts, paired by index with category; for example, "Childcare" must
            // return 4 adverts. The counts add up to 8, the total checked in
            // GetAllAdvertsFakeRepository.
            int[] count = new int[] { 1, 2, 4, 1 };
            int i = 0;

            // Act
            foreach (var cat in category)
            {
                // Arrange
                AdvertsController controller = new AdvertsController(new FakeJobEmergencyRepository());

                // Act
                IEnumerable<Advert> result = controller.GetCategory(cat);

                // Assert
                Assert.IsNotNull(result);
                Assert.AreEqual(count[i], result.Count());
                i++;
            }
        }
        [TestMethod]
        public void GetAdvert()
        {

            // Arrange
            // One controller serves every lookup, so GetAdvert must not alter the store between
            // calls.
            AdvertsController controller = new AdvertsController(new FakeJobEmergencyRepository());
                
            // Act
            foreach (int id in advertID)
            {
                // Arrange
                Advert result = controller.GetAdvert(id);

                // Assert
                Assert.IsNotNull(result);
                Assert.AreEqual(id, result.AdvertID);
            }
        }

        /// <summary>
        /// Passes only if GetCategory throws for an unknown category. Assert.Fail runs only if the
        /// call returns, and it throws a different exception type, so a silent empty result fails
        /// the test.
        /// </summary>
        [TestMethod]
        [ExpectedException(typeof(HttpResponseException))]
        public void GetCategoryFail()
        {
            // Arrange
            AdvertsController controller = new AdvertsController(new FakeJobEmergencyRepository());

            // Act
            IEnumerable<Advert> result = controller.GetCategory("This is a message");

            // Assert
            Assert.Fail();
            Assert.AreEqual(0, result.Count());
        }

        /// <summary>
        /// ThrowsExactly rejects subclasses and hands back the exception, so the status code can be
        /// checked: id 99 is outside the ids 1 to 8 and must give 404.
        /// </summary>
        [TestMethod]
        public void GetAdvertFail()
        {
            // Arrange
            AdvertsController controller = new AdvertsController(new FakeJobEmergencyRepository());

            // Act
            HttpResponseException e = Assert.ThrowsExactly<HttpResponseException>(() => controller.GetAdvert(99));

            // Assert
            Assert.AreEqual(HttpStatusCode.NotFound, e.Response.StatusCode);
        }

        [TestMethod]
        public void ApiRoutes()
        {
            // Arrange
            HttpConfiguration config = new HttpConfiguration();
            // Applies the application's route setup so these requests follow the service's real
            // routes; HttpServer handles them in memory with no network, and .Result blocks until
            // each response arrives.
            WebApiApplication.Register(config);
            HttpClient client = new HttpClient(new HttpServer(config));

            // Act and Assert
            Assert.AreEqual(HttpStatusCode.OK, client.GetAsync("http://localhost/api/adverts/2").Result.StatusCode);
            // An unknown category must reach the client as a 404 status rather than as an error or
            // an empty 200 list.
            Assert.AreEqual(HttpStatusCode.NotFound, client.GetAsync("http://localhost/api/adverts?category=Unknown").Result.StatusCode);
        }

        /// <summary>
        /// Checks only that the object initialiser values are kept; no controller or repository
        /// takes part.
        /// </summary>
        [TestMethod]
        public void TestAdvertClass()
        {
            //Arrange
            Advert advert = new Advert()
            {
                AdvertID = 500,
                Category = "it",
                Location = "Dublin",
                Message = "This is a category of test project",
                PublicationDate = new DateTime(2014, 11, 21, 12, 12, 12),
                WorkingDate = new DateTime(2014, 12, 25, 0, 0, 1),
                Id_Emp = 1
            };

            //Assert
            Assert.IsNotNull(advert);
            Assert.AreEqual(500, advert.AdvertID);
        }
    }
}
