/*
 * Request parameter types for the payslip API calls, each carrying the session id from the shared
 * base, plus the row types Payslips_Models builds from API results.
 */
namespace LandaLia.Common.Models.Payslips
{
    public class Payslips_Param
    {
        public string UserSessionId { get; set; }
    }
    public class EmployeePayslipsYear_Param : Payslips_Param
    {
        public long EmployeeId { get; set; }
    }
    public class PayslipsAttachment_Param : Payslips_Param
    {
        public long payslipRecordId { get; set; }
    }
    public class PayslipsPDF_Param : Payslips_Param
    {
        public string attachedFileRowGuid { get; set; }
    }


    /// <summary>
    /// One year record; Payslips_Models chooses a PaySlipId from these.
    /// </summary>
    public class Payslips_Item
    {
        public string Rowguid { get; set; }
        public int PaySlipId { get; set; }
        public int Year { get; set; }
    }
    /// <summary>
    /// One attachment row with its file row guid and sequence number.
    /// </summary>
    public class PayslipsPDF_Item
    {
        public string Rowguid { get; set; }
        public int FileSeqId { get; set; }
        public string Name { get; set; }
        public string ImageURL { get; set; }
    }

}
