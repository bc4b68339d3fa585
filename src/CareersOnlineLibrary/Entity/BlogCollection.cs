/*
 * A plain List of Blog, the type GetTop10Blogs returns.
 */
using System.Collections.Generic;

namespace CareersOnlineLibrary.Entity
{
    public class BlogCollection : List<Blog>
    {
    }
}
