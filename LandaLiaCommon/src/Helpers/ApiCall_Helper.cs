/*
 * Holds the relative route strings, each in "Controller/Action" form, that the client appends to
 * its service address when calling the backend, grouped by feature area. The constants carry no
 * logic. MakeProperDynamicUrl builds the same form at run time from a controller name and an
 * action name passed in separately. Because the fields are public const, their values are copied
 * into any calling assembly at compile time, so a changed value here takes effect there only after
 * those callers are rebuilt.
 */
using LandaLia.Common.Models;
using System;
using System.Linq;

namespace LandaLia.Common.Helpers
{
	/// <summary>
	/// Static, with no fields to set up and no required order of calls; every member can be used
	/// directly.
	/// </summary>
	public static class ApiCall_Helper
	{
		#region list
		#region session
		//session
		public const string LoginUser = "Session/Loginuser";
		public const string LogoffUser = "Session/LogoffUser";
		public const string GetSession_IsSessionAlive = "Session/IsSessionAlive";
		public const string GetSession_KeepSessionAlive = "Session/KeepSessionAlive";
		public const string GetUserType = "Session/GetUserType";
		#endregion
		//dashboard
		public const string GetDashboard = "Dashboard/GetDashboardItems";
		//notifications
		public const string GetNotifications = "Notifications/GetActiveNotifications";
		/// <summary>
		/// The Get and Post prefixes on constant names are the only hint of how a route is meant to
		/// be called; nothing in this class ties a string to an HTTP method.
		/// </summary>
		public const string PostCloseNotification = "Notifications/CloseNotification";
		public const string PostApproveFromNotification = "Notifications/ApproveFromNotification";
		//employees
		public const string GetMyEmployeeList = "Employees/GetMyEmployeeList";
		public const string EmployeePresentInOwnList = "Employees/EmployeePresentInOwnList";
		//picklists
		public const string GetPickListValues = "Picklists/GetPicklistValues";
		//Absence
		public const string GetAbsenceDisplayYears = "Absence/GetAbsencesAllowancesDisplayYears";
		public const string GetEmployeeAbsenceAllowances = "Absence/GetEmployeeAbsenceAllowances";
		public const string GetAbsenceAllowanceDetails = "Absence/GetAbsenceAllowanceDetails";
		public const string GetAllowanceRules = "Absence/GetEmployeeAllowanceRules";
		public const string PostInsertAbsenceNewRequest = "Absence/InsertAbsenceRequest";
		public const string PostUpdateAbsenceNewRequest = "Absence/UpdateAbsenceRequest";
		public const string PostUpdateAbsenceRequestStatus = "Absence/UpdateAbsenceRequestStatus";
		public const string GetAbsenceRequestByAllowanceId = "Absence/GetSpecificAbsenceOrRequestDetail";
		public const string GetEmployeeAbsenceDetailsOnDate = "Absence/GetEmployeeAbsenceDetailsOnDate";
		public const string GetAbsenceExistingDurationPerDay = "Absence/GetAbsenceExistingDurationPerDay";
		public const string GetAbsenceDefaultDurationPerDay = "Absence/GetAbsenceDefaultDurationPerDay";
		public const string GetAbsenceRequestStatusValues = "Absence/GetAbsenceRequestStatusValues";
		public const string GetAbsenceListView = "Absence/GetEmployeeAbsencesForListview";
		public const string GetAbsenceCalendarView = "Absence/GetEmployeeAbsencesCalendarView";
		//Group Absence
		public const string GetGroupAbsenceAbsenceGroups = "GroupAbsence/GetAbsenceGroups";
		public const string GetGroupAbsenceAbsencesForGroupViewer = "GroupAbsence/GetAbsencesForGroupViewer";
		//ProjectHours
		public const string GetProjectHours_CanAccessModule = "ProjectHours/CanAccessModule";
		public const string GetProjectHours_ExistingYears = "ProjectHours/GetExistingYears";
		public const string GetProjectHours_ExistingWeeks = "ProjectHours/GetExistingWeeks";
		public const string GetProjectHours_AvailableWeeks = "ProjectHours/GetAvailableWeeks";
		public const string GetProjectHours_EmployeeExistingOverviewRecords = "ProjectHours/GetEmployeeExistingOverviewRecords";
		public const string GetProjectHours_WeekLinesOverview = "ProjectHours/GetWeekLinesOverview";
		public const string GetProjectHours_AvailableLines = "ProjectHours/GetAvailableLines";
		public const string GetProjectHours_DaylineValues = "ProjectHours/GetDaylineValues";
		public const string PostProjectHours_InsertNewRecord = "ProjectHours/InsertNewRecord";
		public const string PostProjectHours_UpdateDayLineValues = "ProjectHours/UpdateDayLineValues";
		public const string GetProjectHours_StatusValues = "ProjectHours/GetProjectHourStatusValues";
		public const string PostProjectHours_UpdateRequestStatus = "ProjectHours/UpdateProjectHourRequestStatus";
		public const string PostProjectHours_InsertNewLine = "ProjectHours/InsertNewLine";
		//Payslips
		public const string GetPayslipsEmployeePayslipRecords = "Payslips/GetEmployeePayslipRecords";
		public const string GetPayslipsEmployeePayslipAttachments = "Payslips/GetEmployeePayslipAttachments";
		public const string GetPayslipsEmployeePayslip = "Payslips/GetEmployeePayslip";
		//Employee Directory
		public const string GetEmployeeDetails = "EmployeeDirectory/GetEmployeeDetails";
		/// <summary>
		/// Listed under the directory area but routed to the Employees controller, the same
		/// controller as GetMyEmployeeList and EmployeePresentInOwnList.
		/// </summary>
		public const string GetEmployeeList = "Employees/GetEmployeeList";
		//Expenses
		public const string GetExpenseTypes = "Expenses/GetExpenseTypes";
		public const string GetExpenseStatusValues = "Expenses/GetExpenseStatusValues";
		public const string GetExpenseEmployeeExpense = "Expenses/GetEmployeeExpense";
		public const string GetExpenseEmployeeExpenseHistory = "Expenses/GetEmployeeExpenseHistory";
		public const string GetExpenseLines = "Expenses/GetExpenseLines";
		public const string GetExpenseDocument = "Expenses/GetExpenseDocument";
		public const string GetExpenseDocumentList = "Expenses/GetExpenseDocumentList";
		public const string PostExpense_InsertExpenseLine = "Expenses/InsertExpenseLine";
		public const string PostExpense_UpdateExpense = "Expenses/UpdateExpense";
		public const string PostExpense_AttachExpenseDocument = "Expenses/AttachExpenseDocument";
		public const string PostExpense_DeleteExpenseDocument = "Expenses/DeleteExpenseDocument";
		public const string GetExpense_CanInsertUpdateExpenseRecord = "Expenses/CanInsertUpdateExpenseRecord";
		//UserData
		public const string PostUserData_DeleteData = "UserData/DeleteData";
		public const string GetUserData_Data = "UserData/GetData";
		public const string GetUserData_DefaultData = "UserData/GetDefaultData";
		public const string GetUserData_SingleRecord = "UserData/GetSingleRecord";
		public const string PostUserData_InsertData = "UserData/InsertData";
		public const string PostUserData_UpdateData = "UserData/UpdateData";
		//My data
		public const string GetMyData_EmployeeCurrentAddress = "MyData/GetEmployeeCurrentAddress";
		public const string GetMyData_EmployeeCurrentMaritalStatus = "MyData/GetEmployeeCurrentMaritalStatus";
		public const string GetMyData_EmployeeAddressHistoryRecords = "MyData/GetEmployeeAddressHistoryRecords";
		public const string PostMyData_UpdateEmployeeAddress = "MyData/UpdateEmployeeAddress";
		public const string PostMyData_UpdateEmployeeMaritalStatus = "MyData/UpdateEmployeeMaritalStatus";
		/// <summary>
		/// These two entries sit in the My data group but point at the Employees controller, not
		/// MyData, so a change to that controller's routes affects them too.
		/// </summary>
		public const string GetMyData_GetEmployeePhoto = "Employees/GetEmployeePicture";
		public const string PostMyData_ChangeEmployeePicture = "Employees/ChangeEmployeePicture";
		public const string GetMyData_GetEmployeeCurrentMyDataRecord = "MyData/GetEmployeeCurrentMyDataRecord";
		//Change Passwords
		public const string GetRenewPasswordNecessary = "Security/GetRenewPasswordNecessary";
		public const string ChangeMyPassword = "Security/ChangeMyPassword";
		public const string GetPasswordPolicy = "Security/GetPasswordPolicy";
		//Two factor authentication
		public const string GetTokenStatus = "Tfa/GetTokenStatus";
		public const string RegisterCode = "Tfa/RegisterCode";
		public const string RequestNewCode = "Tfa/RequestNewCode";
		//Dynamic PageDefinitions
		public const string GetPageDefinition_PageDefinition = "PageDefinition/GetPageDefinition";
		public const string GetDynamic_Data = "DynamicData/GetData";
		/// <summary>
		/// Each string is sent exactly as written, so it must match the server action name
		/// character for character, spelling included.
		/// </summary>
		public const string GetRequest_SecurityPermissions = "Request/GetRequestSecurityPemissions";
		public const string GetRequest_StatuesValues = "Request/GetRequestStatuesValues";
		public const string GetRequest_DeleteConfirmation = "Request/GetRequestDeleteConfirmation";
		#endregion
		#region methods
		/// <summary>
		/// Joins a controller and an action into "Controller/Action" with exactly one separator,
		/// removing every '/' inside either part first, and returns an empty string when either
		/// part is null or empty. Example: controllerName "/Absence/" and actionName "GetData/"
		/// give "Absence/GetData".
		/// </summary>
		public static string MakeProperDynamicUrl(string controllerName, string actionName)
		{
			// IsNullOrEmpty lets whitespace through, so a name made of spaces is joined as it is
			// rather than rejected.
			if (!String.IsNullOrEmpty(controllerName) && !String.IsNullOrEmpty(actionName))
			{
				// Replace drops every slash, not just leading or trailing ones, so "Group/Absence"
				// becomes "GroupAbsence" and a nested path cannot be passed through here; the Any
				// check only skips Replace when no slash is present and does not change the
				// result.
				if (controllerName.Any(p => p == '/')) controllerName = controllerName.Replace("/", "");
				if (actionName.Any(p => p == '/')) actionName = actionName.Replace("/", "");
				return controllerName + "/" + actionName;
			}
			// Missing input gives an empty route, not an exception, so callers must check for it
			// before using the result.
			return "";
		}
		#endregion
	}
}
