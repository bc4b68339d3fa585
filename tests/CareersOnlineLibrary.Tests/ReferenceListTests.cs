/*
 * Checks that the six lookup lists hold their seeded entries. Gender is compared whole and in
 * order, while each other list is checked for one ID-name pair only, so extra rows there do not
 * fail the test.
 */
using System.Linq;
using CareersOnlineLibrary.Controller;
using CareersOnlineLibrary.Entity;
using Xunit;

namespace CareersOnlineLibrary.Tests
{
    public class ReferenceListTests
    {
        /// <summary>
        /// Passes when any entry has both the given ID and the given name.
        /// </summary>
        private static void AssertHas(NameIDEntityCollection list, int id, string name)
        {
            Assert.Contains(list, e => e.ID == id && e.Name == name);
        }

        [Fact]
        public void The_six_lookups_return_the_seeded_names_and_ids()
        {
            var controller = new CareersOnlineController();

            // Joining ID and name means the list must be exactly 1 Male then 2 Female.
            Assert.Equal(new[] { "1 Male", "2 Female" }, controller.GetGender().Select(g => g.ID + " " + g.Name));
            AssertHas(controller.GetSectors(), 5, "Information Technology");
            AssertHas(controller.GetCountries(), 4, "South Africa");
            AssertHas(controller.GetJobTypes(), 3, "Contract");
            AssertHas(controller.GetJobLevels(), 4, "Management");
            AssertHas(controller.GetCompanyTypes(), 2, "Public");
        }
    }
}
