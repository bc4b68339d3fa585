/*
 * Runs the Careers stored procedures and maps their results onto the entity classes. Each method
 * sets CommandText to a procedure name and, where needed, clears and adds parameters. It then
 * either reads rows with ExecuteReader or runs ExecuteNonQuery. Reads turn each row into a new
 * entity through GetFieldValue, with a fallback of null, 0 or a default DateTime. Inserts return
 * an ID read from an output parameter after the call. Command text and the parameter list live on
 * the instance, so each call's setup replaces the one before it; the controller creates a fresh
 * instance per call.
 */
using System;
using BRIMEBEX;
using System.Data;
using CareersOnlineLibrary.Entity;

namespace CareersOnlineLibrary.DAL
{
    public class CareersOnlineDAL : BRIMEBEX.DataAccessLogic.DataAccessLogicBase
    {
        private bool _disposed = false;
        /// <summary>
        /// Looks up the connection string under the key Careers every time an instance is built,
        /// and every command this instance runs uses it.
        /// </summary>
        public CareersOnlineDAL()
        {
            this.ConnectionString = ApplicationSettings.getConnectionString("Careers");
        }
        /// <summary>
        /// Each row becomes one NameIDEntity built from the Gender and GenderID columns. With no
        /// rows the result is an empty collection, never null.
        /// </summary>
        internal NameIDEntityCollection GetGenders()
        {
            NameIDEntityCollection collection = new NameIDEntityCollection();
            NameIDEntity entity = null;

            this.CommandText = "Careers.GetGender";

            // The using block disposes the reader before the collection is returned, so no open
            // reader leaves this method.
            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    entity = new NameIDEntity();
                    // Whatever GetFieldValue yields is stored, including its fallback of null or
                    // 0, and the row is added to the collection either way.
                    entity.Name = this.GetFieldValue<string>(reader["Gender"], null);
                    entity.ID = this.GetFieldValue<int>(reader["GenderID"], 0);
                    collection.Add(entity);
                }
            }


            return collection;
        }
        /// <summary>
        /// Same pattern as GetGenders, reading SectorName and SectorID.
        /// </summary>
        internal NameIDEntityCollection GetSectors()
        {
            NameIDEntityCollection collection = new NameIDEntityCollection();
            NameIDEntity entity = null;

            this.CommandText = "Careers.GetSectors";

            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    entity = new NameIDEntity();
                    entity.Name = this.GetFieldValue<string>(reader["SectorName"], null);
                    entity.ID = this.GetFieldValue<int>(reader["SectorID"], 0);
                    collection.Add(entity);
                }
            }


            return collection;
        }
        /// <summary>
        /// Same pattern, but the display name comes from the name_en column, paired with CountryID.
        /// </summary>
        internal NameIDEntityCollection GetCountries()
        {
            NameIDEntityCollection collection = new NameIDEntityCollection();
            NameIDEntity entity = null;

            this.CommandText = "Careers.GetCountries";

            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    entity = new NameIDEntity();
                    entity.Name = this.GetFieldValue<string>(reader["name_en"], null);
                    entity.ID = this.GetFieldValue<int>(reader["CountryID"], 0);
                    collection.Add(entity);
                }
            }


            return collection;
        }
        /// <summary>
        /// Same pattern, reading JobType and JobTypeID.
        /// </summary>
        internal NameIDEntityCollection GetJobTypes()
        {
            NameIDEntityCollection collection = new NameIDEntityCollection();
            NameIDEntity entity = null;

            this.CommandText = "Careers.GetJobTypes";

            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    entity = new NameIDEntity();
                    entity.Name = this.GetFieldValue<string>(reader["JobType"], null);
                    entity.ID = this.GetFieldValue<int>(reader["JobTypeID"], 0);
                    collection.Add(entity);
                }
            }


            return collection;
        }
        /// <summary>
        /// Same pattern, reading JobLevel and JobLevelID.
        /// </summary>
        internal NameIDEntityCollection GetJobLevels()
        {
            NameIDEntityCollection collection = new NameIDEntityCollection();
            NameIDEntity entity = null;

            this.CommandText = "Careers.GetJobLevels";

            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    entity = new NameIDEntity();
                    entity.Name = this.GetFieldValue<string>(reader["JobLevel"], null);
                    entity.ID = this.GetFieldValue<int>(reader["JobLevelID"], 0);
                    collection.Add(entity);
                }
            }


            return collection;
        }
        /// <summary>
        /// Same pattern, reading CompanyType and CompanyTypeID.
        /// </summary>
        internal NameIDEntityCollection GetCompanyTypes()
        {
            NameIDEntityCollection collection = new NameIDEntityCollection();
            NameIDEntity entity = null;

            this.CommandText = "Careers.GetCompanyTypes";

            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    entity = new NameIDEntity();
                    entity.Name = this.GetFieldValue<string>(reader["CompanyType"], null);
                    entity.ID = this.GetFieldValue<int>(reader["CompanyTypeID"], 0);
                    collection.Add(entity);
                }
            }


            return collection;
        }
        /// <summary>
        /// Looks up a profile by username and password. The profile starts as null and is assigned
        /// only inside the loop, so no matching row gives null. If two rows came back, the second
        /// would overwrite the first and be returned. Only ProfileID, names, contact number and
        /// email are read.
        /// </summary>
        internal TRAProfile GetTRAProfile(string userName, string password)
        {
            TRAProfile profile = null;

            this.CommandText = "Careers.GetTRAProfile";
            // Clearing before adding keeps parameters from an earlier call on this same instance
            // out of this command.
            this.ClearAllParameters();
            this.AddInParameter("@UserName", SqlDbType.VarChar, userName);
            this.AddInParameter("@PassWord", SqlDbType.VarChar, password);
            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    profile = new TRAProfile();
                    profile.ProfileID = this.GetFieldValue<int>(reader["ProfileID"], 0);
                    profile.FirstName = this.GetFieldValue<string>(reader["FirstName"], null);
                    profile.LastName = this.GetFieldValue<string>(reader["LastName"], null);
                    profile.ContactNumber = this.GetFieldValue<string>(reader["ContactNumber"], null);
                    profile.Email = this.GetFieldValue<string>(reader["EmailAddress"], null);
                }
            }
            return profile;
        }

        /// <summary>
        /// Same null and last-row-wins behaviour as GetTRAProfile. This method also reads PassWord,
        /// Country and Gender, so it returns the fuller profile.
        /// </summary>
        internal TRAProfile GetTRAProfileByProfileID(int ProfileID)
        {
            TRAProfile profile = null;

            this.CommandText = "Careers.GetTRAProfileByProfileID";
            this.ClearAllParameters();
            this.AddInParameter("@ProfileID", SqlDbType.Int, ProfileID);
            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    profile = new TRAProfile();
                    profile.ProfileID = this.GetFieldValue<int>(reader["ProfileID"], 0);
                    profile.Password = this.GetFieldValue<string>(reader["PassWord"], null);
                    profile.FirstName = this.GetFieldValue<string>(reader["FirstName"], null);
                    profile.LastName = this.GetFieldValue<string>(reader["LastName"], null);
                    profile.ContactNumber = this.GetFieldValue<string>(reader["ContactNumber"], null);
                    profile.Email = this.GetFieldValue<string>(reader["EmailAddress"], null);
                    profile.Country = this.GetFieldValue<string>(reader["Country"], null);
                    profile.Gender = this.GetFieldValue<string>(reader["Gender"], null);
                }
            }
            return profile;
        }
        /// <summary>
        /// Inserts a job seeker profile from member. member.ProfileID is not sent, and the new ID
        /// comes back as the return value rather than being written into member.
        /// </summary>
        internal int CreateTRAProfile(TRAProfile member)
        {
            this.CommandText = "Careers.CreateTRAProfile";
            this.ClearAllParameters();
            this.AddInParameter("@FirstName", SqlDbType.VarChar, member.FirstName);
            this.AddInParameter("@LastName", SqlDbType.VarChar, member.LastName);
            this.AddInParameter("@Gender", SqlDbType.VarChar, member.Gender);
            this.AddInParameter("@EmailAddress", SqlDbType.VarChar, member.Email);
            this.AddInParameter("@ContactNumber", SqlDbType.VarChar, member.ContactNumber);
            this.AddInParameter("@Country", SqlDbType.VarChar, member.Country);
            this.AddInParameter("@PassWord", SqlDbType.VarChar, member.Password);
            // Declared before ExecuteNonQuery so that the procedure has a slot to fill with the
            // new profile ID.
            this.AddOutParameter("@TRAProfileID", SqlDbType.Int);
            this.ExecuteNonQuery();

            // Read after ExecuteNonQuery, once the procedure has filled it.
            return this.GetOutputParamValue<int>("@TRAProfileID");
        }
        /// <summary>
        /// Links a resume path to profileID and returns ExecuteNonQuery's result directly. No
        /// output parameter is declared, so no new ID comes back.
        /// </summary>
        internal int CreateResumeDocument( string path , int profileID )
        {
            this.CommandText = "Careers.CreateResumeDocument";
            this.ClearAllParameters();
            this.AddInParameter("@ResumePath", SqlDbType.VarChar, path);
            this.AddInParameter("@ProfileID", SqlDbType.Int, profileID);
            return this.ExecuteNonQuery();
        }

        internal int UpdateJobSeekerProfile(TRAProfile member)
        {
            this.CommandText = "Careers.UpdateTRAProfile";
            this.ClearAllParameters();
            this.AddInParameter("@FirstName", SqlDbType.VarChar, member.FirstName);
            this.AddInParameter("@LastName", SqlDbType.VarChar, member.LastName);
            this.AddInParameter("@Gender", SqlDbType.VarChar, member.Gender);
            this.AddInParameter("@EmailAddress", SqlDbType.VarChar, member.Email);
            this.AddInParameter("@ContactNumber", SqlDbType.VarChar, member.ContactNumber);
            this.AddInParameter("@Country", SqlDbType.VarChar, member.Country);
            this.AddInParameter("@PassWord", SqlDbType.VarChar, member.Password);
            this.AddInParameter("@TRAProfileID", SqlDbType.Int, member.ProfileID);
            return this.ExecuteNonQuery();
        }
        internal int CreateEmployerProfile(EmployerProfile employer)
        {
            this.CommandText = "Careers.CreateJobSeekerProfile";
            this.ClearAllParameters();
            this.AddInParameter("@CompanyName", SqlDbType.VarChar, employer.CompanyName);
            this.AddInParameter("@CompanyType", SqlDbType.VarChar, employer.CompanyTypeName);
            this.AddInParameter("@Location", SqlDbType.VarChar, employer.Location);
            this.AddInParameter("@FirstName", SqlDbType.VarChar, employer.FirstName);
            this.AddInParameter("@LastName", SqlDbType.VarChar, employer.LastName);
            this.AddInParameter("@EmailAddress", SqlDbType.VarChar, employer.Email);
            this.AddInParameter("@ContactNumber", SqlDbType.VarChar, employer.ContactNumber);
            this.AddInParameter("@PassWord", SqlDbType.VarChar, employer.Password);
            this.AddOutParameter("@EmployerProfileID", SqlDbType.Int);
            this.ExecuteNonQuery();

            return this.GetOutputParamValue<int>("@EmployerProfileID");

        }

        internal int UpdatePassWord(TRAProfile member)
        {
            this.CommandText = "Careers.UpdatePassword";
            this.ClearAllParameters();
            this.AddInParameter("@NewPassWord", SqlDbType.VarChar, member.NewPassword);
            this.AddInParameter("@PassWord", SqlDbType.VarChar, member.Password);
            this.AddInParameter("@TRAProfileID", SqlDbType.Int, member.ProfileID);
            this.AddOutParameter("@Successful", SqlDbType.Int);
            this.ExecuteNonQuery();

            return this.GetOutputParamValue<int>("@Successful");
        }
        /// <summary>
        /// Takes the same parameters as CreateResumeDocument but runs the update procedure, and
        /// returns ExecuteNonQuery's result.
        /// </summary>
        internal int UpdateResumeDocument(string path, int profileID)
        {
            this.CommandText = "Careers.UpdateResumeDocument";
            this.ClearAllParameters();
            this.AddInParameter("@ResumePath", SqlDbType.VarChar, path);
            this.AddInParameter("@ProfileID", SqlDbType.Int, profileID);
            return this.ExecuteNonQuery();
        }
        /// <summary>
        /// The procedure decides how many blogs come back, and this loop keeps every row it
        /// returns. Time gets default(DateTime) as its fallback, BlogID gets 0 and the strings get
        /// null.
        /// </summary>
        internal BlogCollection GetTop10Blogs()
        {
            BlogCollection collection = new BlogCollection();
            Blog blog = null;

            this.CommandText = "Careers.GetTop10Blogs";

            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    blog = new Blog();
                    blog.BlogID = this.GetFieldValue<int>(reader["BlogID"], 0);
                    blog.Name = this.GetFieldValue<string>(reader["Name"], null);
                    blog.Time = this.GetFieldValue<DateTime>(reader["Time"], new DateTime());
                    blog.Title = this.GetFieldValue<string>(reader["Title"], null);
                    blog.BlogComment = this.GetFieldValue<string>(reader["BlogComment"], null);
                    collection.Add(blog);
                }
            }


            return collection;
        }

        internal int CreateBlogEntry(Blog blog)
        {
            
            this.CommandText = "Careers.CreateBlogEntry";
            this.ClearAllParameters();
            this.AddInParameter("@Name", SqlDbType.VarChar, blog.Name);
            this.AddInParameter("@Title", SqlDbType.VarChar, blog.Title);
            this.AddInParameter("@BlogComment", SqlDbType.VarChar, blog.BlogComment);
            this.AddOutParameter("@BlogID", SqlDbType.Int);
            this.ExecuteNonQuery();

            return this.GetOutputParamValue<int>("@BlogID");
        }
        /// <summary>
        /// Runs Careers.GetArticles with no parameters and keeps every row it returns, so any limit
        /// to four lies in the procedure, not here.
        /// </summary>
        internal ArticleCollection GetTop4Articles()
        {
            ArticleCollection collection = new ArticleCollection();
            Article article = null;

            this.CommandText = "Careers.GetArticles";
            
            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    article = new Article();
                    article.ArticleID = this.GetFieldValue<int>(reader["ArticleID"], 0);
                    article.Title = this.GetFieldValue<string>(reader["Title"], null);
                    article.ShortDescription = this.GetFieldValue<string>(reader["ShortDescription"], null);
                    article.FullDescription = this.GetFieldValue<string>(reader["FullDescription"], null);
                    article.PostedBy = this.GetFieldValue<string>(reader["PostedBy"], null);
                    article.Date = this.GetFieldValue<DateTime>(reader["Date"], new DateTime());
                    collection.Add(article);
                }
            }


            return collection;
        }

        /// <summary>
        /// Unlike the profile lookups, this creates the Article before the loop. An ID with no row
        /// therefore yields an Article with ArticleID 0, null strings and a default Date instead of
        /// null. With several rows, the last row's values remain.
        /// </summary>
        internal Article GetArticleDetails(int ArticleID)
        {
            Article article = new Article();

            this.CommandText = "Careers.GetArticleDetails";
            this.ClearAllParameters();
            this.AddInParameter("@ArticleID", SqlDbType.Int, ArticleID);
            using (IDataReader reader = this.ExecuteReader())
            {
                while (reader.Read())
                {
                    article.ArticleID = this.GetFieldValue<int>(reader["ArticleID"], 0);
                    article.Title = this.GetFieldValue<string>(reader["Title"], null);
                    article.ShortDescription = this.GetFieldValue<string>(reader["ShortDescription"], null);
                    article.FullDescription = this.GetFieldValue<string>(reader["FullDescription"], null);
                    article.PostedBy = this.GetFieldValue<string>(reader["PostedBy"], null);
                    article.Date = this.GetFieldValue<DateTime>(reader["Date"], new DateTime());
                }
            }


            return article;
        }
    }
}
