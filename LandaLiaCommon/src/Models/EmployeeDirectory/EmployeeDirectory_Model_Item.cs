/*
 * Request and display shapes for the employee directory list: EmployeeDirectory_Param carries the
 * session id, and each EmployeeDirectoryGroup_Item holds a GroupName with the
 * EmployeeDirectory_Item rows filed under it.
 */
using System.Collections.Generic;

namespace LandaLia.Common.Models.EmployeeDirectory
{
    public class EmployeeDirectory_Param
    {
        public string UserSessionId { get; set; }
    }

    public class EmployeeDirectoryGroup_Item
    {
        public string GroupName { get; set; }
        public List<EmployeeDirectory_Item> GroupItems { get; set; }
    }

    public class EmployeeDirectory_Item
    {
        public long EmployeeId { get; set; }
        public string Rowguid { get; set; }
        public string Lastname { get; set; }
        public string Initials { get; set; }
        public string Nickname { get; set; }
        public string FullName { get; set; }
        public string Name { get; set; }
        public string MobileNumber { get; set; }
        public string PersonalNumber { get; set; }
        public string ImageURL { get; set; }
    }
}
