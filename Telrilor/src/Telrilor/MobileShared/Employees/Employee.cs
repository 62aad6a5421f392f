/*
 * An employee record with string ids and names and a Guid RowGuid, plus a plain list type.
 * WerknemerId is a string here, unlike the long werknemerid in EmployeeDirectoryItem.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileShared.Employees
{
    public class Employee
    {
        public string WerknemerId { get; set; }
        public Guid RowGuid { get; set; }
        public string Achternaam { get; set; }
        public string Voorletters { get; set; }
        public string Roepnaam { get; set; }
        public string Postnaam { get; set; }
        public string Naam { get; set; }
        public string MobielNummer { get; set; }
        public string PersoneelsNummer { get; set; }
    }

    public class Employees : List<Employee>
    {

    }
}
