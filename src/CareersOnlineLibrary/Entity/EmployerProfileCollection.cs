/*
 * A plain List of EmployerProfile with no members of its own.
 */
using System.Collections.Generic;

namespace CareersOnlineLibrary.Entity
{
    public class EmployerProfileCollection : List<EmployerProfile>
    {
    }
}
