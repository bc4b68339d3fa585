/*
 * Carries the details CreateEmployerProfile sends when registering an employer: company name, type
 * and location, plus the contact person's name, email, number and password. Properties are plain
 * get/set with no checks.
 */
namespace CareersOnlineLibrary.Entity
{
    public class EmployerProfile
    {
        /// <summary>
        /// Not sent by CreateEmployerProfile, which returns the new ID instead of storing it here.
        /// </summary>
        private int _employerid;

        public int EmployerID
        {
            get { return _employerid; }
            set { _employerid = value; }
        }
        private string _companyname;

        public string CompanyName
        {
            get { return _companyname; }
            set { _companyname = value; }
        }
        private string _companytype;

        public string CompanyTypeName
        {
            get { return _companytype; }
            set { _companytype = value; }
        }
        private string _companylocation;

        public string Location
        {
            get { return _companylocation; }
            set { _companylocation = value; }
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
        private string _password;

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
    }
}
