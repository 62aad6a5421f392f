/*
 * Query parameter objects for the week overview calls. Each class adds one field to its base,
 * going from session id to employee, year and week, with a status branch off the employee level.
 */
using Telrilor.MobileLib.ProjectHours;
using LandaLia.Common.Functions;
using LandaLia.Common.Models.BaseModel_Param;

namespace LandaLia.Common.Models.ProjectHours
{
	public class ProjectHours_Param
	{
		public string UserSessionId { get; set; }
	}

	public class ProjectHours_Years_Param : ProjectHours_Param
	{
        public string EmployeeId { get; set; }
    }

	public class ProjectHours_Weeks_Param : ProjectHours_Years_Param
	{
		public string Year { get; set; }
	}

	public class ProjectHours_WeekLines_Param : ProjectHours_Weeks_Param
	{
		public string Week { get; set; }
	}

	public class ProjectHours_Status_Param : ProjectHours_Years_Param
	{
		public long CurrentStatus { get; set; }
	}
}
