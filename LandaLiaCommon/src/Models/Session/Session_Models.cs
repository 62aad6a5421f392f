/*
 * Logs users in and out and checks the session against the server. A successful login fills the
 * static session id, language, user info and employee id in BaseModel that every other model
 * reads. Logoff clears the session id and language.
 */
using System;
using Telrilor.MobileShared.Session;
using LandaLia.Common.Functions;
using PortableRazor;

namespace LandaLia.Common.Models.Session
{
	public class LoginUser_Param
	{
		public string Username { get; set; }
		public string Password { get; set; }
		public string DeviceId { get; set; }
		public string DeviceName { get; set; }
		public string LanguageSeq { get; set; }
		public string ModuleVersion { get; set; }
	}

	public class Session_Param
	{
		public string UserSessionId { get; set; }
	}

	public class Session_Models : BaseModel
	{
		/// <summary>
		/// The language is sent as "1" and the module version as fixed text. If the user-type call
		/// fails, or returns a type other than "0", "1" or "2", the new session is logged off and
		/// the error or a translated message is returned. UserEmployeeId is set only after that
		/// check passes.
		/// </summary>
		public object LoginUser(string username, string password, string deviceId, string deviceName)
		{
			var loginParam = new LoginUser_Param
			{
				Username = username, 
				Password = password, 
				DeviceId = deviceId, 
				DeviceName = deviceName,
				LanguageSeq = "1",
				ModuleVersion = "2.2.0"
			};

			var result = apiCaller.Get<UserInfo>(MakeProperApiCallUrl("Session/Loginuser"), loginParam);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			UserInformation = (UserInfo) result.Item1.T;

			UserSessionId = UserInformation.UsersessionId;
			// Seq 1 gives NL and seq 2 gives EN; any other value leaves Language as it was.
			if (UserInformation.DefaultLanguageSeq == 1)
			{
				Language = "NL";
			}
			else if (UserInformation.DefaultLanguageSeq == 2)
			{
				Language = "EN";
			}

			result = apiCaller.Get<string>(MakeProperApiCallUrl("Session/GetUserType"), 
				"userSessionId=" + UserSessionId, true);
			
			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				LogoffUser();
				return result.Item1.ErrorMessage;
			}

			//important
			string userType = (string)result.Item1.T;
			if (string.IsNullOrEmpty(userType) || (!userType.Equals("0") && !userType.Equals("1") && !userType.Equals("2") ))
			{
				string message = Translation_Functions.GetTranslation("General_Error_Onvoldoende_Rechten");
				LogoffUser();
				return message;
			}
			UserEmployeeId = UserInformation.EmployeeId;

			return UserInformation;
		}

		/// <summary>
		/// The session id and language are cleared only when the server answers true; the user info
		/// and employee id are kept.
		/// </summary>
		public object LogoffUser()
		{
			var result = apiCaller.Get<bool>(MakeProperApiCallUrl("Session/LogoffUser"),
				"userSessionId=" + UserSessionId, true);
			
			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			if ((bool)result.Item1.T)
			{
				UserSessionId = null;
				Language = null;
				return true;
			}

			return false;
		}

		public object IsSessionAlive()
		{

			var sessionParam = new Session_Param
			{
				UserSessionId = UserSessionId
			};

			var result = apiCaller.Get<bool>(MakeProperApiCallUrl("Session/IsSessionAlive"), sessionParam);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			return (bool)result.Item1.T;
		}

		/// <summary>
		/// Uses the same request shape as IsSessionAlive, sent to the keep-alive endpoint.
		/// </summary>
		public object KeepSessionAlive()
		{

			var sessionParam = new Session_Param
			{
				UserSessionId = UserSessionId
			};

			var result = apiCaller.Get<bool>(MakeProperApiCallUrl("Session/KeepSessionAlive"), sessionParam);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			return (bool)result.Item1.T;
		}
	}
}
