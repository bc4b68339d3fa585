/*
 * Holds one article as read by CareersOnlineDAL: GetTop4Articles fills a new instance per row, and
 * GetArticleDetails fills a single one. Every property is a plain get/set over its backing field
 * with no checks. Unset strings stay null, ArticleID stays 0 and Date stays default(DateTime).
 */
using System;

namespace CareersOnlineLibrary.Entity
{
    public class Article
    {
        private int _articleid;

        public int ArticleID
        {
            get { return _articleid; }
            set { _articleid = value; }
        }
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _shortdescription;

        public string ShortDescription
        {
            get { return _shortdescription; }
            set { _shortdescription = value; }
        }
        private string _fulldescription;

        public string FullDescription
        {
            get { return _fulldescription; }
            set { _fulldescription = value; }
        }
        private string _postedby;

        public string PostedBy
        {
            get { return _postedby; }
            set { _postedby = value; }
        }
        private DateTime _date;

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
    }
}
