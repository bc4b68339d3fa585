/*
 * Forwards each request to a new CareersOnlineDAL and hands back its result unchanged, so callers
 * never work with the data layer directly. Every method has the same shape: create a DAL in a
 * using block, call the matching internal method, and return from inside the block. The value is
 * therefore fully built before the DAL is disposed. No state is kept between calls, and each call
 * gets its own DAL instance and its own connection string lookup.
 */
using CareersOnlineLibrary.DAL;
using CareersOnlineLibrary.Entity;

namespace CareersOnlineLibrary.Controller
{
    public class CareersOnlineController : BRIMEBEX.BusinessProcessController.BusinessProcessControllerBase
    {
        /// <summary>
        /// Returns the gender lookup list, which is an empty collection rather than null when the
        /// procedure yields no rows.
        /// </summary>
        public NameIDEntityCollection GetGender()
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetGenders();
            }
        }
        public NameIDEntityCollection GetSectors()
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetSectors();
            }
        }
        public NameIDEntityCollection GetCountries()
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetCountries();
            }
        }
        public NameIDEntityCollection GetJobTypes()
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetJobTypes();
            }
        }
        public NameIDEntityCollection GetJobLevels()
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetJobLevels();
            }
        }
        public NameIDEntityCollection GetCompanyTypes()
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetCompanyTypes();
            }
        }

        /// <summary>
        /// Yields null when no row matches the given username and password. Only ID, names, contact
        /// number and email are filled, so Password, Country and Gender stay unset.
        /// </summary>
        public TRAProfile GetTRAProfile(string username, string password)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetTRAProfile(username, password);
            }
        }

        /// <summary>
        /// Fills more fields than GetTRAProfile, including Password, Country and Gender, and yields
        /// null when the ID has no row.
        /// </summary>
        public TRAProfile GetTRAProfileByProfileID(int ProfileID)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetTRAProfileByProfileID(ProfileID);
            }
        }
        /// <summary>
        /// Returns the new profile ID produced by the procedure, not a row count.
        /// </summary>
        public int CreateTRAProfile(TRAProfile member)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.CreateTRAProfile(member);
            }
        }
        public int CreateResumeDocument(string path, int profileID)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.CreateResumeDocument(path, profileID);
            }
        }
        /// <summary>
        /// Sends every field of member, null ones included, and keys the update on
        /// member.ProfileID. Returns the DAL's ExecuteNonQuery result.
        /// </summary>
        public int UpdateJobSeekerProfile(TRAProfile member)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.UpdateJobSeekerProfile(member);
            }
        }
        public int CreateEmployerProfile(EmployerProfile employer)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.CreateEmployerProfile(employer);
            }
        }
        /// <summary>
        /// Needs member.Password, member.NewPassword and member.ProfileID set. The int result is
        /// the procedure's success flag.
        /// </summary>
        public int UpdatePassWord(TRAProfile member)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.UpdatePassWord(member);
            }
        }
        public int UpdateResumeDocument(string path, int profileID)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.UpdateResumeDocument(path, profileID);
            }
        }
        public BlogCollection GetTop10Blogs()
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetTop10Blogs();
            }
        }
        public int CreateBlogEntry(Blog blog)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.CreateBlogEntry(blog);
            }
        }
        public ArticleCollection GetTop4Articles()
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetTop4Articles();
            }
        }
        /// <summary>
        /// Never returns null: an unknown ID gives an Article with default values, including
        /// ArticleID 0.
        /// </summary>
        public Article GetArticleDetails(int ArticleID)
        {
            using (CareersOnlineDAL dal = new CareersOnlineDAL())
            {
                return dal.GetArticleDetails(ArticleID);
            }
        }
    }
}
