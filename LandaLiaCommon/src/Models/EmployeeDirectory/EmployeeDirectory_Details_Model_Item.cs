/*
 * Request and display shapes for one employee's directory details: the param adds the numeric
 * EmployeeId to the inherited session id, and the item holds the mapped fields, with Photo as
 * base64 text and ImageUrl as a placeholder image address.
 */
namespace LandaLia.Common.Models.EmployeeDirectory
{
    public class EmployeeDirectory_Details_Param : EmployeeDirectory_Param
    {
        public long EmployeeId { get; set; }
    }

    public class EmployeeDirectory_Details_Item
    {
        public long EmployeeId { get; set; }
        public string Rowguid { get; set; }
        public string Nickname { get; set; }
        public string Lastname { get; set; }
        public string InBetween { get; set; }
        public string FullName { get; set; }
        public string Name { get; set; }
        public string Photo { get; set; }
        public string Business_Email { get; set; }
        public string Business_Telephone { get; set; }
        public string Function { get; set; }
        public string Department { get; set; }
        public string Photographie { get; set; }
        public string ImageUrl { get; set; }
    }
}
