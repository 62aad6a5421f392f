/*
 * Pay slip entries by rowguid, int id and year, and attached PDF file entries, each with a plain
 * list type; PaySlipPDF has the same three members as ExpenseTicketItem.
 */
using System.Collections.Generic;

namespace Telrilor.MobileShared.PaySlip
{
    public class PaySlips : List<PaySlip>
    {

    }

    public class PaySlipsPDF : List<PaySlipPDF>
    {

    }

    public class PaySlip
    {
        public string rowguid { get; set; }
        public int loonstrokenid { get; set; }
        public int jaar { get; set; }
    }

    public class PaySlipPDF
    {
        public string attfile_rowguid { get; set; }
        public int attfile_attachedfileseq { get; set; }
        public string attfile_name { get; set; }
    }
}
