/*
 * Gives a name to a list of ID-and-name entries and adds nothing to List<NameIDEntity>.
 */
using System.Collections.Generic;

namespace CareersOnlineLibrary.Entity
{
    public class NameIDEntityCollection : List<NameIDEntity>
    {
    }
}
