/*
 * Defines a directory entry and a named list type for it; EmployeeDirectoryItems adds no members
 * beyond List<EmployeeDirectoryItem>.
 */
using System.Collections.Generic;

namespace LandaLia.Shared.EmployeeDirectory
{
    public class EmployeeDirectoryItems : List<EmployeeDirectoryItem>
    {

    }

    public class EmployeeDirectoryItem
    {
        /// <summary>
        /// werknemerid is a long here but a string in Employee and in the absence classes, so
        /// matching across them needs conversion.
        /// </summary>
        public long werknemerid { get; set; }
        public string rowguid { get; set; }
        public string roepnaam { get; set; }
        public string achternaam { get; set; }
        public string tussenvoegsels { get; set; }
        public string postnaam { get; set; }
        public string naam { get; set; }
        public string foto { get; set; }
        public string zakelijk_email { get; set; }
        public string zakelijk_telefoonnummer { get; set; }
        public string functiedefinitiesid_functie { get; set; }
        public string afdelingenid_afdeling { get; set; }
        /// <summary>
        /// Both foto and photograph are strings, and this class does not relate one to the other.
        /// </summary>
        public string photograph { get; set; }
    }
}
