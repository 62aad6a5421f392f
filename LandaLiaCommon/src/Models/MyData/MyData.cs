namespace LandaLia.Common.Models.MyData
{
    public class MyData_Item
    {
        public string Rowguid { get; set; }
        public long EmployeeId { get; set; }
        public System.DateTime StartDate { get; set; }
        public string Address { get; set; }
        public string HomeNumber { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public long Country_Id { get; set; }
        public string Country_Name { get; set; }
        public string Private_Email { get; set; }
        public string LandLine_Number { get; set; }
        public string Mobile_Number { get; set; }
        public string Photo { get; set; }
        public string Marital_Status { get; set; }
        public int Marital_StatusId { get; set; }
        public int UserNameId { get; set; }
        public string UserName { get; set; }
        public string LastName { get; set; }
        public string Infix { get; set; }
        public string Partner_LastName { get; set; }
        public string Partner_Infix { get; set; }
        public int Gender { get; set; }
        /// <summary>
        /// Derived from Gender and never stored: true only when Gender equals GenderType.Female (34), so the default 0
        /// or any other code gives false. Newtonsoft.Json writes it out when serializing but
        /// ignores it on input, since it has no setter.
        /// </summary>
        public bool IsWoman { get { return Gender == (int)GenderType.Female; } }
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// Body sent to upload a new photo for the employee given by EmployeeId.
    /// </summary>
    public class ChangePhoto_PostData
    {
        public long EmployeeId { get; set; }
        public string EmployeePicture { get; set; }
    }
}
