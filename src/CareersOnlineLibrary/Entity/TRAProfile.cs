/*
 * Carries a job seeker's details between caller and controller. CreateTRAProfile takes it to
 * register a member, GetTRAProfile and GetTRAProfileByProfileID return it, and
 * UpdateJobSeekerProfile and UpdatePassWord read it back.
 */
namespace CareersOnlineLibrary.Entity
{
    public class TRAProfile
    {
        private int _profileid;

        /// <summary>
        /// Creation does not fill this in; callers copy in the ID that CreateTRAProfile returns,
        /// and the update calls use it to pick the row to change, giving 0 for an ID with no row.
        /// </summary>
        public int ProfileID
        {
            get { return _profileid; }
            set { _profileid = value; }
        }
        private string _firstname;

        public string FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }
        private string _lastname;

        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }
        private string _gender;

        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        private string _email;

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        private string _contactnumber;

        public string ContactNumber
        {
            get { return _contactnumber; }
            set { _contactnumber = value; }
        }
        private string _country;

        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }
        private string _password;

        /// <summary>
        /// The current password; per the tests, UpdatePassWord changes nothing unless this matches
        /// the stored one.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        private string _newpassword;

        /// <summary>
        /// Read by UpdatePassWord as the replacement, which takes effect only when Password is
        /// right.
        /// </summary>
        public string NewPassword
        {
            get { return _newpassword; }
            set { _newpassword = value; }
        }
    }
}
