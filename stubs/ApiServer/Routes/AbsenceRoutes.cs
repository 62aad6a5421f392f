// Part of the back-end stand-in: Absence/* and the delete of an
// absence request (table verlofaanvragen), on the data of Data/absence.json: allowance
// rules, allowances per employee and year, requests (verlofaanvragen) and registered absences.
// Hours come from the employee's work schedule unless a request holds its own hours for a day;
// a balance is the allowance less the hours of the requests and absences booked on it.
using System.Globalization;
using LandaLia.Shared.Absence;
using Telrilor.MobileShared.Absence;
using Telrilor.MobileShared.Shared;

namespace ApiServer.Routes
{
    public static class AbsenceRoutes
    {
        /// <summary>Request statuses (picklist verlofaanvragen.status).</summary>
        public const int Requested = 18, Approved = 19, Rejected = 20, Withdrawn = 21;

        #region data

        public class AbsenceData
        {
            public List<AllowanceRule> Rules { get; set; } = new List<AllowanceRule>();
            /// <summary>Hours per weekday, Monday first, by employee id.</summary>
            public Dictionary<long, double[]> WorkSchedules { get; set; } = new Dictionary<long, double[]>();
            public List<Allowance> Allowances { get; set; } = new List<Allowance>();
            public List<AbsenceRecord> Requests { get; set; } = new List<AbsenceRecord>();
            public List<AbsenceRecord> Absences { get; set; } = new List<AbsenceRecord>();
            public List<AbsenceGroupRecord> Groups { get; set; } = new List<AbsenceGroupRecord>();
        }

        /// <summary>A leave type (verlofregeling) and the employees who may book on it.</summary>
        public class AllowanceRule
        {
            public long Id { get; set; }
            public string Name { get; set; }
            public string Color { get; set; }
            /// <summary>Default id of picklist verlofaanvragen.opnamevolgorde.</summary>
            public int BookingOrder { get; set; }
            /// <summary>Id of picklist verlofregelingen.verlofunits.</summary>
            public int Units { get; set; }
            public List<long> Employees { get; set; } = new List<long>();
        }

        /// <summary>The hours of one leave type an employee gets for one period (toegestaan verlof).</summary>
        public class Allowance
        {
            public long Id { get; set; }
            public long EmployeeId { get; set; }
            public long RuleId { get; set; }
            public int Year { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
            public double Granted { get; set; }
            public double Mutations { get; set; }
            public double CarriedOver { get; set; }
            public double Lost { get; set; }
        }

        public class DayHours
        {
            public DateTime Date { get; set; }
            public double Hours { get; set; }
        }

        /// <summary>A request (Status 18-21) or a registered absence (Status 0).</summary>
        public class AbsenceRecord
        {
            public long Id { get; set; }
            public long EmployeeId { get; set; }
            public long RuleId { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
            public int? ReasonId { get; set; }
            public string Notes { get; set; }
            public int BookingOrderId { get; set; }
            public int Status { get; set; }
            public string ReviewedBy { get; set; }
            /// <summary>Days whose hours differ from the work schedule ("afwijkend").</summary>
            public List<DayHours> Hours { get; set; } = new List<DayHours>();
        }

        public class AbsenceGroupRecord
        {
            public long Id { get; set; }
            public string Name { get; set; }
            public List<long> Members { get; set; } = new List<long>();
            /// <summary>Employees whose users may view the group.</summary>
            public List<long> Viewers { get; set; } = new List<long>();
        }

        /// <summary>The JSON the client posts (Absence_NewRequest_Item).</summary>
        public class NewRequestBody
        {
            public string EmployeeId { get; set; }
            public string AllowanceRuleId { get; set; }
            public string StartDate { get; set; }
            public string EndDate { get; set; }
            public string ReasonId { get; set; }
            public string Notes { get; set; }
            public string BookingOrderId { get; set; }
            public List<HoursBody> RequestHours { get; set; }
        }

        /// <summary>The JSON the client posts (Absence_UpdateRequest_Item).</summary>
        public class UpdateRequestBody
        {
            public string EmployeeId { get; set; }
            public string AbsenceRequestId { get; set; }
            public string AllowanceRuleId { get; set; }
            public string StartDate { get; set; }
            public string EndDate { get; set; }
            public int ReasonId { get; set; }
            public string Notes { get; set; }
            public string BookingOrderId { get; set; }
            public List<HoursBody> RequestHours { get; set; }
            public int Status { get; set; }
        }

        /// <summary>The JSON the client posts (Absence_UpdateRequestStatus_Item).</summary>
        public class StatusBody
        {
            public int AbsenceRequestId { get; set; }
            public int Status { get; set; }
            public string Notes { get; set; }
        }

        /// <summary>Absence_NewRequest_Deviate_Item: hours as typed ("8.00" or "8,00").</summary>
        public class HoursBody
        {
            public DateTime Date { get; set; }
            public string Hours { get; set; }
        }

        #endregion

        public static AbsenceData Data(Store store)
        {
            return store.Module<AbsenceData>("absence");
        }

        public static void Map(Api api)
        {
            // Query: UserSessionId. One range: the first to the last year that has allowances.
            api.Get("Absence/GetAbsencesAllowancesDisplayYears", c =>
            {
                var years = Data(c.Store).Allowances.Select(a => a.Year).DefaultIfEmpty(DateTime.Today.Year).ToList();
                return new List<AbsenceDisplayYears> { new AbsenceDisplayYears { Startjaar = years.Min(), Eindjaar = years.Max() } };
            });

            // Query: UserSessionId, EmployeeId, Year. The employee's allowances of the year with their balances.
            api.Get("Absence/GetEmployeeAbsenceAllowances", c =>
            {
                var data = Data(c.Store);
                var employee = c.MyEmployee(c.RequiredLong("EmployeeId"));
                var year = (int)c.RequiredLong("Year");
                return data.Allowances
                    .Where(a => a.EmployeeId == employee.Id && a.Year == year)
                    .OrderBy(a => data.Rules.FindIndex(r => r.Id == a.RuleId))
                    .Select(a => new AbsenceAllowances
                    {
                        Toegestaanverlofid = a.Id.ToString(),
                        Name = Rule(data, a.RuleId).Name,
                        Saldo = Balance(data, a),
                        Color = Rule(data, a.RuleId).Color,
                        Verlofunits_picklistvalue = UnitsName(c.Store, Rule(data, a.RuleId))
                    })
                    .ToList();
            });

            // Raw query: userSessionId, allowanceId. The totals of one allowance.
            api.Get("Absence/GetAbsenceAllowanceDetails", c =>
            {
                var data = Data(c.Store);
                var id = c.RequiredLong("allowanceId");
                var allowance = data.Allowances.FirstOrDefault(a => a.Id == id) ?? throw new ApiError(404, $"Allowance {id} does not exist.");
                c.MyEmployee(allowance.EmployeeId);
                var used = Used(data, allowance);
                return new List<AbsenceAllowancesDetails>
                {
                    new AbsenceAllowancesDetails
                    {
                        Toegestaanverlofid = allowance.Id.ToString(),
                        Name = Rule(data, allowance.RuleId).Name,
                        Startdatum = Date(allowance.StartDate),
                        Einddatum = Date(allowance.EndDate),
                        Toegestaan = allowance.Granted,
                        Gebruikt = used,
                        Mutaties = allowance.Mutations,
                        Overgenomen = allowance.CarriedOver,
                        Overgenomenverloren = allowance.Lost,
                        Saldo = Balance(data, allowance)
                    }
                };
            });

            // Query: UserSessionId, EmployeeId. The leave types the employee may request.
            api.Get("Absence/GetEmployeeAllowanceRules", c =>
            {
                var data = Data(c.Store);
                var employee = c.MyEmployee(c.RequiredLong("EmployeeId"));
                return data.Rules
                    .Where(r => r.Employees.Contains(employee.Id))
                    .Select(r => new AbsenceAllowanceRules
                    {
                        Verlofregelingid = r.Id.ToString(),
                        Name = r.Name,
                        Color = r.Color,
                        Bookingorder = r.BookingOrder.ToString(),
                        Bookingorder_picklistvalue = PicklistName(c.Store, "opnamevolgorde", r.BookingOrder),
                        Verlofunits = r.Units.ToString(),
                        Verlofunits_picklistvalue = UnitsName(c.Store, r)
                    })
                    .ToList();
            });

            // Query: UserSessionId, EmployeeId, StartDate, EndDate. One cell a day of each booked request or absence.
            api.Get("Absence/GetEmployeeAbsencesCalendarView", c =>
            {
                var data = Data(c.Store);
                var employee = c.MyEmployee(c.RequiredLong("EmployeeId"));
                var (start, end) = Period(c, "StartDate", "EndDate");
                var view = new AbsenceCalenderView { StartDate = start };
                view.Legend.AddRange(Legend(data, new[] { employee.Id }));
                view.ViewCells.AddRange(Cells(data, employee.Id, start, end));
                return view;
            });

            // Query: UserSessionId, EmployeeId, Year. All requests and absences of the year, the latest first.
            api.Get("Absence/GetEmployeeAbsencesForListview", c =>
            {
                var data = Data(c.Store);
                var employee = c.MyEmployee(c.RequiredLong("EmployeeId"));
                var year = (int)c.RequiredLong("Year");
                return Records(data)
                    .Where(x => x.Record.EmployeeId == employee.Id && x.Record.StartDate.Year <= year && x.Record.EndDate.Year >= year)
                    .OrderByDescending(x => x.Record.StartDate)
                    .Select(x => new AbsenceListViewItem
                    {
                        recordid = x.Record.Id.ToString(),
                        verlofregelingid = x.Record.RuleId.ToString(),
                        naam = Rule(data, x.Record.RuleId).Name,
                        startdatum = Date(x.Record.StartDate),
                        einddatum = Date(x.Record.EndDate),
                        duur = Days(x.Record).Sum(d => HoursOn(data, x.Record, d)),
                        status = x.IsRequest ? x.Record.Status.ToString() : "",
                        status_picklistvalue = x.IsRequest ? PicklistName(c.Store, "status", x.Record.Status) : "",
                        vr_verlofunits = UnitsName(c.Store, Rule(data, x.Record.RuleId)),
                        IsRequest = x.IsRequest ? "1" : "0"
                    })
                    .ToList();
            });

            // Query: UserSessionId, RecordId, IsRequest. JSON null for no such request (the client
            // then asks for an absence); an absence that does not exist is an error.
            api.Get("Absence/GetSpecificAbsenceOrRequestDetail", c =>
            {
                var data = Data(c.Store);
                var id = c.RequiredLong("RecordId");
                var isRequest = c.Bool("IsRequest") ?? true;
                var record = (isRequest ? data.Requests : data.Absences).FirstOrDefault(r => r.Id == id);
                if (record == null)
                {
                    if (isRequest)
                        return null;
                    throw new ApiError(404, $"There is no absence or request {id}.");
                }
                c.MyEmployee(record.EmployeeId);
                return new List<AbsenceDetailsByAllowanceId> { Detail<AbsenceDetailsByAllowanceId>(c.Store, data, record, isRequest) };
            });

            // Query: UserSessionId, employeeId, requestDate. The booked requests and absences on that day.
            api.Get("Absence/GetEmployeeAbsenceDetailsOnDate", c =>
            {
                var data = Data(c.Store);
                var employee = c.MyEmployee(c.RequiredLong("employeeId"));
                var day = ParseDate(c.Required("requestDate"), "requestDate");
                return Records(data)
                    .Where(x => x.Record.EmployeeId == employee.Id && Booked(x.Record, x.IsRequest) && x.Record.StartDate <= day && x.Record.EndDate >= day)
                    .Select(x =>
                    {
                        var detail = Detail<AbsenceDetailsByDate>(c.Store, data, x.Record, x.IsRequest);
                        detail.datum = Date(day);
                        return detail;
                    })
                    .ToList();
            });

            // Query: UserSessionId, AbsenceRequestId. The hours of each day of a request or absence.
            api.Get("Absence/GetAbsenceExistingDurationPerDay", c =>
            {
                var data = Data(c.Store);
                var id = c.RequiredLong("AbsenceRequestId");
                var record = Records(data).Select(x => x.Record).FirstOrDefault(r => r.Id == id) ?? throw new ApiError(404, $"There is no absence or request {id}.");
                c.MyEmployee(record.EmployeeId);
                return Days(record).Select(d => DurationItem(data, record.EmployeeId, d, HoursOn(data, record, d))).ToList();
            });

            // Query: UserSessionId, EmployeeId, AllowanceRuleId, StartDate, EndDate. The work
            // schedule's hours of each day of the period.
            api.Get("Absence/GetAbsenceDefaultDurationPerDay", c =>
            {
                var data = Data(c.Store);
                var employee = c.MyEmployee(c.RequiredLong("EmployeeId"));
                var (start, end) = Period(c, "StartDate", "EndDate");
                var days = new List<AbsenceExistingDurationItem>();
                for (var d = start; d <= end; d = d.AddDays(1))
                    days.Add(DurationItem(data, employee.Id, d, ScheduleHours(data, employee.Id, d)));
                return days;
            });

            // Raw query: usersessionId, employeeId, currentStatus. The current status and those the
            // user may move a request of that employee to.
            api.Get("Absence/GetAbsenceRequestStatusValues", c =>
            {
                var employee = c.MyEmployee(c.RequiredLong("employeeId"));
                if (!int.TryParse(c.Query("currentStatus"), out var current) || PicklistName(c.Store, "status", current) == null)
                    return new List<AbsenceAllowanceStatus>();
                return new[] { current }.Concat(NextStatuses(c.User, employee.Id, current))
                    .Select(s => new AbsenceAllowanceStatus
                    {
                        PicklistValueSeq = s.ToString(),
                        PicklistValue = PicklistName(c.Store, "status", s),
                        DisplayValue = s == current ? PicklistName(c.Store, "status", s) : ActionName(s)
                    })
                    .ToList();
            });

            // POST; query UserSessionId; body Absence_NewRequest_Item. A new request with status 18.
            api.Post("Absence/InsertAbsenceRequest", c =>
            {
                var data = Data(c.Store);
                var body = c.Body<NewRequestBody>();
                var record = new AbsenceRecord { Id = Records(data).Select(x => x.Record.Id).DefaultIfEmpty(5000).Max() + 1, Status = Requested, ReviewedBy = "" };
                Fill(c, data, record, body.EmployeeId, body.AllowanceRuleId, body.StartDate, body.EndDate, body.ReasonId, body.Notes, body.BookingOrderId, body.RequestHours);
                data.Requests.Add(record);
                return true;
            });

            // POST; query UserSessionId; body Absence_UpdateRequest_Item. Changes a request that is still requested.
            api.Post("Absence/UpdateAbsenceRequest", c =>
            {
                var data = Data(c.Store);
                var body = c.Body<UpdateRequestBody>();
                var record = Request(c, data, body.AbsenceRequestId);
                if (record.Status != Requested)
                    throw new ApiError(400, $"This request has status '{PicklistName(c.Store, "status", record.Status)}': only a request that has not been reviewed can be changed.");
                if (body.EmployeeId?.Trim() != record.EmployeeId.ToString())
                    throw new ApiError(400, "The employee of a request cannot be changed.");
                var changed = new AbsenceRecord { Id = record.Id, Status = record.Status, ReviewedBy = record.ReviewedBy };
                Fill(c, data, changed, body.EmployeeId, body.AllowanceRuleId, body.StartDate, body.EndDate, body.ReasonId.ToString(), body.Notes, body.BookingOrderId, body.RequestHours);
                data.Requests[data.Requests.IndexOf(record)] = changed;
                return true;
            });

            // POST; query UserSessionId; body Absence_UpdateRequestStatus_Item. A workflow step.
            api.Post("Absence/UpdateAbsenceRequestStatus", c =>
            {
                var data = Data(c.Store);
                var body = c.Body<StatusBody>();
                var record = Request(c, data, body.AbsenceRequestId.ToString());
                Review(c, record, body.Status);
                if (body.Notes != null)
                    record.Notes = body.Notes;
                return true;
            });

            // The requests of the user's employees that wait for the user's approval.
            NotificationRoutes.OnApproval(2,
                c => Data(c.Store).Requests.Where(r => r.Status == Requested && NotificationRoutes.Reviews(c.User, r.EmployeeId))
                    .Select(r => new NotificationRoutes.Waiting { RecordId = r.Id, EmployeeId = r.EmployeeId, Date = r.StartDate,
                        Message = $"{c.Store.FindEmployee(r.EmployeeId)?.Naam} vraagt {Data(c.Store).Rules.FirstOrDefault(x => x.Id == r.RuleId)?.Name} aan van {r.StartDate:dd-MM-yyyy} tot en met {r.EndDate:dd-MM-yyyy}." }),
                (c, id) => Review(c, Request(c, Data(c.Store), id.ToString()), Approved));

            // UserData/DeleteData of table verlofaanvragen: removes a request that is still requested.
            UserDataRoutes.OnDelete("verlofaanvragen", (c, id) =>
            {
                var data = Data(c.Store);
                var record = data.Requests.FirstOrDefault(r => r.Id == id);
                if (record == null)
                    return false;
                c.MyEmployee(record.EmployeeId);
                if (record.Status != Requested)
                    throw new ApiError(400, "Only a request that has not been reviewed can be removed.");
                data.Requests.Remove(record);
                return true;
            });
        }

        #region rules

        /// <summary>Moves a request to a status the user may give it.</summary>
        static void Review(Call c, AbsenceRecord record, int status)
        {
            if (!NextStatuses(c.User, record.EmployeeId, record.Status).Contains(status))
                throw new ApiError(400, $"The status of this request cannot go from '{PicklistName(c.Store, "status", record.Status)}' to '{PicklistName(c.Store, "status", status) ?? status.ToString()}'.");
            record.Status = status;
            if (status == Approved || status == Rejected)
                record.ReviewedBy = c.Store.FindEmployee(c.User.EmployeeId)?.Postnaam ?? c.User.UserName;
        }

        /// <summary>Statuses the user may move a request of the employee to from the current one.</summary>
        static List<int> NextStatuses(UserRecord user, long employeeId, int current)
        {
            // The user's list holds the employee and they are not the user: the user is their manager.
            var manager = employeeId != user.EmployeeId && user.MyEmployees.Contains(employeeId);
            if (current == Requested)
                return manager ? new List<int> { Approved, Rejected, Withdrawn } : new List<int> { Withdrawn };
            if (current == Approved)
                return new List<int> { Withdrawn };
            return new List<int>();
        }

        static string ActionName(int status)
        {
            switch (status)
            {
                case Approved: return "Goedkeuren";
                case Rejected: return "Afkeuren";
                case Withdrawn: return "Intrekken";
                default: return status.ToString();
            }
        }

        /// <summary>Requests that are requested or approved, and every registered absence.</summary>
        public static bool Booked(AbsenceRecord record, bool isRequest)
        {
            return !isRequest || record.Status == Requested || record.Status == Approved;
        }

        public static IEnumerable<(AbsenceRecord Record, bool IsRequest)> Records(AbsenceData data)
        {
            return data.Requests.Select(r => (r, true)).Concat(data.Absences.Select(a => (a, false)));
        }

        static AbsenceRecord Request(Call c, AbsenceData data, string id)
        {
            if (!long.TryParse(id, out var requestId))
                throw new ApiError(400, "The request id must be a whole number.");
            var record = data.Requests.FirstOrDefault(r => r.Id == requestId) ?? throw new ApiError(404, $"Request {requestId} does not exist.");
            c.MyEmployee(record.EmployeeId);
            return record;
        }

        /// <summary>Checks the form's values and puts them on the record; 400 with the reason when one is wrong.</summary>
        static void Fill(Call c, AbsenceData data, AbsenceRecord record, string employeeId, string ruleId, string startDate, string endDate, string reasonId, string notes, string bookingOrderId, List<HoursBody> hours)
        {
            if (!long.TryParse(employeeId, out var empId))
                throw new ApiError(400, "Choose the employee.");
            var employee = c.MyEmployee(empId);
            if (!long.TryParse(ruleId, out var rId))
                throw new ApiError(400, "Choose the kind of leave.");
            var rule = data.Rules.FirstOrDefault(r => r.Id == rId && r.Employees.Contains(empId))
                ?? throw new ApiError(400, $"{employee.Naam} cannot request this kind of leave.");
            var start = ParseDate(startDate, "start date");
            var end = ParseDate(endDate, "end date");
            if (end < start)
                throw new ApiError(400, "The end date cannot be before the start date.");
            if (!int.TryParse(bookingOrderId, out var bookingOrder) || PicklistName(c.Store, "opnamevolgorde", bookingOrder) == null)
                throw new ApiError(400, "Choose the booking order.");
            int? reason = null;
            if (int.TryParse(reasonId, out var r) && r != -1)
            {
                if (PicklistName(c.Store, "reden", r) == null)
                    throw new ApiError(400, $"There is no reason {r}.");
                reason = r;
            }

            record.EmployeeId = empId;
            record.RuleId = rule.Id;
            record.StartDate = start;
            record.EndDate = end;
            record.ReasonId = reason;
            record.Notes = notes ?? "";
            record.BookingOrderId = bookingOrder;
            record.Hours = new List<DayHours>();
            foreach (var day in hours ?? new List<HoursBody>())
            {
                if (day.Date.Date < start || day.Date.Date > end)
                    throw new ApiError(400, $"{day.Date:dd-MM-yyyy} lies outside the requested period.");
                if (!double.TryParse((day.Hours ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var h) || h < 0 || h > 24)
                    throw new ApiError(400, $"Enter the hours of {day.Date:dd-MM-yyyy} as a number from 0 to 24.");
                if (h != ScheduleHours(data, empId, day.Date.Date))
                    record.Hours.Add(new DayHours { Date = day.Date.Date, Hours = h });
            }

            if (Days(record).Sum(d => HoursOn(data, record, d)) <= 0)
                throw new ApiError(400, $"{employee.Naam} has no working hours from {start:dd-MM-yyyy} to {end:dd-MM-yyyy}.");
            var clash = Records(data)
                .Where(x => x.Record.Id != record.Id && x.Record.EmployeeId == empId && Booked(x.Record, x.IsRequest) && x.Record.StartDate <= end && x.Record.EndDate >= start)
                .Select(x => x.Record)
                .FirstOrDefault();
            if (clash != null)
                throw new ApiError(400, $"{employee.Naam} already has leave from {clash.StartDate:dd-MM-yyyy} to {clash.EndDate:dd-MM-yyyy}.");
        }

        #endregion

        #region hours and balances

        public static IEnumerable<DateTime> Days(AbsenceRecord record)
        {
            for (var d = record.StartDate.Date; d <= record.EndDate.Date; d = d.AddDays(1))
                yield return d;
        }

        static double ScheduleHours(AbsenceData data, long employeeId, DateTime day)
        {
            return data.WorkSchedules.TryGetValue(employeeId, out var week) ? week[((int)day.DayOfWeek + 6) % 7] : 0;
        }

        /// <summary>The hours a record takes on a day: its own hours for that day, else the schedule's.</summary>
        public static double HoursOn(AbsenceData data, AbsenceRecord record, DateTime day)
        {
            var own = record.Hours?.FirstOrDefault(h => h.Date.Date == day.Date);
            return own != null ? own.Hours : ScheduleHours(data, record.EmployeeId, day);
        }

        /// <summary>Hours of the booked requests and absences of the allowance's employee and leave type in its period.</summary>
        public static double Used(AbsenceData data, Allowance allowance)
        {
            return Records(data)
                .Where(x => x.Record.EmployeeId == allowance.EmployeeId && x.Record.RuleId == allowance.RuleId && Booked(x.Record, x.IsRequest))
                .SelectMany(x => Days(x.Record).Where(d => d >= allowance.StartDate.Date && d <= allowance.EndDate.Date).Select(d => HoursOn(data, x.Record, d)))
                .Sum();
        }

        public static double Balance(AbsenceData data, Allowance allowance)
        {
            return allowance.Granted + allowance.Mutations + allowance.CarriedOver - allowance.Lost - Used(data, allowance);
        }

        #endregion

        #region calendar

        /// <summary>The legend of the leave types of these employees; Index is the type's place in the data.</summary>
        public static IEnumerable<LegendItem> Legend(AbsenceData data, IEnumerable<long> employeeIds)
        {
            return data.Rules
                .Select((rule, index) => (rule, index))
                .Where(x => x.rule.Employees.Intersect(employeeIds).Any())
                .Select(x => new LegendItem(x.index, x.rule.Name, x.rule.Color));
        }

        /// <summary>One cell a day with hours for each booked request and absence of the employee in the period.</summary>
        public static IEnumerable<AbsenceCalenderCell> Cells(AbsenceData data, long employeeId, DateTime start, DateTime end)
        {
            foreach (var (record, isRequest) in Records(data).Where(x => x.Record.EmployeeId == employeeId && Booked(x.Record, x.IsRequest)).OrderBy(x => x.Record.StartDate))
            {
                foreach (var day in Days(record).Where(d => d >= start && d <= end))
                {
                    var hours = HoursOn(data, record, day);
                    if (hours <= 0)
                        continue;
                    yield return new AbsenceCalenderCell
                    {
                        Offset = (day - start).Days,
                        Duration = hours,
                        ShowDuration = true,
                        LegendIndex = data.Rules.FindIndex(r => r.Id == record.RuleId),
                        IsRequest = isRequest,
                        RecordId = record.Id
                    };
                }
            }
        }

        #endregion

        #region shapes

        static AllowanceRule Rule(AbsenceData data, long ruleId)
        {
            return data.Rules.FirstOrDefault(r => r.Id == ruleId) ?? new AllowanceRule { Id = ruleId, Name = "" };
        }

        /// <summary>The value of picklist verlofaanvragen.&lt;field&gt; with this id, or null.</summary>
        static string PicklistName(Store store, string field, int id)
        {
            return PicklistRoutes.Values(store, "verlofaanvragen", field)?.FirstOrDefault(v => v.Id == id)?.Value;
        }

        static string UnitsName(Store store, AllowanceRule rule)
        {
            return PicklistRoutes.Values(store, "verlofregelingen", "verlofunits")?.FirstOrDefault(v => v.Id == rule.Units)?.Value ?? "";
        }

        static string Date(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static DateTime ParseDate(string value, string name)
        {
            if (DateTime.TryParseExact(value?.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                || DateTime.TryParse(value?.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date.Date;
            throw new ApiError(400, $"Enter a valid {name}.");
        }

        public static (DateTime Start, DateTime End) Period(Call c, string startName, string endName)
        {
            var start = ParseDate(c.Required(startName), startName);
            var end = ParseDate(c.Required(endName), endName);
            if (end < start)
                throw new ApiError(400, "The end date cannot be before the start date.");
            return (start, end);
        }

        /// <summary>The detail fields of AbsenceDetailsByAllowanceId / AbsenceDetailsByDate.</summary>
        static T Detail<T>(Store store, AbsenceData data, AbsenceRecord record, bool isRequest) where T : new()
        {
            var rule = Rule(data, record.RuleId);
            var values = new Dictionary<string, string>
            {
                ["werknemerid"] = record.EmployeeId.ToString(),
                ["recordid"] = record.Id.ToString(),
                ["verlofregelingid"] = record.RuleId.ToString(),
                ["naam"] = rule.Name,
                ["opnamevolgorde"] = record.BookingOrderId == 0 ? "" : record.BookingOrderId.ToString(),
                ["opnamevolgorde_picklistvalue"] = PicklistName(store, "opnamevolgorde", record.BookingOrderId) ?? "",
                ["startdatum"] = Date(record.StartDate),
                ["einddatum"] = Date(record.EndDate),
                ["reden"] = record.ReasonId?.ToString() ?? "",
                ["reden_picklistvalue"] = record.ReasonId.HasValue ? PicklistName(store, "reden", record.ReasonId.Value) ?? "" : "",
                ["notes"] = record.Notes ?? "",
                ["behandelddoor"] = record.ReviewedBy ?? "",
                ["status"] = isRequest ? record.Status.ToString() : "",
                ["status_picklistvalue"] = isRequest ? PicklistName(store, "status", record.Status) ?? "" : "",
                ["afwijkend"] = record.Hours != null && record.Hours.Count > 0 ? "True" : "False",
                ["vr_verlofunits"] = UnitsName(store, rule),
                ["IsRequest"] = isRequest ? "1" : "0"
            };
            var detail = new T();
            foreach (var property in typeof(T).GetProperties())
            {
                if (values.TryGetValue(property.Name, out var value))
                    property.SetValue(detail, value);
            }
            return detail;
        }

        static AbsenceExistingDurationItem DurationItem(AbsenceData data, long employeeId, DateTime day, double requested)
        {
            var scheduled = ScheduleHours(data, employeeId, day);
            return new AbsenceExistingDurationItem
            {
                RecordDate = Date(day),
                JulianDate = ((int)day.ToOADate()).ToString(CultureInfo.InvariantCulture),
                HourlyRate = "0",
                JobHours = scheduled.ToString(CultureInfo.InvariantCulture),
                CompanyHours = "8",
                IsCompanyHoliday = "False",
                ResultingHours = scheduled,
                RequestedHours = requested
            };
        }

        #endregion
    }
}
