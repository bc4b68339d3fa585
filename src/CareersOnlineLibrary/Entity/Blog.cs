/*
 * Holds one blog entry. GetTop10Blogs fills every property from a row, while CreateBlogEntry sends
 * only Name, Title and BlogComment, so BlogID and Time are filled only on reads.
 */
using System;

namespace CareersOnlineLibrary.Entity
{
    public class Blog
    {
        private int _blogid;

        public int BlogID
        {
            get { return _blogid; }
            set { _blogid = value; }
        }
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Stays at default(DateTime) unless set, and is not sent when creating an entry.
        /// </summary>
        private DateTime _time;

        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _blogcomment;

        public string BlogComment
        {
            get { return _blogcomment; }
            set { _blogcomment = value; }
        }
    }
}
