/*
 * Holds one lookup entry as an integer ID and a display name, the element type of every lookup
 * list the controller returns.
 */
namespace CareersOnlineLibrary.Entity
{
    public class NameIDEntity
    {
        private int _id;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
