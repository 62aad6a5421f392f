/*
 * Drives the week overview of project hours for one employee: the existing years, the weeks of the
 * chosen year, the lines, status and notes of the chosen week, the allowed status changes, and
 * creating or approving weeks. Static fields carry the previous employee, the previous year, a
 * just-saved flag, a reload flag and the current status across instances. These fields decide
 * whether a call keeps the caller's year and week or picks defaults. Get_ExistingYears may choose
 * Year, and Get_ExistingWeeks then uses it to load the week lines and permissions and to store the
 * status that Get_Status reads.
 */
using Telrilor.MobileLib.ProjectHours;
using Telrilor.MobileShared.Shared;
using LandaLia.Common.Functions;
using LandaLia.Common.Models.Employee;
using LandaLia.Common.Models.Dynamic;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;

namespace LandaLia.Common.Models.ProjectHours
{
    /// <summary>
    /// Sent to create a week, optionally copying the lines of an earlier year and week.
    /// </summary>
    public class ProjectHours_CreateWeek_Param
    {
        public string EmployeeId { get; set; }
        public string Week { get; set; }
        public string Year { get; set; }
        public bool CopyFromExisting { get; set; }
        public int CopyFromYear { get; set; }
        public int CopyFromWeek { get; set; }
    }

    public class ProjectHours_SaveProject_Param
    {
        public long RecordId { get; set; }
        public int NewStatus { get; set; }
        public string Notes { get; set; }
    }

    public class ProjectHours_Item
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string Person { get; set; }
        public ProjectHours_Enum ItemEnum { get; set; }
        public string ColorClass { get; set; }
        public string UniqueId { get; set; }
        public bool IsApproveAndDetails { get; set; }
    }

    public class ProjectHours_DisplayYears_Item
    {
        public int Years { get; set; }
    }

    public class ProjectHours_Models : BaseModel
    {
        /// <summary>
        /// A backing field is used so Get_Data can write the employee id into it through an out
        /// argument, which an auto-property does not allow.
        /// </summary>
        long fEmployeeId;
        public long EmployeeId
        {
            get { return fEmployeeId; }
            set { fEmployeeId = value; }
        }
        /// <summary>
        /// Holds the employee of the last Get_ExistingWeeks. When it differs from EmployeeId,
        /// Get_ExistingYears picks the latest year, and -2 forces the overview to reload.
        /// </summary>
        public static long EmployeeIdTemp { get; set; }
        public int Year { get; set; }
        public int AvailableYear { get; set; }
        /// <summary>
        /// Holds the year whose week was last chosen. A value of -1 or 0 makes the next
        /// Get_ExistingWeeks treat the year as changed.
        /// </summary>
        public static int YearTemp { get; set; }
        public int Week { get; set; }
        public int AvailableWeek { get; set; }
        public string Notes { get; set; }
        public WeekLinesOverview WeekLinesOverviewList { get; set; }
        public bool IsFirst { get; set; }
        public long CurrentStatus { get; set; }
        public string StatusValue { get; set; }
        /// <summary>
        /// Set by Post_CreateWeek and cleared by Get_ExistingWeeks once used, so a freshly created
        /// week stays selected instead of the first week.
        /// </summary>
        static bool _isNewWeekSaved { get; set; }
        /// <summary>
        /// When true, Get_ExistingWeeks keeps the Week already set instead of jumping to the first
        /// week.
        /// </summary>
        static bool _isReloading { get; set; }
        /// <summary>
        /// Holds the status of the last loaded week for Get_Status, which may run on another
        /// instance.
        /// </summary>
        static long _currentStatus { get; set; }

        public static ProjectOverview EmployeeExistingOverviewRecordsList { get; set; }
        public DynamicSecurityPermissions_Item SecurityStatuses { get; set; }
        public bool FromNotification { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectHours_Models() { }

        /// <summary>
        /// Opens the week of one record. The employee lookup runs first, then the argument replaces
        /// its id. The overview is searched for the record to set Year and Week and to turn on
        /// reloading so that week is kept. If the record is not found, Year stays 0 from
        /// LoadOrRefreshModelData and Week stays 0.
        /// </summary>
        public ProjectHours_Models(string employeeId, string projectHourId)
        {
            LoadOrRefreshModelData();
            EmployeeId = StringManipulation_Functions.ConvertEmployeeId(employeeId);
            EmployeeIdTemp = EmployeeId;
            long projectHourIdLong = (!string.IsNullOrEmpty(projectHourId)) ? Convert.ToInt64(projectHourId) : 0;
            Get_EmployeeExistingOverviewRecords();


            if (EmployeeExistingOverviewRecordsList != null &&
                EmployeeExistingOverviewRecordsList.Years.Any())
            {
                foreach (var item in EmployeeExistingOverviewRecordsList.Years)
                {
                    if (item.ProjectWeeks.Any(p => p.ProjectHourId == projectHourIdLong))
                    {
                        Year = item.Year;
                        Week = item.ProjectWeeks.FirstOrDefault(p => p.ProjectHourId == projectHourIdLong).Week;
                        _isReloading = true;
                    }
                }
            }
            SetAvailableYearAndWeek();
            FromNotification = true;
        }

        /// <summary>
        /// The week number follows the current culture's week rule and first day of the week, so it
        /// can differ from the ISO week used in the details model.
        /// </summary>
        void SetAvailableYearAndWeek()
        {
            AvailableYear = DateTime.Now.Year;
            var culture = DateTimeFormatInfo.CurrentInfo;
            var calendar = culture.Calendar;
            AvailableWeek = calendar.GetWeekOfYear(DateTime.Now, culture.CalendarWeekRule, culture.FirstDayOfWeek);
        }


        /// <summary>
        /// The argument is set first, so on a first load the employee lookup overwrites it. The
        /// overview records are fetched only when the employee changed, a week was just saved or a
        /// reload was asked. A first load always fetches, because EmployeeIdTemp is set to -2.
        /// </summary>
        public ProjectHours_Models(bool isFirst, string employeeid, string year, string week, bool reloadData)
        {
            EmployeeId = StringManipulation_Functions.ConvertEmployeeId(employeeid);
            Year = (!string.IsNullOrEmpty(year)) ? Convert.ToInt32(year) : 0;
            Week = (!string.IsNullOrEmpty(week)) ? Convert.ToInt32(week) : 0;
            IsFirst = isFirst;
            _isReloading = reloadData;
            if (IsFirst)
            {
                LoadOrRefreshModelData();
                EmployeeIdTemp = -2;//to trigger new
            }
            if (EmployeeIdTemp != EmployeeId || _isNewWeekSaved || _isReloading)
            {
                Get_EmployeeExistingOverviewRecords();
            }
            SetAvailableYearAndWeek();


        }

        /// <summary>
        /// A Year of 0 means no year is chosen yet.
        /// </summary>
        void LoadOrRefreshModelData()
        {

            Get_Data();
            Year = 0;
        }

        /// <summary>
        /// Uses a separate BaseModel so the employee id lands in fEmployeeId, and passes on the
        /// returned list or error text.
        /// </summary>
        public object Get_Data()
        {
            LandaLia.Common.Models.BaseModel baseModel = new LandaLia.Common.Models.BaseModel();
            return baseModel.Get_MyEmployees(out fEmployeeId);
        }

        /// <summary>
        /// Returns the years that have records. For a new employee, meaning EmployeeIdTemp differs,
        /// Year becomes the highest year in the list. A null or empty list clears the overview and
        /// sets YearTemp to 0.
        /// </summary>
        public object Get_ExistingYears()
        {
            ProjectHours_Years_Param yearParam = new ProjectHours_Years_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = EmployeeId.ToString()
            };

            Tuple<ResultObject> result = apiCaller.Get<List<int>>(MakeProperApiCallUrl("ProjectHours/GetExistingYears"), yearParam);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            List<int> yearList = (List<int>)result.Item1.T;


            if (yearList != null && yearList.Any())
            {
                if (EmployeeIdTemp != EmployeeId)
                {
                    Year = yearList.OrderByDescending(p => p).FirstOrDefault();
                }
            }
            else
            {
                WeekLinesOverviewList = null;
                YearTemp = 0;
            }
            return yearList;

        }

        /// <summary>
        /// Loads the weeks of Year, then the lines of Week. If Year differs from YearTemp, Week
        /// becomes the first returned week unless a new week was just saved or a reload was asked.
        /// The saved flag is then cleared and YearTemp is set, so the choice sticks for that year.
        /// With no weeks, the overview is cleared and Year is reset to 0.
        /// </summary>
        public object Get_ExistingWeeks()
        {
            ProjectHours_Weeks_Param weeksParam = new ProjectHours_Weeks_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = EmployeeId.ToString(),
                Year = Year.ToString()
            };

            var result = apiCaller.Get<ProjectWeeks>(MakeProperApiCallUrl("ProjectHours/GetExistingWeeks"), weeksParam);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            ProjectWeeks weekList = (ProjectWeeks)result.Item1.T;


            if (weekList != null && weekList.Any())
            {
                if (YearTemp != Year)
                {
                    if (!_isNewWeekSaved && !_isReloading)
                    {
                        Week = weekList.FirstOrDefault().Week;
                    }
                    _isNewWeekSaved = false;
                    YearTemp = Year;
                }
                Get_WeekLinesOverview(EmployeeId.ToString(), Year.ToString(), Week.ToString());
            }
            else
            {
                WeekLinesOverviewList = null;
                YearTemp = -1;
                Year = 0;
            }
            // This is set after both branches so the next Get_ExistingYears keeps the chosen Year
            // for this employee.
            EmployeeIdTemp = EmployeeId;
            if (WeekLinesOverviewList != null)
            {
                // Only updates the status if the overview contains this record. Otherwise, or
                // when no overview was loaded, CurrentStatus and StatusValue keep their previous
                // values.
                if (EmployeeExistingOverviewRecordsList != null && EmployeeExistingOverviewRecordsList.Years.Any(p => p.ProjectWeeks.Any(x => x.ProjectHourId == WeekLinesOverviewList.ProjectHourId)))
                {
                    CurrentStatus = EmployeeExistingOverviewRecordsList.Years.FirstOrDefault(p => p.Year == Year).ProjectWeeks.Where(p => p.ProjectHourId == WeekLinesOverviewList.ProjectHourId).FirstOrDefault().CurrentStatus.ValueSeq;
                    StatusValue = EmployeeExistingOverviewRecordsList.Years.FirstOrDefault(p => p.Year == Year).ProjectWeeks.Where(p => p.ProjectHourId == WeekLinesOverviewList.ProjectHourId).FirstOrDefault().CurrentStatus.DisplayValue;
                }
                Notes = WeekLinesOverviewList.Notes;
            }

            // Stored even when the status is unchanged, so Get_Status uses this week's status or
            // the one left from before.
            _currentStatus = CurrentStatus;
            Get_RequestSecurityPermissions();
            return weekList;
        }

        /// <summary>
        /// A status of 0 or below is sent as "-1". An error string from the lookup gives an empty
        /// permissions object instead of failing.
        /// </summary>
        public void Get_RequestSecurityPermissions()
        {
            var currentStatus = CurrentStatus;
            string statusId = "";
            if (currentStatus > 0)
            {
                statusId = currentStatus.ToString();
            }
            object permissions = new Dynamic_Models().Get_RequestSecurityPermissions("weekregistratie", EmployeeId.ToString(), (!string.IsNullOrEmpty(statusId) ? statusId : "-1"));

            if (permissions.GetType() == typeof(string))
            {
                SecurityStatuses = new DynamicSecurityPermissions_Item();
            }
            else
            {
                SecurityStatuses =(DynamicSecurityPermissions_Item)permissions;
            }
        }
        /// <summary>
        /// Asks for the statuses reachable from the static _currentStatus, so Get_ExistingWeeks
        /// must have run first, possibly on another instance.
        /// </summary>
        public object Get_Status()
        {
            ProjectHours_Status_Param statusParam = new ProjectHours_Status_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = EmployeeId.ToString(),
                CurrentStatus = _currentStatus
            };
            var result = apiCaller.Get<WorkflowPicklistValues>(MakeProperApiCallUrl("ProjectHours/GetProjectHourStatusValues"), statusParam);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            return (Telrilor.MobileShared.Shared.WorkflowPicklistValues)result.Item1.T;
        }
        /// <summary>
        /// On error, sets ErrorMessage and leaves WeekLinesOverviewList as it was, so a previous
        /// week's lines can remain.
        /// </summary>
        public void Get_WeekLinesOverview(string employeeId, string year, string week)
        {
            ProjectHours_WeekLines_Param record = new ProjectHours_WeekLines_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = employeeId,
                Year = year,
                Week = week
            };
            Tuple<ResultObject> results = apiCaller.Get<Telrilor.MobileLib.ProjectHours.WeekLinesOverview>(MakeProperApiCallUrl("ProjectHours/GetWeekLinesOverview"), record);
            if (!string.IsNullOrEmpty(results.Item1.ErrorMessage))
            {
                ErrorMessage = results.Item1.ErrorMessage;
                return;
            }
            WeekLinesOverviewList = (Telrilor.MobileLib.ProjectHours.WeekLinesOverview)results.Item1.T;


        }

        /// <summary>
        /// On success, sets YearTemp to -1 so the next Get_ExistingWeeks treats the year as
        /// changed. On error the static list keeps its last value.
        /// </summary>
        public void Get_EmployeeExistingOverviewRecords()
        {
            ProjectHours_Years_Param record = new ProjectHours_Years_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = EmployeeId.ToString()
            };
            Tuple<ResultObject> results = apiCaller.Get<ProjectOverview>(MakeProperApiCallUrl("ProjectHours/GetEmployeeExistingOverviewRecords"), record);
            if (!string.IsNullOrEmpty(results.Item1.ErrorMessage))
            {
                ErrorMessage = results.Item1.ErrorMessage;
                return;
            }
            EmployeeExistingOverviewRecordsList = (ProjectOverview)results.Item1.T;
            YearTemp = -1;
        }

        /// <summary>
        /// Returns 21 years, from ten before the current year to ten after it.
        /// </summary>
        public object Get_AvailableYears()
        {
            List<int> yearsAvailable = new List<int>();
            int yearnow = DateTime.Now.Year;
            for (int i = 0; i <= 20; i++)
            {
                yearsAvailable.Add((yearnow - 10) + i);
            }
            return yearsAvailable;
        }

        /// <summary>
        /// Calls GetAvailableWeeks. Blank arguments fall back to the current year from
        /// SetAvailableYearAndWeek and to this model's employee.
        /// </summary>
        public object Get_AvailableWeeks(string employeeId="",string year="")
        {
            string temp_Year = AvailableYear.ToString();
            string temp_Employee = EmployeeId.ToString();
            if (!string.IsNullOrEmpty(year))
            {
                temp_Year = year;
            }
            if (!string.IsNullOrEmpty(employeeId))
            {
                temp_Employee = employeeId;
            }
            ProjectHours_Weeks_Param record = new ProjectHours_Weeks_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = temp_Employee,
                Year = temp_Year
            };
            Tuple<ResultObject> results = apiCaller.Get<Telrilor.MobileLib.ProjectHours.ProjectWeeks>(MakeProperApiCallUrl("ProjectHours/GetAvailableWeeks"), record);
            if (!string.IsNullOrEmpty(results.Item1.ErrorMessage))
            {
                return results.Item1.ErrorMessage;
            }

            return (Telrilor.MobileLib.ProjectHours.ProjectWeeks)results.Item1.T;
        }
        /// <summary>
        /// Works like Get_AvailableWeeks but for weeks that already exist, and defaults to the
        /// chosen Year.
        /// </summary>
        public object Get_DisplayWeeks(string employeeId = "", string year = "")
        {
            string temp_Year =  Year.ToString();
            string temp_Employee =EmployeeId.ToString();
            if (!string.IsNullOrEmpty(year))
            {
                temp_Year = year;
            }
            if (!string.IsNullOrEmpty(employeeId))
            {
                temp_Employee = employeeId;
            }
            ProjectHours_Weeks_Param record = new ProjectHours_Weeks_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = temp_Employee,
                Year = temp_Year
            };
            Tuple<ResultObject> results = apiCaller.Get<Telrilor.MobileLib.ProjectHours.ProjectWeeks>(MakeProperApiCallUrl("ProjectHours/GetExistingWeeks"), record);
            if (!string.IsNullOrEmpty(results.Item1.ErrorMessage))
            {
                return results.Item1.ErrorMessage;
            }

            return (Telrilor.MobileLib.ProjectHours.ProjectWeeks)results.Item1.T;
        }
        /// <summary>
        /// Convert.ToBoolean accepts only "true" or "false" in any case, and the week numbers must
        /// be numeric, so other non-null text throws before the call. On success, _isNewWeekSaved
        /// is set so the next week load keeps the new week.
        /// </summary>
        public object Post_CreateWeek(string employeeId, string year, string week, string copyfromexisting, string copyfromyear, string copyfromweek)
        {
            ProjectHours_CreateWeek_Param record = new ProjectHours_CreateWeek_Param()
            {
                EmployeeId = employeeId,
                Year = year,
                Week = week,
                CopyFromExisting = Convert.ToBoolean(copyfromexisting),
                CopyFromWeek = Convert.ToInt32(copyfromweek),
                CopyFromYear = Convert.ToInt32(copyfromyear)
            };

            Uri uri = new Uri(MakeProperApiCallUrl("ProjectHours/InsertNewRecord") +
                            StringManipulation_Functions.StringContentAsQueryString(
                                "UserSessionId=" + UserSessionId));


            Tuple<ResultObject> results = apiCaller.Post<bool>(uri.ToString(), record);
            if (!string.IsNullOrEmpty(results.Item1.ErrorMessage))
            {
                _isNewWeekSaved = false;
                return results.Item1.ErrorMessage;
            }
            _isNewWeekSaved = true;
            return (bool)results.Item1.T;
        }

        /// <summary>
        /// Posts a status change with notes for one week record. The session id goes in the URL
        /// query, and non-numeric ids throw.
        /// </summary>
        public object Post_SaveProject(string recordId, string newStatus, string notes)
        {
            ProjectHours_SaveProject_Param record = new ProjectHours_SaveProject_Param()
            {
                RecordId = Convert.ToInt64(recordId),
                NewStatus = Convert.ToInt32(newStatus),
                Notes = notes
            };
            Uri uri = new Uri(MakeProperApiCallUrl("ProjectHours/UpdateProjectHourRequestStatus") +
                            StringManipulation_Functions.StringContentAsQueryString(
                                "UserSessionId=" + UserSessionId));


            Tuple<ResultObject> results = apiCaller.Post<bool>(uri.ToString(), record);
            if (!string.IsNullOrEmpty(results.Item1.ErrorMessage))
            {
                return results.Item1.ErrorMessage;
            }

            return (bool)results.Item1.T;
        }
    }
}
