/*
 * Loads an employee's absence allowances for one year from the API and turns the returned records
 * into display items whose amounts are already formatted as text. Each Get_ method sends a
 * parameter object or query string through the inherited apiCaller. It returns either the error
 * message as a string or a list of items, so callers tell failure from success by checking whether
 * the result is a string. The parameterless constructor resolves employee and year and then loads
 * the listing, the two-argument one loads only the listing, and the four-argument one loads only
 * the details of one allowance. A failure stops the remaining steps and leaves its text in
 * ErrorMessage.
 */
using LandaLia.Common.Functions;
using LandaLia.Common.Helpers;
using LandaLia.Common.Models;
using LandaLia.Common.Models.Employee;
using LandaLia.Shared.Absence;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Models.Absence
{
	#region models
	#region main classes
	public class Absence_Models : BaseModel
	{
		#region list
		/// <summary>
		/// Filled by LoadOrRefreshModelData; it stays unset when the four-argument constructor is
		/// used or an earlier load step fails.
		/// </summary>
		public List<AbsenceAllowances_Item> Listing { get; set; }
		/// <summary>
		/// Filled only by the four-argument constructor, from Get_AbsenceAllowancesDetails.
		/// </summary>
		public List<AbsenceAllowancesDetails_Item> AbsenceAllowancesDetailsList { get; set; }
		#endregion
		#region select
		/// <summary>
		/// EmployeeId is backed by a plain field so Get_Data can pass it as an out argument, which
		/// a property cannot be; that call sets the employee without going through the setter.
		/// </summary>
		private long fEmployeeId;
		public long EmployeeId
		{
			get
			{
				return fEmployeeId;
			}
			set
			{
				fEmployeeId = value;
			}
		}
		public string EmployeeName { get; set; }
		public int Year { get; set; }
		#endregion

		#region ctor
		public Absence_Models()
		{
			#region first load
			LoadOrRefreshModelData(true);
			#endregion
		}
		/// <summary>
		/// Skips the employee and year lookup: the given strings are converted directly
		/// (Convert.ToInt32 throws for non-numeric text and gives 0 for null), and only the listing
		/// is fetched for that pair.
		/// </summary>
		public Absence_Models(string employeeid, string year)
		{
			EmployeeId = StringManipulation_Functions.ConvertEmployeeId(employeeid);
			Year = Convert.ToInt32(year);
			LoadOrRefreshModelData(false);
		}
		/// <summary>
		/// Loads only one allowance's details; Listing and the display-year lookup are not touched,
		/// and EmployeeName is stored as given.
		/// </summary>
		public Absence_Models(string employeeid, string year, string employeeName, string absenceAllowanceid)
		{
			EmployeeId = StringManipulation_Functions.ConvertEmployeeId(employeeid);
			Year = Convert.ToInt32(year);
			EmployeeName = employeeName;
			#region selected absence allowance
			object response = Get_AbsenceAllowancesDetails(employeeid, year, absenceAllowanceid);
			//error in retrieving data
			if (response.GetType() == typeof(string))
			{
				ErrorMessage = response.ToString();
				return;
			}
			//success retrieving data
			AbsenceAllowancesDetailsList = (List<AbsenceAllowancesDetails_Item>)response;
			#endregion
		}
		#endregion
		#region methods
		/// <summary>
		/// Use this to Get fresh data (if previous data is passed)
		/// </summary>
		private void LoadOrRefreshModelData(bool IsFirst)
		{
			// On first load the employee and year must be resolved before the listing, because the
			// listing call reads EmployeeId and Year; with IsFirst false both are taken as already
			// set by the constructor.
			if (IsFirst)
			{
				#region employee list
				// Get_Data writes EmployeeId through its out argument, so this call has to run
				// before Get_EmployeeAbsenceAllowances below.
				object response = Get_Data();
				//error in retrieving data
				if (response.GetType() == typeof(string))
				{
					ErrorMessage = response.ToString();
					return;
				}
				#endregion
				#region years
				response = Get_DisplayYears();
				//error in retrieving data
				if (response.GetType() == typeof(string))
				{
					ErrorMessage = response.ToString();
					return;
				}
				//success retrieving data
				var listAbsenceDisplayYears = (List<Absence_DisplayYears_Item>)response;
				int currentYear = DateTime.Now.Year;
				// The current year is used when it lies inside the first returned range or no range
				// is returned; otherwise the range's EndYear is used. Example: range 2019 to 2022
				// with current year 2024 gives Year 2022.
				if (!listAbsenceDisplayYears.Any() || (currentYear <= listAbsenceDisplayYears.FirstOrDefault().EndYear && currentYear >= listAbsenceDisplayYears.FirstOrDefault().StartYear))
				{
					Year = currentYear;
				}
				else
				{
					Year = listAbsenceDisplayYears.FirstOrDefault().EndYear;
				}
				#endregion
			}
			#region listing
			// Runs in both modes; an error here leaves Listing as it was.
			object resp = Get_EmployeeAbsenceAllowances(EmployeeId, Year);
			//error in retrieving data
			if (resp.GetType() == typeof(string))
			{
				ErrorMessage = resp.ToString();
				return;
			}
			//success retrieving data
			Listing = (List<AbsenceAllowances_Item>)resp;
			#endregion
		}
		/// <summary>
		/// Use this to get needed data.
		/// </summary>
		public object Get_Data()
		{
			// A separate BaseModel performs the employee lookup; the id it writes through the out
			// argument lands in this model's fEmployeeId, and its return value is passed back
			// unchanged as the string-or-list result.
			BaseModel bm = new BaseModel();
			return bm.Get_MyEmployees(out fEmployeeId);
		}
		public object Get_DisplayYears()
		{
			Absence_Param param = new Absence_Param { UserSessionId = UserSessionId };
			// Startjaar and Eindjaar of each returned record are copied into StartYear and EndYear
			// in the API's order, which matters because LoadOrRefreshModelData checks only the
			// first range.
			var response = apiCaller.Get<List<LandaLia.Shared.Absence.AbsenceDisplayYears>>(MakeProperApiCallUrl(ApiCall_Helper.GetAbsenceDisplayYears), param);
			//error in retrieving data
			if (!string.IsNullOrEmpty(response.Item1.ErrorMessage))
			{
				return response.Item1.ErrorMessage;
			}
			//success retrieving data
			List<AbsenceDisplayYears> list = (List<AbsenceDisplayYears>)response.Item1.T;
			List<Absence_DisplayYears_Item> listToCheck = new List<Absence_DisplayYears_Item>();
			foreach (var year in list)
			{
				Absence_DisplayYears_Item displayYear = new Absence_DisplayYears_Item();
				displayYear.StartYear = year.Startjaar;
				displayYear.EndYear = year.Eindjaar;
				listToCheck.Add(displayYear);
			}
			return listToCheck;
		}
		public object Get_AllowanceRules()
		{
			// EmployeeId is sent as text because AllowanceRules_Param declares it as a string,
			// unlike AbsenceAllowances_Param, which uses a long.
			AllowanceRules_Param param = new AllowanceRules_Param { UserSessionId = UserSessionId, EmployeeId = EmployeeId.ToString() };
			var response = apiCaller.Get<List<LandaLia.Shared.Absence.AbsenceAllowanceRules>>(MakeProperApiCallUrl(ApiCall_Helper.GetAllowanceRules), param);
			//error in retrieving data
			if (!string.IsNullOrEmpty(response.Item1.ErrorMessage))
			{
				return response.Item1.ErrorMessage;
			}
			//success retrieving data
			List<AbsenceAllowanceRules> list = (List<AbsenceAllowanceRules>)response.Item1.T;
			List<AllowanceRules_Item> listToCheck = new List<AllowanceRules_Item>();
			foreach (var rule in list)
			{
				AllowanceRules_Item allowanceRule = new AllowanceRules_Item();
				allowanceRule.AbsenceRuleId = rule.Verlofregelingid;
				allowanceRule.AbsenceUnit_Name = rule.Verlofunits_picklistvalue;
				allowanceRule.AbsenceUnit = rule.Verlofunits;
				allowanceRule.Color = rule.Color;
				allowanceRule.Name = rule.Name;
				allowanceRule.Bookingorder = rule.Bookingorder;
				allowanceRule.Bookingorder_Name = rule.Bookingorder_picklistvalue;
				listToCheck.Add(allowanceRule);
			}
			return listToCheck;
		}
		public object Get_EmployeeAbsenceAllowances(long employeeId, int year)
		{
			AbsenceAllowances_Param param = new AbsenceAllowances_Param
			{
				UserSessionId = UserSessionId,
				EmployeeId = employeeId,
				Year = year
			};
			// Each returned allowance keeps its id, name, color and unit picklist value; Saldo is
			// turned into text by ConvertDoubleAsString using the model's Language.
			var response = apiCaller.Get<List<LandaLia.Shared.Absence.AbsenceAllowances>>(MakeProperApiCallUrl(ApiCall_Helper.GetEmployeeAbsenceAllowances), param);
			//error in retrieving data
			if (!string.IsNullOrEmpty(response.Item1.ErrorMessage))
			{
				return response.Item1.ErrorMessage;
			}
			//success retrieving data
			List<AbsenceAllowances> list = (List<AbsenceAllowances>)response.Item1.T;
			List<AbsenceAllowances_Item> listToCheck = new List<AbsenceAllowances_Item>();
			foreach (var item in list)
			{
				AbsenceAllowances_Item allowance = new AbsenceAllowances_Item();
				allowance.AbsenceAllowanceId = item.Toegestaanverlofid;
				allowance.AbsenceUnits = item.Verlofunits_picklistvalue;
				allowance.Color = item.Color;
				allowance.Name = item.Name;
				allowance.Saldo = StringManipulation_Functions.ConvertDoubleAsString(item.Saldo, Language);
				listToCheck.Add(allowance);
			}
			return listToCheck;
		}
		public object Get_AbsenceAllowancesDetails(string employeeId, string year, string absenceAllowanceid)
		{
			// Unlike the other calls, this one builds the query string by hand from UserSessionId
			// and the allowance id and passes true as a third argument instead of a parameter
			// object.
			var response = apiCaller.Get<List<LandaLia.Shared.Absence.AbsenceAllowancesDetails>>(MakeProperApiCallUrl(ApiCall_Helper.GetAbsenceAllowanceDetails), "userSessionId=" + UserSessionId + "&allowanceId=" + absenceAllowanceid, true);
			//error in retrieving data
			if (!string.IsNullOrEmpty(response.Item1.ErrorMessage))
			{
				return response.Item1.ErrorMessage;
			}
			//success retrieving data
			List<AbsenceAllowancesDetails> list = (List<AbsenceAllowancesDetails>)response.Item1.T;
			List<AbsenceAllowancesDetails_Item> listToCheck = new List<AbsenceAllowancesDetails_Item>();
			foreach (var item in list)
			{
				AbsenceAllowancesDetails_Item detail = new AbsenceAllowancesDetails_Item();
				detail.AbsenceAllowanceId = item.Toegestaanverlofid;
				detail.Enddate = item.Einddatum;
				// Every numeric amount goes through ConvertDoubleAsString with Language, so all
				// amounts on the details item are display text; the start and end dates are copied
				// as they come.
				detail.Lost = StringManipulation_Functions.ConvertDoubleAsString(item.Overgenomenverloren, Language);
				detail.Name = item.Name;
				detail.Saldo = StringManipulation_Functions.ConvertDoubleAsString(item.Saldo, Language);
				detail.Mutation = StringManipulation_Functions.ConvertDoubleAsString(item.Mutaties, Language);
				detail.Startdate = item.Startdatum;
				detail.TakenFromLastYear = StringManipulation_Functions.ConvertDoubleAsString(item.Overgenomen, Language);
				detail.TotalAmount = StringManipulation_Functions.ConvertDoubleAsString(item.Toegestaan, Language);
				detail.Used = StringManipulation_Functions.ConvertDoubleAsString(item.Gebruikt, Language);
				listToCheck.Add(detail);
			}
			return listToCheck;
		}
		#endregion
	}
	#endregion
	#region params
	/// <summary>
	/// Request parameters for the display-year lookup, which needs only the session.
	/// </summary>
	public class Absence_Param
	{
		public string UserSessionId { get; set; }
	}
	/// <summary>
	/// Parameters for the yearly allowance listing, filled from Get_EmployeeAbsenceAllowances'
	/// arguments.
	/// </summary>
	public class AbsenceAllowances_Param
	{
		public string UserSessionId { get; set; }
		public long EmployeeId { get; set; }
		public int Year { get; set; }
	}
	public class AllowanceRules_Param
	{
		public string UserSessionId { get; set; }
		public string EmployeeId { get; set; }
	}
	#endregion
	#region list items
	public class Absence_Item
	{
		public String Id { get; set; }
		public String Title { get; set; }
		public String Message { get; set; }
		public String Person { get; set; }
		public Absence_Enum ItemEnum { get; set; }
		public String ColorClass { get; set; }
		public String UniqueId { get; set; }
		public Boolean IsApproveAndDetails { get; set; }
	}
	public class AllowanceRules_Item
	{
		public string AbsenceRuleId { get; set; }
		public string Name { get; set; }
		public string Color { get; set; }
		public string Bookingorder { get; set; }
		public string Bookingorder_Name { get; set; }
		public string AbsenceUnit { get; set; }
		public string AbsenceUnit_Name { get; set; }
	}
	/// <summary>
	/// One range from Get_DisplayYears; both ends count as inside when the current year is tested
	/// against them.
	/// </summary>
	public class Absence_DisplayYears_Item
	{
		public int StartYear { get; set; }
		public int EndYear { get; set; }
	}
	/// <summary>
	/// Saldo holds text already formatted for Language rather than a number, so sorting or
	/// arithmetic on it needs parsing back first.
	/// </summary>
	public class AbsenceAllowances_Item
	{
		public string AbsenceAllowanceId { get; set; }
		public string Name { get; set; }
		public string Saldo { get; set; }
		public string Color { get; set; }
		public string AbsenceUnits { get; set; }
	}
	public class AbsenceAllowancesDetails_Item
	{
		public string AbsenceAllowanceId { get; set; }
		public string Name { get; set; }
		public string Startdate { get; set; }
		public string Enddate { get; set; }
		public string TotalAmount { get; set; }
		public string Used { get; set; }
		public string Mutation { get; set; }
		public string TakenFromLastYear { get; set; }
		public string Lost { get; set; }
		public string Saldo { get; set; }


	}
	#endregion
	#endregion
}
