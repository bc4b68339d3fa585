/*
 * Tests employer registration, blog posting and article reading against the database named by the
 * ConnectionStrings__Careers environment variable. Each test calls the controller, then checks
 * rows directly with SQL over that connection or inserts rows the controller should read. xUnit
 * builds a new instance, and so a new controller, for each test.
 */
using System;
using System.Linq;
using CareersOnlineLibrary.Controller;
using CareersOnlineLibrary.Entity;
using MySqlConnector;
using Xunit;

namespace CareersOnlineLibrary.Tests
{
    public class EmployerBlogArticleTests
    {
        private readonly CareersOnlineController controller = new CareersOnlineController();

        /// <summary>
        /// Opens a new connection per call and returns the first column of the first row of the
        /// first result set, or null when there is none.
        /// </summary>
        private static object Sql(string sql)
        {
            using (MySqlConnection connection = new MySqlConnection(Environment.GetEnvironmentVariable("ConnectionStrings__Careers")))
            {
                connection.Open();
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }

        [Fact]
        public void An_employer_is_registered_with_its_company()
        {
            EmployerProfile employer = new EmployerProfile
            {
                CompanyName = "Acme", CompanyTypeName = "Private", Location = "Nairobi", FirstName = "Jo", LastName = "Otieno",
                Email = "jo@acme.example", ContactNumber = "0711000000", Password = "pw"
            };
            int id = controller.CreateEmployerProfile(employer);

            Assert.True(id > 0);
            // CONCAT_WS joins the stored columns with '|' so one comparison checks all eight
            // fields; it skips NULL columns, so a missing value shortens the string instead of
            // leaving an empty slot.
            Assert.Equal("Acme|Private|Nairobi|Jo|Otieno|jo@acme.example|0711000000|pw", Sql(
                "SELECT CONCAT_WS('|', CompanyName, CompanyType, Location, FirstName, LastName, EmailAddress, ContactNumber, PassWord)" +
                " FROM EmployerProfile WHERE EmployerProfileID = " + id));
        }

        [Fact]
        public void Blog_entries_are_posted_and_the_newest_ten_come_back_newest_first()
        {
            // Posts eleven entries titled "Title 1" to "Title 11", keeping the returned IDs in
            // posting order.
            int[] ids = Enumerable.Range(1, 11)
                .Select(i => controller.CreateBlogEntry(new Blog { Name = "Ann", Title = "Title " + i, BlogComment = "Comment " + i }))
                .ToArray();

            BlogCollection top = controller.GetTop10Blogs();
            // Dropping the oldest ID and reversing gives the expected order; with IDs 101 to 111
            // that is 111 down to 102.
            Assert.Equal(ids.Skip(1).Reverse(), top.Select(b => b.BlogID));
            Assert.Equal(new[] { "Ann", "Title 11", "Comment 11" }, new[] { top[0].Name, top[0].Title, top[0].BlogComment });
            // Checks that the post time was set near now rather than left at a default.
            Assert.InRange(top[0].Time, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
        }

        [Fact]
        public void The_newest_four_articles_come_back_and_one_article_by_id()
        {
            // Dates in 2100 put these five rows ahead of other articles. LAST_INSERT_ID after a
            // multi-row insert gives the first row's ID, so A is first and D is first + 3.
            int first = Convert.ToInt32(Sql(
                "INSERT INTO Article (Title, ShortDescription, FullDescription, PostedBy, Date) VALUES" +
                " ('A', 'a', 'all of a', 'Ed', '2100-01-03'), ('B', 'b', 'all of b', 'Ed', '2100-01-05')," +
                " ('C', 'c', 'all of c', 'Ed', '2100-01-01'), ('D', 'd', 'all of d', 'Ed', '2100-01-04')," +
                " ('E', 'e', 'all of e', 'Ed', '2100-01-02'); SELECT LAST_INSERT_ID()"));

            // Newest date first: B (5th), D (4th), A (3rd), E (2nd); C (1st) ranks fifth and is
            // left out.
            Assert.Equal(new[] { "B", "D", "A", "E" }, controller.GetTop4Articles().Select(a => a.Title));

            Article article = controller.GetArticleDetails(first + 3);
            Assert.Equal(new object[] { first + 3, "D", "d", "all of d", "Ed", new DateTime(2100, 1, 4) },
                new object[] { article.ArticleID, article.Title, article.ShortDescription, article.FullDescription, article.PostedBy, article.Date });
            // An ID with no row still gives an Article object, with ArticleID 0, not null.
            Assert.Equal(0, controller.GetArticleDetails(int.MaxValue).ArticleID);
        }
    }
}
