/*
 * Loads an employee's payslip data from a web API into a view model. The default constructor first
 * resolves the employee id through Get_MyEmployees, then Get_PaySlipsYearItem fetches the year
 * records, picks one payslip and fetches its attachment list into Listing. The other constructors
 * take the ids as text and skip steps. Helpers return either an error string or a list typed as
 * object; callers tell them apart by runtime type and copy a string into ErrorMessage.
 */
using Telrilor.MobileShared.PaySlip;
using LandaLia.Common.Models.Employee;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Models.Payslips
{
    public class Payslips_Models : BaseModel
    {
        public List<PayslipsPDF_Item> Listing { get; set; }
        /// <summary>
        /// A plain field backs EmployeeId because a property cannot be passed as an out argument,
        /// which the constructor does with Get_Data.
        /// </summary>
        long fEmployeeId;
        public long EmployeeId
        {
            get { return fEmployeeId; }
            set { fEmployeeId = value; }
        }
        public long PayslipId { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public Payslips_Models(bool MustLoadData = true)
        {
            object result = null;
            // With MustLoadData false nothing is fetched and Listing stays null.
            if (MustLoadData)
            {
                result = Get_Data(out fEmployeeId);


                // A string result is an error message; loading stops before any payslip call.
                if (result.GetType() == typeof(string))
                {
                    ErrorMessage = result.ToString();
                    return;
                }
                Get_PaySlipsYearItem();
            }
        }
        /// <summary>
        /// Convert.ToInt64 throws on non-numeric text and gives 0 for null.
        /// </summary>
        public Payslips_Models(string employeeid)
        {
            EmployeeId = Convert.ToInt64(employeeid);
            Get_PaySlipsYearItem();
        }
        public Payslips_Models(string employeeid, string payslipId)
        {
            EmployeeId = Convert.ToInt64(employeeid);
            PayslipId = Convert.ToInt64(payslipId);
            // A zero id skips the API call and leaves Listing null.
            if (PayslipId != 0)
            {
                var result = Get_PaySlipsAttachments(PayslipId);
                if (result.GetType() == typeof(string))
                    ErrorMessage = result.ToString();
                else
                    Listing = (List<PayslipsPDF_Item>)result;
            }
            else
            {
                Listing = null;
            }
        }
        void Get_PaySlipsYearItem()
        {
            // Result is an error string, a list ordered newest year first, or null when the API
            // returned no data.
            object result = Get_DisplayYears();

            if (result != null && result.GetType() == typeof(string))
            {
                ErrorMessage = result.ToString();
                Listing = null;
                return;
            }

            List<Payslips_Item> yearList = (List<Payslips_Item>)result;

            if (yearList != null && yearList.Count > 0)
            {
                // A current-year record wins; otherwise, because the list is sorted descending,
                // the first element is the newest year.
                if (yearList.Any(p => p.Year == DateTime.Now.Year))
                {
                    PayslipId = yearList.FirstOrDefault(p => p.Year == DateTime.Now.Year).PaySlipId;
                }
                else
                {
                    PayslipId = yearList.FirstOrDefault().PaySlipId;
                }
                // PayslipId keeps the chosen id even if this attachment call fails.
                result = Get_PaySlipsAttachments(PayslipId);

                if (result.GetType() == typeof(string))
                {
                    ErrorMessage = result.ToString();
                    Listing = null;
                    return;
                }

                Listing = (List<PayslipsPDF_Item>)result;
            }
            else
            {
                Listing = null;
            }
        }
        public object Get_Data(out long EmployeeId)
        {
            // A separate BaseModel instance does the lookup, so only the out id comes back to this
            // object.
            LandaLia.Common.Models.BaseModel baseModel = new LandaLia.Common.Models.BaseModel();
            return baseModel.Get_MyEmployees(out EmployeeId);
        }

public object Get_DisplayYears()
        {
            EmployeePayslipsYear_Param yearParam = new EmployeePayslipsYear_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = EmployeeId
            };

            // Pairs UserSessionId with EmployeeId so the year records are those of the employee
            // resolved earlier.
            var result = apiCaller.Get<PaySlips>(MakeProperApiCallUrl("Payslips/GetEmployeePayslipRecords"), yearParam);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }
            if (result.Item1.T != null)
            {
                PaySlips payslips = (PaySlips)result.Item1.T;
                var yearList = new List<Payslips_Item>();

                foreach (var item in payslips)
                {
                    Payslips_Item yearItem = new Payslips_Item();
                    yearItem.Rowguid = item.rowguid;
                    yearItem.Year = item.jaar;
                    yearItem.PaySlipId = item.loonstrokenid;

                    yearList.Add(yearItem);
                }

                // Get_PaySlipsYearItem relies on this descending order for its fallback choice.
                return yearList.OrderByDescending(p=>p.Year).ToList();

            }
            return null;
        }

        public object Get_PaySlipsAttachments(long payslipRecordId)
        {


            PayslipsAttachment_Param attachmentParam = new PayslipsAttachment_Param()
            {
                UserSessionId = UserSessionId,
                payslipRecordId = payslipRecordId
            };

            // Returns an error string or a list, which is empty rather than null when the API
            // sends no data.
            var result = apiCaller.Get<PaySlipsPDF>(MakeProperApiCallUrl("Payslips/GetEmployeePayslipAttachments"), attachmentParam);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }
            // No data gives an empty list.
            PaySlipsPDF payslippdf = (PaySlipsPDF)result.Item1.T ?? new PaySlipsPDF();

            var attlist = new List<PayslipsPDF_Item>();
            foreach (var item in payslippdf)
            {
                PayslipsPDF_Item payslipPDFItem = new PayslipsPDF_Item();
                payslipPDFItem.Rowguid = item.attfile_rowguid;
                payslipPDFItem.FileSeqId = item.attfile_attachedfileseq;
                payslipPDFItem.Name = item.attfile_name;
                // Every row gets the same arrow image, built from the shared image root.
                payslipPDFItem.ImageURL = BaseModel.ImageFileRootUrl+"right-arrow.png";

                attlist.Add(payslipPDFItem);
            }
            return attlist;

        }

        public string Get_PdfUrl(string fileRowGuid)
        {
            PayslipsPDF_Param  pdfParam= new PayslipsPDF_Param()
            {
                UserSessionId = UserSessionId,
                attachedFileRowGuid = fileRowGuid
            };

            // Fetches the payslip file for one attachment, selected by its row guid.
            var result = apiCaller.Get <string>(MakeProperApiCallUrl("Payslips/GetEmployeePayslip"), pdfParam);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                // An API error message is returned in place of the result, with the same string
                // type.
                return result.Item1.ErrorMessage;
            }

            return result.Item1.T.ToString();
        }

    }
}
