// Part of the back-end stand-in: Payslips/*.
// Data/payslips.json holds one payslip record per employee and year and the PDF files attached to
// each. A file's bytes are a small PDF written from its title and amounts; GetEmployeePayslip hands
// out the absolute URL of the plain file route Payslips/Pdf/{rowguid}, which serves it without a
// session or header (the app downloads it with WebClient).
using System.Globalization;
using System.Text;
using Telrilor.MobileShared.PaySlip;

namespace ApiServer.Routes
{
    public static class PayslipRoutes
    {
        public static void Map(Api api)
        {
            // Query: UserSessionId, EmployeeId. The employee's payslip records, one per year.
            api.Get("Payslips/GetEmployeePayslipRecords", c =>
            {
                var employeeId = c.RequiredLong("EmployeeId");
                c.MyEmployee(employeeId);
                var records = new PaySlips();
                records.AddRange(Data(c).Records.Where(r => r.EmployeeId == employeeId)
                    .Select(r => new PaySlip { rowguid = r.rowguid, loonstrokenid = r.loonstrokenid, jaar = r.jaar }));
                return records;
            });

            // Query: UserSessionId, payslipRecordId. The PDF files of one payslip record.
            api.Get("Payslips/GetEmployeePayslipAttachments", c =>
            {
                var record = FindRecord(c, c.RequiredLong("payslipRecordId"));
                var files = new PaySlipsPDF();
                files.AddRange(Data(c).Attachments.Where(a => a.PayslipRecordId == record.loonstrokenid).OrderBy(a => a.attfile_attachedfileseq)
                    .Select(a => new PaySlipPDF { attfile_rowguid = a.attfile_rowguid, attfile_attachedfileseq = a.attfile_attachedfileseq, attfile_name = a.attfile_name }));
                return files;
            });

            // Query: UserSessionId, attachedFileRowGuid. The absolute URL, on this server's own
            // base, of the file route below.
            api.Get("Payslips/GetEmployeePayslip", c =>
            {
                var file = FindFile(c, c.Required("attachedFileRowGuid"));
                FindRecord(c, file.PayslipRecordId);
                return c.Url($"Payslips/Pdf/{file.attfile_rowguid}");
            });

            // The PDF's bytes; no session: the row guid is the key.
            api.File("Payslips/Pdf/{rowguid}", c =>
            {
                return (Pdf(c.Store, FindFile(c, c.Http.Request.RouteValues["rowguid"]?.ToString() ?? "")), "application/pdf");
            });
        }

        static Attachment FindFile(Call c, string rowguid)
        {
            return Data(c).Attachments.FirstOrDefault(a => string.Equals(a.attfile_rowguid, rowguid, StringComparison.OrdinalIgnoreCase))
                ?? throw new ApiError(404, "This payslip file does not exist.");
        }

        /// <summary>A payslip record of an employee in the user's own list, else 404/403.</summary>
        static Record FindRecord(Call c, long payslipRecordId)
        {
            var record = Data(c).Records.FirstOrDefault(r => r.loonstrokenid == payslipRecordId)
                ?? throw new ApiError(404, $"Payslip record {payslipRecordId} does not exist.");
            c.MyEmployee(record.EmployeeId);
            return record;
        }

        static PayslipData Data(Call c)
        {
            return c.Store.Module<PayslipData>("payslips");
        }

        /// <summary>The bytes of a payslip file: a one-page PDF with its title, the employee and the amounts.</summary>
        public static byte[] Pdf(Store store, Attachment file)
        {
            var record = store.Module<PayslipData>("payslips").Records.First(r => r.loonstrokenid == file.PayslipRecordId);
            var employee = store.FindEmployee(record.EmployeeId);
            var lines = new[]
            {
                file.Title,
                $"{employee?.Naam} ({employee?.PersoneelsNummer})",
                $"Afdeling: {employee?.Afdeling}",
                $"Bruto: EUR {file.Gross}",
                $"Netto: EUR {file.Net}"
            };

            var text = new StringBuilder("BT /F1 12 Tf 72 770 Td 16 TL\n");
            foreach (var line in lines)
                text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
            text.Append("ET\n");

            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                $"<< /Length {Encoding.Latin1.GetByteCount(text.ToString())} >>\nstream\n{text}endstream"
            };

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = Encoding.Latin1.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }

        public class PayslipData
        {
            public List<Record> Records { get; set; } = new List<Record>();
            public List<Attachment> Attachments { get; set; } = new List<Attachment>();
        }

        /// <summary>A payslip record (the client's PaySlip) of one employee and year.</summary>
        public class Record
        {
            public int loonstrokenid { get; set; }
            public string rowguid { get; set; }
            public int jaar { get; set; }
            public long EmployeeId { get; set; }
        }

        /// <summary>A PDF attached to a payslip record (the client's PaySlipPDF) with what it shows.</summary>
        public class Attachment
        {
            public string attfile_rowguid { get; set; }
            public int attfile_attachedfileseq { get; set; }
            public string attfile_name { get; set; }
            public int PayslipRecordId { get; set; }
            public string Title { get; set; }
            public string Gross { get; set; }
            public string Net { get; set; }
        }
    }
}
