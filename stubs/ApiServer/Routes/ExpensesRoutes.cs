// Part of the back-end stand-in: Expenses/*, the
// delete of claim lines (UserData/DeleteData, table declaratieregels), the rights on a claim
// (Request/GetRequestSecurityPemissions, table declaraties) and the file route that serves a
// receipt's bytes. Data: Data/expenses.json (types, statuses, claims, lines, receipts).
using System.Globalization;
using LandaLia.Shared.Expense;
using LandaLia.Shared.Expenses;

namespace ApiServer.Routes
{
    public static class ExpensesRoutes
    {
        /// <summary>Claim statuses (Data/expenses.json).</summary>
        const int Submitted = 25, Approved = 26;

        #region Data

        public class ExpensesData
        {
            public List<ExpenseType> Types { get; set; } = new List<ExpenseType>();
            public List<ClaimStatus> Statuses { get; set; } = new List<ClaimStatus>();
            public List<Claim> Claims { get; set; } = new List<Claim>();
            public List<Line> Lines { get; set; } = new List<Line>();
            public List<Receipt> Receipts { get; set; } = new List<Receipt>();
        }

        /// <summary>A kind of expense, claimable on the dates ValidFrom..ValidTo (open end: null).</summary>
        public class ExpenseType
        {
            public int Id { get; set; }
            public string Name { get; set; }
            /// <summary>The value is a quantity (km, days) paid at Rate each, not an amount of money.</summary>
            public bool IsQuantity { get; set; }
            public double? Rate { get; set; }
            /// <summary>The VAT rule: the VAT share of the amount, in percent (0 = no VAT).</summary>
            public double VatPercentage { get; set; }
            public DateTime ValidFrom { get; set; }
            public DateTime? ValidTo { get; set; }

            public bool ValidOn(DateTime date)
            {
                return date.Date >= ValidFrom.Date && (ValidTo == null || date.Date <= ValidTo.Value.Date);
            }
        }

        /// <summary>A claim status; Action is the button text that moves a claim into it.</summary>
        public class ClaimStatus
        {
            public int Seq { get; set; }
            public string Value { get; set; }
            public string Action { get; set; }
            /// <summary>The employee's current claim: lines, receipts, reference and notes may change.</summary>
            public bool IsOpen { get; set; }
            public List<Transition> Next { get; set; } = new List<Transition>();
        }

        /// <summary>A status a claim may move to; ByManager: only by a user who has the employee in
        /// their list and is not that employee.</summary>
        public class Transition
        {
            public int To { get; set; }
            public bool ByManager { get; set; }
        }

        public class Claim
        {
            public int Id { get; set; }
            public long EmployeeId { get; set; }
            public string Reference { get; set; }
            public string Notes { get; set; }
            public int Status { get; set; }
        }

        public class Line
        {
            public int Id { get; set; }
            public int ClaimId { get; set; }
            public DateTime Date { get; set; }
            public int TypeId { get; set; }
            /// <summary>As entered: money, or a quantity for a quantity type.</summary>
            public double Value { get; set; }
            /// <summary>The money the line is worth (counted in the claim's total).</summary>
            public double MoneyValue { get; set; }
            public double Vat { get; set; }
            public string Notes { get; set; }
        }

        public class Receipt
        {
            public string RowGuid { get; set; }
            public int Seq { get; set; }
            public int ClaimId { get; set; }
            public string Name { get; set; }
            /// <summary>The file's bytes (Base64 in the JSON).</summary>
            public byte[] Content { get; set; }
        }

        /// <summary>The body of Expenses/InsertExpenseLine (the client's ExpenseLines_Item).</summary>
        public class LineBody
        {
            public string Date { get; set; }
            public int ExpenseDefinitionId { get; set; }
            public string Value { get; set; }
            public string VATamount { get; set; }
            public string Notes { get; set; }
        }

        /// <summary>The body of Expenses/UpdateExpense (the client's ExpensePostData).</summary>
        public class ClaimBody
        {
            public int Status { get; set; }
            public string Reference { get; set; }
            public string Notes { get; set; }
        }

        /// <summary>The body of Expenses/AttachExpenseDocument (the client's ExpenseTicketPostData).</summary>
        public class ReceiptBody
        {
            public string FileName { get; set; }
            public string Content { get; set; }
        }

        static ExpensesData Data(Call c)
        {
            return c.Store.Module<ExpensesData>("expenses");
        }

        #endregion

        public static void Map(Api api)
        {
            // Query: UserSessionId, EmployeeId. The employee's open claim, or [] when there is none.
            api.Get("Expenses/GetEmployeeExpense", c =>
            {
                var employeeId = c.MyEmployee(c.RequiredLong("EmployeeId")).Id;
                var data = Data(c);
                return data.Claims.Where(x => x.EmployeeId == employeeId && StatusOf(data, x.Status).IsOpen)
                    .Select(x => ItemOf(data, x)).ToList();
            });

            // Query: UserSessionId, EmployeeId, ExpenseId. -1: the handled (not open) claims, newest
            // first; otherwise that one claim of the employee, whatever its status.
            api.Get("Expenses/GetEmployeeExpenseHistory", c =>
            {
                var employeeId = c.MyEmployee(c.RequiredLong("EmployeeId")).Id;
                var expenseId = c.RequiredLong("ExpenseId");
                var data = Data(c);
                if (expenseId == -1)
                {
                    return data.Claims.Where(x => x.EmployeeId == employeeId && !StatusOf(data, x.Status).IsOpen)
                        .OrderByDescending(x => x.Id).Select(x => ItemOf(data, x)).ToList();
                }
                var claim = data.Claims.FirstOrDefault(x => x.Id == expenseId && x.EmployeeId == employeeId)
                    ?? throw new ApiError(404, $"Expense claim {expenseId} of employee {employeeId} does not exist.");
                return new List<ExpenseItem> { ItemOf(data, claim) };
            });

            // Query: UserSessionId, ExpenseId. The claim's lines by date.
            api.Get("Expenses/GetExpenseLines", c =>
            {
                var data = Data(c);
                var claim = MyClaim(c, c.RequiredLong("ExpenseId"));
                return data.Lines.Where(l => l.ClaimId == claim.Id).OrderBy(l => l.Date).ThenBy(l => l.Id)
                    .Select(l => LineItemOf(data, l)).ToList();
            });

            // Raw query: usersessionId, employeeId, currentStatus. The current status and the
            // statuses this user may move the employee's claim to.
            api.Get("Expenses/GetExpenseStatusValues", c =>
            {
                var employeeId = c.MyEmployee(c.RequiredLong("employeeId")).Id;
                var data = Data(c);
                var current = StatusOf(data, (int)c.RequiredLong("currentStatus"));
                return new[] { current }.Concat(Transitions(c, data, employeeId, current))
                    .Select(s => new ExpenseStatus { PicklistValueSeq = s.Seq.ToString(CultureInfo.InvariantCulture), PicklistValue = s.Value, DisplayValue = s.Action })
                    .ToList();
            });

            // Raw query: usersessionId, expenseLineDate (yyyy-MM-dd). The types valid on that date.
            api.Get("Expenses/GetExpenseTypes", c =>
            {
                var date = ParseDate(c.Required("expenseLineDate"));
                return Data(c).Types.Where(t => t.ValidOn(date))
                    .Select(t => new ExpenseTypeItem { declaratiedefinitieid = t.Id, soort = t.Name, isaantal = t.IsQuantity })
                    .ToList();
            });

            // POST; query UserSessionId, EmployeeId, ExpenseId (-1 or 0: the employee's open claim,
            // made when there is none); body ExpenseLines_Item.
            api.Post("Expenses/InsertExpenseLine", c =>
            {
                var data = Data(c);
                var body = c.Body<LineBody>();
                var expenseId = c.RequiredLong("ExpenseId");
                var employeeId = c.RequiredLong("EmployeeId");

                Claim claim;
                if (expenseId > 0)
                {
                    claim = MyClaim(c, expenseId);
                    if (employeeId > 0 && claim.EmployeeId != employeeId)
                        throw new ApiError(400, $"Expense claim {expenseId} is not a claim of employee {employeeId}.");
                    if (!StatusOf(data, claim.Status).IsOpen)
                        throw new ApiError(400, "Lines can only be added to an open claim.");
                }
                else
                {
                    employeeId = c.MyEmployee(employeeId > 0 ? employeeId : c.User.EmployeeId).Id;
                    claim = null;
                }

                var date = ParseDate(body.Date);
                var type = data.Types.FirstOrDefault(t => t.Id == body.ExpenseDefinitionId)
                    ?? throw new ApiError(400, "Choose an expense type.");
                if (!type.ValidOn(date))
                    throw new ApiError(400, $"The expense type '{type.Name}' cannot be claimed on {date:dd-MM-yyyy}.");

                var value = ParseNumber(body.Value, "amount");
                if (value <= 0)
                    throw new ApiError(400, type.IsQuantity ? "Enter a quantity above 0." : "Enter an amount above 0.");
                var money = Round(type.IsQuantity ? value * (type.Rate ?? 0) : value);

                // The VAT rule: left empty it is the type's VAT share of the amount; entered, it
                // may not be more than that share.
                var maxVat = Round(money * type.VatPercentage / (100 + type.VatPercentage));
                var vat = string.IsNullOrWhiteSpace(body.VATamount) ? maxVat : Round(ParseNumber(body.VATamount, "VAT amount"));
                if (vat < 0 || vat > maxVat)
                    throw new ApiError(400, type.VatPercentage == 0
                        ? $"No VAT can be claimed on '{type.Name}'."
                        : $"The VAT amount of '{type.Name}' can be at most {maxVat.ToString("0.00", CultureInfo.InvariantCulture)} ({type.VatPercentage.ToString(CultureInfo.InvariantCulture)}% of the amount).");

                if (claim == null)
                {
                    var open = data.Statuses.First(s => s.IsOpen);
                    claim = data.Claims.FirstOrDefault(x => x.EmployeeId == employeeId && StatusOf(data, x.Status).IsOpen);
                    if (claim == null)
                    {
                        claim = new Claim { Id = data.Claims.Select(x => x.Id).DefaultIfEmpty(4000).Max() + 1, EmployeeId = employeeId, Reference = "", Notes = "", Status = open.Seq };
                        data.Claims.Add(claim);
                    }
                }

                data.Lines.Add(new Line
                {
                    Id = data.Lines.Select(l => l.Id).DefaultIfEmpty(50000).Max() + 1,
                    ClaimId = claim.Id,
                    Date = date,
                    TypeId = type.Id,
                    Value = value,
                    MoneyValue = money,
                    Vat = vat,
                    Notes = body.Notes ?? ""
                });
                return true;
            });

            // POST; query UserSessionId, ExpenseId; body ExpensePostData. Stores the reference and
            // notes of an open claim and moves the claim to another status the user may set.
            api.Post("Expenses/UpdateExpense", c =>
            {
                var data = Data(c);
                var body = c.Body<ClaimBody>();
                var claim = MyClaim(c, c.RequiredLong("ExpenseId"));
                var current = StatusOf(data, claim.Status);

                if (body.Status != claim.Status)
                {
                    var target = data.Statuses.FirstOrDefault(s => s.Seq == body.Status);
                    if (target == null || !Transitions(c, data, claim.EmployeeId, current).Contains(target))
                        throw new ApiError(400, $"You cannot move this claim from '{current.Value}' to '{target?.Value ?? body.Status.ToString(CultureInfo.InvariantCulture)}'.");
                    if (current.IsOpen && !data.Lines.Any(l => l.ClaimId == claim.Id))
                        throw new ApiError(400, "A claim without lines cannot be submitted.");
                }

                if (current.IsOpen)
                {
                    claim.Reference = body.Reference ?? "";
                    claim.Notes = body.Notes ?? "";
                }
                else if ((body.Reference ?? "") != (claim.Reference ?? "") || (body.Notes ?? "") != (claim.Notes ?? ""))
                {
                    throw new ApiError(400, $"The reference and notes of a claim that is '{current.Value}' cannot be changed.");
                }

                claim.Status = body.Status;
                return true;
            });

            // Query: UserSessionId, ExpenseId. The receipts attached to the claim.
            api.Get("Expenses/GetExpenseDocumentList", c =>
            {
                var claim = MyClaim(c, c.RequiredLong("ExpenseId"));
                return Data(c).Receipts.Where(r => r.ClaimId == claim.Id).OrderBy(r => r.Seq)
                    .Select(r => new ExpenseTicketItem { attfile_rowguid = r.RowGuid, attfile_attachedfileseq = r.Seq, attfile_name = r.Name })
                    .ToList();
            });

            // Query: UserSessionId, attachedFileRowGuid. A JSON string: the absolute URL, on this
            // server's own base, of the file route below (the app downloads it without a session).
            api.Get("Expenses/GetExpenseDocument", c =>
            {
                var receipt = MyReceipt(c, c.Required("attachedFileRowGuid"));
                return c.Url($"Expenses/Document/{receipt.RowGuid}");
            });

            // The receipt's bytes; no session: the row guid is the key.
            api.File("Expenses/Document/{rowguid}", c =>
            {
                var rowGuid = c.Http.Request.RouteValues["rowguid"]?.ToString() ?? "";
                var receipt = Data(c).Receipts.FirstOrDefault(r => string.Equals(r.RowGuid, rowGuid, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ApiError(404, "This receipt does not exist (any more).");
                return (receipt.Content, ContentTypeOf(receipt.Name));
            });

            // POST; query UserSessionId, ExpenseId; body ExpenseTicketPostData (Content: Base64).
            api.Post("Expenses/AttachExpenseDocument", c =>
            {
                var data = Data(c);
                var body = c.Body<ReceiptBody>();
                var claim = MyClaim(c, c.RequiredLong("ExpenseId"));
                if (!StatusOf(data, claim.Status).IsOpen)
                    throw new ApiError(400, "Receipts can only be added to an open claim.");

                byte[] content;
                try
                {
                    content = Convert.FromBase64String(body.Content ?? "");
                }
                catch (FormatException)
                {
                    throw new ApiError(400, "The receipt's content is not valid Base64.");
                }
                if (content.Length == 0)
                    throw new ApiError(400, "The receipt is empty.");
                var name = Path.GetFileName(body.FileName ?? "");
                if (string.IsNullOrWhiteSpace(name))
                    throw new ApiError(400, "The receipt has no file name.");

                data.Receipts.Add(new Receipt
                {
                    RowGuid = Guid.NewGuid().ToString(),
                    Seq = data.Receipts.Select(r => r.Seq).DefaultIfEmpty(0).Max() + 1,
                    ClaimId = claim.Id,
                    Name = name,
                    Content = content
                });
                return true;
            });

            // POST; query UserSessionId; body: a JSON string, the receipt's row guid.
            api.Post("Expenses/DeleteExpenseDocument", c =>
            {
                var data = Data(c);
                var receipt = MyReceipt(c, c.Body<string>());
                if (!StatusOf(data, data.Claims.First(x => x.Id == receipt.ClaimId).Status).IsOpen)
                    throw new ApiError(400, "Receipts of a claim that is no longer open cannot be deleted.");
                data.Receipts.Remove(receipt);
                return true;
            });

            // A line of an open claim of one of the user's employees.
            UserDataRoutes.OnDelete("declaratieregels", (c, id) =>
            {
                var data = Data(c);
                var line = data.Lines.FirstOrDefault(l => l.Id == id);
                if (line == null)
                    return false;
                var claim = MyClaim(c, line.ClaimId);
                if (!StatusOf(data, claim.Status).IsOpen)
                    throw new ApiError(400, "Lines of a claim that is no longer open cannot be deleted.");
                data.Lines.Remove(line);
                return true;
            });

            // The submitted claims of the user's employees, waiting for the user's approval (Goedgekeurd).
            NotificationRoutes.OnApproval(5,
                c => Data(c).Claims.Where(x => x.Status == Submitted && NotificationRoutes.Reviews(c.User, x.EmployeeId))
                    .Select(x => new NotificationRoutes.Waiting { RecordId = x.Id, EmployeeId = x.EmployeeId, Date = DateTime.Today,
                        Message = $"{c.Store.FindEmployee(x.EmployeeId)?.Naam} heeft declaratie {x.Reference} ingediend: {ItemOf(Data(c), x).totaalbedrag:0.00} euro." }),
                (c, id) =>
                {
                    var claim = MyClaim(c, id);
                    if (!Transitions(c, Data(c), claim.EmployeeId, StatusOf(Data(c), claim.Status)).Any(s => s.Seq == Approved))
                        throw new ApiError(400, "You cannot approve this claim.");
                    claim.Status = Approved;
                });

            // The rights on an employee's claim in a status (-1: no claim yet).
            RequestRoutes.OnPermissions("declaraties", (c, employeeId, status) =>
            {
                var data = Data(c);
                var mine = c.User.MyEmployees.Contains(employeeId);
                var claimStatus = data.Statuses.FirstOrDefault(s => s.Seq == status);
                var open = mine && (status == -1 || claimStatus?.IsOpen == true);
                return new RequestRoutes.SecurityPermissions
                {
                    CanView = mine,
                    CanAdd = open,
                    CanUpdate = open,
                    CanDelete = open,
                    CanChangeStatus = mine && claimStatus != null && Transitions(c, data, employeeId, claimStatus).Any()
                };
            });
        }

        #region Rules

        /// <summary>A claim of one of the user's employees, else 404/403.</summary>
        static Claim MyClaim(Call c, long expenseId)
        {
            var claim = Data(c).Claims.FirstOrDefault(x => x.Id == expenseId)
                ?? throw new ApiError(404, $"Expense claim {expenseId} does not exist.");
            c.MyEmployee(claim.EmployeeId);
            return claim;
        }

        static Receipt MyReceipt(Call c, string rowGuid)
        {
            var receipt = Data(c).Receipts.FirstOrDefault(r => string.Equals(r.RowGuid, rowGuid?.Trim(), StringComparison.OrdinalIgnoreCase))
                ?? throw new ApiError(404, "This receipt does not exist (any more).");
            MyClaim(c, receipt.ClaimId);
            return receipt;
        }

        static ClaimStatus StatusOf(ExpensesData data, int seq)
        {
            return data.Statuses.FirstOrDefault(s => s.Seq == seq)
                ?? throw new ApiError(400, $"There is no claim status {seq}.");
        }

        /// <summary>The statuses this user may move the employee's claim to from the current one.</summary>
        static List<ClaimStatus> Transitions(Call c, ExpensesData data, long employeeId, ClaimStatus current)
        {
            var mine = c.User.MyEmployees.Contains(employeeId);
            var manager = mine && c.User.EmployeeId != employeeId;
            return current.Next.Where(t => mine && (!t.ByManager || manager))
                .Select(t => data.Statuses.FirstOrDefault(s => s.Seq == t.To)).Where(s => s != null).ToList();
        }

        static ExpenseItem ItemOf(ExpensesData data, Claim claim)
        {
            var lines = data.Lines.Where(l => l.ClaimId == claim.Id).ToList();
            return new ExpenseItem
            {
                declaratiesid = claim.Id,
                eigenreferentie = claim.Reference ?? "",
                aantaldeclaraties = lines.Count,
                totaalbedrag = Round(lines.Sum(l => l.MoneyValue)),
                status = claim.Status,
                status_picklistvalue = StatusOf(data, claim.Status).Value,
                notes = claim.Notes ?? ""
            };
        }

        static ExpenseLinesItem LineItemOf(ExpensesData data, Line line)
        {
            return new ExpenseLinesItem
            {
                datum = line.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                declaratiesid = line.ClaimId,
                declaratieregelsid = line.Id,
                declaratiedefinitieid = line.TypeId,
                soort = data.Types.FirstOrDefault(t => t.Id == line.TypeId)?.Name ?? "",
                waarde = line.Value,
                geldwaarde = line.MoneyValue,
                btwbedrag = line.Vat,
                omschrijving = line.Notes ?? ""
            };
        }

        static DateTime ParseDate(string text)
        {
            if (!DateTime.TryParseExact((text ?? "").Trim(), new[] { "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "dd-MM-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                throw new ApiError(400, $"'{text}' is not a valid date.");
            return date.Date;
        }

        /// <summary>A number typed with a decimal comma or point.</summary>
        static double ParseNumber(string text, string what)
        {
            if (!double.TryParse((text ?? "").Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out var value))
                throw new ApiError(400, $"'{text}' is not a valid {what}.");
            return value;
        }

        static double Round(double value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        static string ContentTypeOf(string name)
        {
            switch (Path.GetExtension(name).ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".pdf": return "application/pdf";
                default: return "image/jpeg";
            }
        }

        #endregion
    }
}
