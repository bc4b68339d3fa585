/*
 * A plain List of Article, the type GetTop4Articles returns.
 */
using System.Collections.Generic;

namespace CareersOnlineLibrary.Entity
{
    public class ArticleCollection : List<Article>
    {
    }
}
