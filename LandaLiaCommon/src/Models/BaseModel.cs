/*
 * Holds the state and call pattern that every model shares. The static members (API base, session
 * id, logged-in employee id, language and user info) are set at login and read by all instances
 * and subclasses. Each instance has its own ApiCaller and ErrorMessage. The call methods return
 * object: the server's error text as a string when the ResultObject carries one, otherwise the
 * payload cast from T, so callers test for a string first.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Plugin.DeviceInfo;
using System.Net.Http;

using Telrilor.MobileShared.Session;
using LandaLia.Common.Functions;
using LandaLia.Common.Models.BaseModel_Param;
using LandaLia.Common.Models.Employee;

namespace LandaLia.Common.Models
{
	public class BaseModel
	{
		public static string EnvironmentApiCallUrl { get; set; }
		public static string ImageFileRootUrl { get; set; }

		public string ErrorMessage { get; set; }

		public ApiCaller apiCaller = new ApiCaller();

		public Dynamic.DynamicPageData DynamicPage { get; set; }
		public static string UserSessionId { get; set; }
		public static long UserEmployeeId { get; set; }

		public static string Language { get; set; }

		public static UserInfo UserInformation { get; set; }

		/// <summary>
		/// This is plain concatenation, so EnvironmentApiCallUrl must already end where a relative
		/// path can follow.
		/// </summary>
		public static string MakeProperApiCallUrl(string uri)
		{
			return EnvironmentApiCallUrl + uri;
		}

		public object Get_MyEmployees(out long EmployeeId)
		{
			Employee_Models person = new Employee_Models();
			return person.Get_Data(out EmployeeId);
		}

		/// <summary>
		/// Does the same lookup, but the employee id written back is discarded.
		/// </summary>
		public object Get_MyEmployees()
		{
			long emp = -1;
			Employee_Models person = new Employee_Models();
			return person.Get_Data(out emp);
		}

		public object Get_PickListValues(string TableName, string FieldName)
		{
			var result = apiCaller.Get<List<PickListValues>>(MakeProperApiCallUrl("Picklists/GetPicklistValues"),
				"userSessionId=" + UserSessionId + "&TableName=" + TableName + "&FieldName=" + FieldName, true
				);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			return (List<PickListValues>) result.Item1.T;
		}

		public object PostUserData_DeleteData(string tableName, long recordId)
		{
			var param = new DeletePostData()
			{
				tablename = tableName,
				recordid = recordId
			};

			// The session id goes in the URL query, and the body carries only the table and record
			// id.
			var Url = new Uri(MakeProperApiCallUrl("UserData/DeleteData") +
				StringManipulation_Functions.StringContentAsQueryString("UserSessionId=" + UserSessionId));

			var result = apiCaller.Post<bool>( Url.ToString(), param);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			return (bool) result.Item1.T;
		}

		/// <summary>
		/// A logged-in employee id above zero wins over the list. Otherwise the first entry is
		/// used, and an empty list gives 0.
		/// </summary>
		internal long Get_SelectedEmployeeId(List<Employee_Item> emplData)
		{
			if (UserEmployeeId > 0)
			{
				return UserEmployeeId;
			}

			// Convert.ToInt64 turns a null result into 0, which is how the empty list yields 0.
			return Convert.ToInt64(emplData.FirstOrDefault()?.EmployeeId);
		}
	}
}
