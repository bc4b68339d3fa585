/*
 * Walks the controller end to end. It prints the six lookup lists, registers a job seeker and
 * signs in with that email and password. It then posts a blog entry and prints the newest blogs
 * and articles. The sign-in depends on the registration just above it, because it finds the member
 * by the email written there.
 */
using System;
using CareersOnlineLibrary.Controller;
using CareersOnlineLibrary.Entity;

namespace CareersOnlineExample
{
    public class Program
    {
        /// <summary>
        /// Writes the title, then one indented line per entry as ID then name; an empty list prints
        /// only the title.
        /// </summary>
        private static void Print(string title, NameIDEntityCollection list)
        {
            Console.WriteLine(title + ":");
            foreach (NameIDEntity entity in list)
            {
                Console.WriteLine("  " + entity.ID + " " + entity.Name);
            }
        }

        public static void Main()
        {
            CareersOnlineController controller = new CareersOnlineController();
            Print("Genders", controller.GetGender());
            Print("Sectors", controller.GetSectors());
            Print("Countries", controller.GetCountries());
            Print("Job types", controller.GetJobTypes());
            Print("Job levels", controller.GetJobLevels());
            Print("Company types", controller.GetCompanyTypes());

            // The "N" format writes the Guid as 32 hex digits without hyphens, so each run
            // registers a different email address.
            TRAProfile member = new TRAProfile { FirstName = "Thandi", LastName = "Moyo", Gender = "Female",
                Email = "thandi" + Guid.NewGuid().ToString("N") + "@example.com", Country = "Kenya", Password = "secret" };
            Console.WriteLine("Registered job seeker " + controller.CreateTRAProfile(member));
            Console.WriteLine("Signed in as " + controller.GetTRAProfile(member.Email, "secret").FirstName);

            controller.CreateBlogEntry(new Blog { Name = "Thandi", Title = "Hello", BlogComment = "My first post" });
            foreach (Blog blog in controller.GetTop10Blogs())
            {
                Console.WriteLine("Blog " + blog.BlogID + " " + blog.Time + " " + blog.Name + ": " + blog.Title);
            }
            foreach (Article article in controller.GetTop4Articles())
            {
                Console.WriteLine("Article " + article.ArticleID + " " + article.Date + ": " + article.Title);
            }
        }
    }
}
