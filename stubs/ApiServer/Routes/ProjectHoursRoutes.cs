// Part of the back-end stand-in: ProjectHours/* and the rights
// on week registrations ("weekregistratie", Request/GetRequestSecurityPemissions).
// Data/projecthours.json: the week statuses and their transitions, contract hours, activities,
// projects with sub-projects (who may book on them), and per employee the registered weeks (ISO
// weeks) with their lines and one value per day, Monday first.
using System.Globalization;
using Telrilor.MobileLib.ProjectHours;
using Telrilor.MobileLib.Shared;
using Telrilor.MobileShared.Shared;

namespace ApiServer.Routes
{
    public static class ProjectHoursRoutes
    {
        /// <summary>Week statuses (Data/projecthours.json).</summary>
        const long Submitted = 295, Approved = 296;

        /// <summary>RegistratieType of an activity booked in hours (158 = quantities).</summary>
        public const int Hours = 159;

        static readonly string[] DayNamesNl = { "ma", "di", "wo", "do", "vr", "za", "zo" };
        static readonly string[] DayNamesEn = { "mo", "tu", "we", "th", "fr", "sa", "su" };

        #region Data

        public class ProjectHoursData
        {
            public List<WeekStatus> Statuses { get; set; } = new List<WeekStatus>();
            /// <summary>The status of a newly created week.</summary>
            public long NewWeekStatus { get; set; }
            public List<Transition> Transitions { get; set; } = new List<Transition>();
            public List<ContractHour> ContractHours { get; set; } = new List<ContractHour>();
            public List<Activity> Activities { get; set; } = new List<Activity>();
            public List<Project> Projects { get; set; } = new List<Project>();
            public List<WeekRecord> Weeks { get; set; } = new List<WeekRecord>();

            internal bool Prepared;
            internal long NextDayRecordId = 90001;
        }

        public class WeekStatus
        {
            public long Seq { get; set; }
            public string Name { get; set; }
            /// <summary>Caption of the button that moves a week to this status.</summary>
            public string Button { get; set; }
            /// <summary>True: the week's lines, day values and notes may be changed.</summary>
            public bool Editable { get; set; }
        }

        public class Transition
        {
            public long From { get; set; }
            public long To { get; set; }
            /// <summary>True: only a manager of the employee (not the employee) may make it.</summary>
            public bool ManagerOnly { get; set; }
        }

        public class ContractHour
        {
            public long EmployeeId { get; set; }
            public double Hours { get; set; }
        }

        public class Activity
        {
            public long Id { get; set; }
            public string Name { get; set; }
            public int RegistratieType { get; set; }
        }

        public class Project
        {
            public long Id { get; set; }
            public string Name { get; set; }
            /// <summary>The employees who may book on the project.</summary>
            public List<long> Employees { get; set; } = new List<long>();
            public List<SubProject> SubProjects { get; set; } = new List<SubProject>();
        }

        public class SubProject
        {
            public long Id { get; set; }
            public string Name { get; set; }
            public List<long> Activities { get; set; } = new List<long>();
        }

        public class WeekRecord
        {
            public long ProjectHourId { get; set; }
            public long EmployeeId { get; set; }
            public int Year { get; set; }
            public int Week { get; set; }
            public long Status { get; set; }
            public string Notes { get; set; }
            public List<WeekLine> Lines { get; set; } = new List<WeekLine>();
        }

        public class WeekLine
        {
            public long ProjectId { get; set; }
            public long SubProjectId { get; set; }
            public long ActivityId { get; set; }
            /// <summary>Seven values, Monday to Sunday.</summary>
            public List<double> Values { get; set; } = new List<double>();
            /// <summary>The id of each day's record (given when the data is loaded).</summary>
            public List<long> DayRecordIds { get; set; } = new List<long>();
        }

        /// <summary>The client's ProjectHours_AvailableLines_Item.</summary>
        public class AvailableLine
        {
            public long? ProjectenId { get; set; }
            public string ProjectNaam { get; set; }
            public long? DeelProjectenId { get; set; }
            public string DeelProjectNaam { get; set; }
            public int RegistratieType { get; set; }
            public long? ActiviteitenId { get; set; }
            public string ActiviteitenNaam { get; set; }
        }

        /// <summary>The client's ProjectHours_CreateWeek_Param (ids as strings).</summary>
        public class CreateWeekBody
        {
            public string EmployeeId { get; set; }
            public string Week { get; set; }
            public string Year { get; set; }
            public bool CopyFromExisting { get; set; }
            public int CopyFromYear { get; set; }
            public int CopyFromWeek { get; set; }
        }

        /// <summary>The client's ProjectHours_SaveProject_Param.</summary>
        public class SaveWeekBody
        {
            public long RecordId { get; set; }
            public int NewStatus { get; set; }
            public string Notes { get; set; }
        }

        /// <summary>The module's data, with every day record given its id.</summary>
        public static ProjectHoursData Data(Store store)
        {
            lock (store.Lock)
            {
                var data = store.Module<ProjectHoursData>("projecthours");
                if (!data.Prepared)
                {
                    foreach (var line in data.Weeks.SelectMany(w => w.Lines))
                        GiveDayRecordIds(data, line);
                    data.Prepared = true;
                }
                return data;
            }
        }

        static void GiveDayRecordIds(ProjectHoursData data, WeekLine line)
        {
            while (line.Values.Count < 7)
                line.Values.Add(0);
            line.DayRecordIds = Enumerable.Range(0, 7).Select(_ => data.NextDayRecordId++).ToList();
        }

        #endregion

        public static void Map(Api api)
        {
            // The submitted weeks of the user's employees, waiting for the user's approval (Goedgekeurd).
            NotificationRoutes.OnApproval(6,
                c => Data(c.Store).Weeks.Where(w => w.Status == Submitted && NotificationRoutes.Reviews(c.User, w.EmployeeId))
                    .Select(w => new NotificationRoutes.Waiting { RecordId = w.ProjectHourId, EmployeeId = w.EmployeeId, Date = ISOWeek.ToDateTime(w.Year, w.Week, DayOfWeek.Monday),
                        Message = $"{c.Store.FindEmployee(w.EmployeeId)?.Naam} heeft week {w.Week} van {w.Year} ingediend." }),
                (c, id) =>
                {
                    var data = Data(c.Store);
                    var week = Week(c, data, id);
                    if (!Targets(c, data, week.EmployeeId, week.Status).Any(s => s.Seq == Approved))
                        throw new ApiError(400, $"You cannot approve week {week.Week} of {week.Year}.");
                    week.Status = Approved;
                });

            RequestRoutes.OnPermissions("weekregistratie", (c, employeeId, status) =>
            {
                var data = Data(c.Store);
                c.MyEmployee(employeeId);
                var known = data.Statuses.FirstOrDefault(s => s.Seq == status);
                return new RequestRoutes.SecurityPermissions
                {
                    CanView = true,
                    CanAdd = true,
                    CanUpdate = known == null || known.Editable,
                    CanDelete = false,
                    CanChangeStatus = known != null && Targets(c, data, employeeId, status).Any()
                };
            });

            // Query: UserSessionId, EmployeeId. The years with registered weeks, latest first.
            api.Get("ProjectHours/GetExistingYears", c =>
            {
                var employeeId = c.MyEmployee(c.RequiredLong("EmployeeId")).Id;
                return Data(c.Store).Weeks.Where(w => w.EmployeeId == employeeId).Select(w => w.Year).Distinct().OrderByDescending(y => y).ToList();
            });

            // Query: UserSessionId, EmployeeId, Year. The registered weeks of the year, latest first.
            api.Get("ProjectHours/GetExistingWeeks", c =>
            {
                var data = Data(c.Store);
                var employeeId = c.MyEmployee(c.RequiredLong("EmployeeId")).Id;
                var year = c.RequiredLong("Year");
                var weeks = new ProjectWeeks();
                weeks.AddRange(data.Weeks.Where(w => w.EmployeeId == employeeId && w.Year == year).OrderByDescending(w => w.Week).Select(w => ToProjectWeek(data, w)));
                return weeks;
            });

            // Query: UserSessionId, EmployeeId, Year. The weeks of the year not registered yet.
            api.Get("ProjectHours/GetAvailableWeeks", c =>
            {
                var data = Data(c.Store);
                var employeeId = c.MyEmployee(c.RequiredLong("EmployeeId")).Id;
                var year = ValidYear(c.RequiredLong("Year"));
                var weeks = new ProjectWeeks();
                weeks.AddRange(Enumerable.Range(1, ISOWeek.GetWeeksInYear(year))
                    .Where(week => !data.Weeks.Any(w => w.EmployeeId == employeeId && w.Year == year && w.Week == week))
                    .Select(week => new ProjectWeek { ProjectHourId = 0, Week = week, DisplayName = WeekName(week) }));
                return weeks;
            });

            // Query: UserSessionId, EmployeeId. Every registered week with its status, by year.
            api.Get("ProjectHours/GetEmployeeExistingOverviewRecords", c =>
            {
                var data = Data(c.Store);
                var employeeId = c.MyEmployee(c.RequiredLong("EmployeeId")).Id;
                var overview = new ProjectOverview();
                foreach (var year in data.Weeks.Where(w => w.EmployeeId == employeeId).GroupBy(w => w.Year).OrderByDescending(g => g.Key))
                {
                    var item = new ProjectOverviewYear { Year = year.Key };
                    item.ProjectWeeks.AddRange(year.OrderByDescending(w => w.Week).Select(w => ToProjectWeek(data, w)));
                    overview.Years.Add(item);
                }
                return overview;
            });

            // Query: UserSessionId, EmployeeId, Year, Week. The week's lines with their totals.
            api.Get("ProjectHours/GetWeekLinesOverview", c =>
            {
                var data = Data(c.Store);
                var employee = c.MyEmployee(c.RequiredLong("EmployeeId"));
                var year = c.RequiredLong("Year");
                var weekNumber = c.RequiredLong("Week");
                var week = data.Weeks.FirstOrDefault(w => w.EmployeeId == employee.Id && w.Year == year && w.Week == weekNumber)
                    ?? throw new ApiError(404, $"Week {weekNumber} of {year} has not been registered for {employee.Naam}.");

                var overview = new WeekLinesOverview
                {
                    ProjectHourId = week.ProjectHourId,
                    Year = week.Year,
                    Week = week.Week,
                    Notes = week.Notes ?? "",
                    ContractualHours = data.ContractHours.FirstOrDefault(h => h.EmployeeId == employee.Id)?.Hours ?? 0
                };
                overview.ProjectLines.AddRange(week.Lines.Select(l => ToOverviewLine(data, l)));
                overview.TotalRegisteredHours = overview.ProjectLines.Sum(l => l.TotalHours);
                overview.Difference = overview.TotalRegisteredHours - overview.ContractualHours;
                return overview;
            });

            // Query: UserSessionId, EmployeeId, CurrentStatus. The current status and those the
            // session user may move the employee's week to ([] for an unknown status).
            api.Get("ProjectHours/GetProjectHourStatusValues", c =>
            {
                var data = Data(c.Store);
                var employeeId = c.MyEmployee(c.RequiredLong("EmployeeId")).Id;
                var current = data.Statuses.FirstOrDefault(s => s.Seq == c.RequiredLong("CurrentStatus"));
                var values = new WorkflowPicklistValues();
                if (current != null)
                {
                    values.Add(ToPicklistValue(current));
                    values.AddRange(Targets(c, data, employeeId, current.Seq).Select(ToPicklistValue));
                }
                return values;
            });

            // POST; query UserSessionId; body ProjectHours_CreateWeek_Param. Creates the week in the
            // first status, with the lines (not the values) of the week to copy from when asked.
            api.Post("ProjectHours/InsertNewRecord", c =>
            {
                var data = Data(c.Store);
                var body = c.Body<CreateWeekBody>();
                if (!long.TryParse(body.EmployeeId, out var employeeId) || !int.TryParse(body.Year, out var year) || !int.TryParse(body.Week, out var weekNumber))
                    throw new ApiError(400, "Choose an employee, a year and a week.");
                var employee = c.MyEmployee(employeeId);
                ValidYear(year);
                if (weekNumber < 1 || weekNumber > ISOWeek.GetWeeksInYear(year))
                    throw new ApiError(400, $"Week {weekNumber} does not exist in {year}.");
                if (data.Weeks.Any(w => w.EmployeeId == employeeId && w.Year == year && w.Week == weekNumber))
                    throw new ApiError(400, $"Week {weekNumber} of {year} has already been registered for {employee.Naam}.");

                WeekRecord source = null;
                if (body.CopyFromExisting)
                {
                    source = data.Weeks.FirstOrDefault(w => w.EmployeeId == employeeId && w.Year == body.CopyFromYear && w.Week == body.CopyFromWeek)
                        ?? throw new ApiError(400, $"There is no week {body.CopyFromWeek} of {body.CopyFromYear} to copy from.");
                }

                var week = new WeekRecord
                {
                    ProjectHourId = data.Weeks.Select(w => w.ProjectHourId).DefaultIfEmpty(5500).Max() + 1,
                    EmployeeId = employeeId,
                    Year = year,
                    Week = weekNumber,
                    Status = data.NewWeekStatus,
                    Notes = ""
                };
                foreach (var line in source?.Lines ?? new List<WeekLine>())
                    week.Lines.Add(NewLine(data, line.ProjectId, line.SubProjectId, line.ActivityId));
                data.Weeks.Add(week);
                return true;
            });

            // POST; query UserSessionId; body ProjectHours_SaveProject_Param. Stores the notes and,
            // when NewStatus differs, moves the week along one of its transitions.
            api.Post("ProjectHours/UpdateProjectHourRequestStatus", c =>
            {
                var data = Data(c.Store);
                var body = c.Body<SaveWeekBody>();
                var week = Week(c, data, body.RecordId);
                var current = data.Statuses.First(s => s.Seq == week.Status);
                if (body.NewStatus != week.Status)
                {
                    if (!Targets(c, data, week.EmployeeId, week.Status).Any(s => s.Seq == body.NewStatus))
                    {
                        var target = data.Statuses.FirstOrDefault(s => s.Seq == body.NewStatus)?.Name ?? body.NewStatus.ToString();
                        throw new ApiError(400, $"You cannot change the status of week {week.Week} of {week.Year} from {current.Name} to {target}.");
                    }
                }
                else if (!current.Editable)
                {
                    throw NotEditable(week, current);
                }
                week.Notes = body.Notes ?? "";
                week.Status = body.NewStatus;
                return true;
            });

            // Query: UserSessionId, ProjectHourId. The project / sub-project / activity
            // combinations the week's employee may book on and the week does not hold yet.
            api.Get("ProjectHours/GetAvailableLines", c =>
            {
                var data = Data(c.Store);
                var week = Week(c, data, c.RequiredLong("ProjectHourId"));
                var lines = new List<AvailableLine>();
                foreach (var project in data.Projects.Where(p => p.Employees.Contains(week.EmployeeId)))
                    foreach (var sub in project.SubProjects)
                        foreach (var activity in sub.Activities.Select(a => data.Activities.First(x => x.Id == a)))
                        {
                            if (week.Lines.Any(l => l.ProjectId == project.Id && l.SubProjectId == sub.Id && l.ActivityId == activity.Id))
                                continue;
                            lines.Add(new AvailableLine
                            {
                                ProjectenId = project.Id,
                                ProjectNaam = project.Name,
                                DeelProjectenId = sub.Id,
                                DeelProjectNaam = sub.Name,
                                RegistratieType = activity.RegistratieType,
                                ActiviteitenId = activity.Id,
                                ActiviteitenNaam = activity.Name
                            });
                        }
                return lines;
            });

            // Query: UserSessionId, ProjectHourId, ProjectId, SubProjectId, ActivityId (-1 for a
            // new line: no days). The line's seven days, read-only when the week may not change.
            api.Get("ProjectHours/GetDaylineValues", c =>
            {
                var data = Data(c.Store);
                var week = Week(c, data, c.RequiredLong("ProjectHourId"));
                var projectId = c.RequiredLong("ProjectId");
                var subProjectId = c.RequiredLong("SubProjectId");
                var activityId = c.RequiredLong("ActivityId");
                var values = new DayLineValues
                {
                    ReadOnly = !data.Statuses.First(s => s.Seq == week.Status).Editable,
                    DayLineData = new List<DayLineValue>()
                };
                if (projectId == -1 && subProjectId == -1 && activityId == -1)
                    return values;

                var line = week.Lines.FirstOrDefault(l => l.ProjectId == projectId && l.SubProjectId == subProjectId && l.ActivityId == activityId)
                    ?? throw new ApiError(404, $"Week {week.Week} of {week.Year} has no such line.");
                var (project, sub, activity) = Names(data, line.ProjectId, line.SubProjectId, line.ActivityId);
                values.ProjectName = project;
                values.SubprojectName = sub;
                values.ActivityName = activity;
                var monday = ISOWeek.ToDateTime(week.Year, week.Week, DayOfWeek.Monday);
                var dayNames = c.User.LanguageSeq == 2 ? DayNamesEn : DayNamesNl;
                for (var i = 0; i < 7; i++)
                {
                    values.DayLineData.Add(new DayLineValue
                    {
                        DayRecordId = line.DayRecordIds[i],
                        DayName = dayNames[i],
                        DayDate = monday.AddDays(i),
                        Value = line.Values[i],
                        AbsenceId = 0,
                        AbsenceColour = "transparent"
                    });
                }
                return values;
            });

            // POST; query UserSessionId; body [DayLineValue]. Stores each value by DayRecordId
            // (all or none): hours 0 to 24 a day, quantities not below 0.
            api.Post("ProjectHours/UpdateDayLineValues", c =>
            {
                var data = Data(c.Store);
                var days = c.Body<List<DayLineValue>>();
                var changes = new List<(WeekLine Line, int Day, double Value)>();
                foreach (var day in days)
                {
                    var week = data.Weeks.FirstOrDefault(w => w.Lines.Any(l => l.DayRecordIds.Contains(day.DayRecordId)))
                        ?? throw new ApiError(404, $"Day record {day.DayRecordId} does not exist.");
                    c.MyEmployee(week.EmployeeId);
                    var status = data.Statuses.First(s => s.Seq == week.Status);
                    if (!status.Editable)
                        throw NotEditable(week, status);
                    var line = week.Lines.First(l => l.DayRecordIds.Contains(day.DayRecordId));
                    var index = line.DayRecordIds.IndexOf(day.DayRecordId);
                    var date = ISOWeek.ToDateTime(week.Year, week.Week, DayOfWeek.Monday).AddDays(index).ToString("dd-MM-yyyy");
                    var hours = data.Activities.First(a => a.Id == line.ActivityId).RegistratieType == Hours;
                    if (hours && (day.Value < 0 || day.Value > 24))
                        throw new ApiError(400, $"{date}: {day.Value.ToString(CultureInfo.InvariantCulture)} is not a number of hours from 0 to 24.");
                    if (!hours && day.Value < 0)
                        throw new ApiError(400, $"{date}: {day.Value.ToString(CultureInfo.InvariantCulture)} is not a quantity of 0 or more.");
                    changes.Add((line, index, day.Value));
                }
                foreach (var change in changes)
                    change.Line.Values[change.Day] = change.Value;
                return true;
            });

            // POST; query UserSessionId; body ProjectHours_Details_DayLine_Param (its
            // UserSessionId is null). Adds the line with seven empty days to the week.
            api.Post("ProjectHours/InsertNewLine", c =>
            {
                var data = Data(c.Store);
                var body = c.Body<InsertNewLine>();
                var week = Week(c, data, body.ProjectHourId);
                var status = data.Statuses.First(s => s.Seq == week.Status);
                if (!status.Editable)
                    throw NotEditable(week, status);
                var project = data.Projects.FirstOrDefault(p => p.Id == body.ProjectId && p.Employees.Contains(week.EmployeeId));
                var sub = project?.SubProjects.FirstOrDefault(s => s.Id == body.SubProjectId);
                if (sub == null || !sub.Activities.Contains(body.ActivityId))
                    throw new ApiError(400, "Choose a project, sub-project and activity that can be booked on.");
                if (week.Lines.Any(l => l.ProjectId == body.ProjectId && l.SubProjectId == body.SubProjectId && l.ActivityId == body.ActivityId))
                    throw new ApiError(400, $"Week {week.Week} of {week.Year} already has this line.");
                week.Lines.Add(NewLine(data, body.ProjectId, body.SubProjectId, body.ActivityId));
                return true;
            });
        }

        #region Helpers

        /// <summary>The week registration with this id, of an employee the user may act for.</summary>
        static WeekRecord Week(Call c, ProjectHoursData data, long projectHourId)
        {
            var week = data.Weeks.FirstOrDefault(w => w.ProjectHourId == projectHourId)
                ?? throw new ApiError(404, $"Week registration {projectHourId} does not exist.");
            c.MyEmployee(week.EmployeeId);
            return week;
        }

        static int ValidYear(long year)
        {
            if (year < 1900 || year > 2999)
                throw new ApiError(400, $"{year} is not a valid year.");
            return (int)year;
        }

        static ApiError NotEditable(WeekRecord week, WeekStatus status)
        {
            return new ApiError(400, $"Week {week.Week} of {week.Year} is {status.Name.ToLowerInvariant()} and can no longer be changed.");
        }

        /// <summary>The statuses the session user may move the employee's week to from this one.</summary>
        static IEnumerable<WeekStatus> Targets(Call c, ProjectHoursData data, long employeeId, long from)
        {
            var isOwnWeek = c.User.EmployeeId == employeeId;
            return data.Transitions
                .Where(t => t.From == from && (!t.ManagerOnly || !isOwnWeek))
                .Select(t => data.Statuses.First(s => s.Seq == t.To));
        }

        static WeekLine NewLine(ProjectHoursData data, long projectId, long subProjectId, long activityId)
        {
            var line = new WeekLine { ProjectId = projectId, SubProjectId = subProjectId, ActivityId = activityId };
            GiveDayRecordIds(data, line);
            return line;
        }

        static string WeekName(int week)
        {
            return $"Week {week}";
        }

        static ProjectWeek ToProjectWeek(ProjectHoursData data, WeekRecord week)
        {
            return new ProjectWeek
            {
                ProjectHourId = week.ProjectHourId,
                Week = week.Week,
                DisplayName = WeekName(week.Week),
                CurrentStatus = new StatusValue { ValueSeq = week.Status, DisplayValue = data.Statuses.First(s => s.Seq == week.Status).Name }
            };
        }

        static WorkflowPicklistValue ToPicklistValue(WeekStatus status)
        {
            return new WorkflowPicklistValue { PicklistValueSeq = status.Seq, PicklistValue = status.Name, DisplayValue = status.Button };
        }

        static (string Project, string SubProject, string Activity) Names(ProjectHoursData data, long projectId, long subProjectId, long activityId)
        {
            var project = data.Projects.First(p => p.Id == projectId);
            return (project.Name, project.SubProjects.First(s => s.Id == subProjectId).Name, data.Activities.First(a => a.Id == activityId).Name);
        }

        static OverviewLine ToOverviewLine(ProjectHoursData data, WeekLine line)
        {
            var (project, sub, activity) = Names(data, line.ProjectId, line.SubProjectId, line.ActivityId);
            var hours = data.Activities.First(a => a.Id == line.ActivityId).RegistratieType == Hours;
            var total = line.Values.Sum();
            return new OverviewLine
            {
                ProjectId = line.ProjectId,
                ProjectName = project,
                SubProjectId = line.SubProjectId,
                SubProjectName = sub,
                ActivityId = line.ActivityId,
                ActivityName = activity,
                IsAbsenceRuleData = false,
                AffectedDays = line.Values.Count(v => v != 0),
                TotalHours = hours ? total : 0,
                TotalValue = hours ? 0 : total
            };
        }

        #endregion
    }
}
