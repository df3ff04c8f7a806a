/*
 * Checks that HomeController.Index returns a ViewResult whose ViewBag.Title is "Home Page"; the as
 * cast yields null for any other result type, and IsNotNull catches that.
 */
using System;
using System.Web.Mvc;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using JobEmergencyWebAPI;
using JobEmergencyWebAPI.Controllers;

namespace JobEmergencyWebAPI.Tests.Controllers
{
    [TestClass]
    public class HomeControllerTest
    {
        [TestMethod]
        public void Index()
        {
            // Arrange
            HomeController controller = new HomeController();

            // Act
            ViewResult result = controller.Index() as ViewResult;

            // Assert
            Assert.IsNotNull(result);
            Assert.AreEqual("Home Page", result.ViewBag.Title);
        }
    }
}
