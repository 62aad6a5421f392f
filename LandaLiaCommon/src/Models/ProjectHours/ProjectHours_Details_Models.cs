/*
 * Backs the edit page for one project-hours line, meaning the hours per day for one project,
 * subproject and activity inside a week record. The constructor loads the selectable lines and the
 * day values from the server. The selectable lines feed three cascading dropdowns (project, then
 * subproject, then activity). The day values are kept so SaveDayLine can change them and post them
 * back. Both lists are static, so they persist across instances, and the dropdown and save methods
 * depend on an earlier successful load. Other methods insert a new line or a new day record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telrilor.MobileLib.ProjectHours;
using LandaLia.Common.Functions;
using LandaLia.Common.Models.BaseModel_Param;
using LandaLia.Common.Models.Dynamic;
using PortableRazor;

namespace LandaLia.Common.Models.ProjectHours
{
	public class ProjectHours_Details_Models : BaseModel
	{
		public long EmployeeId { get; set; }
		public string EmployeeName { get; set; }

		public int Year { get; set; }
		public int Week { get; set; }

		public DayLineValues DayLineValuesList { get; set; }
		public static List<DayLineValue> PostDayLineValuesList { get; set; }

		public int ProjectHourId { get; set; }
		public int ProjectId { get; set; }
		public string ProjectName { get; set; }

		public int SubProjectId { get; set; }
		public string SubProjectName { get; set; }

		public int ActivityId { get; set; }
		public string ActivityName { get; set; }

		public bool IsNew { get; set; }

		public bool IsReadOnly { get; set; }

		public DateTime MondayOfTheWeek { get; set; }

		public static List<ProjectHours_AvailableLines_Item> ProjectHours_AvailableLines_ItemList { get; set; }

		public Dictionary<string, string> ProjectDdl { get; set; }

		public ProjectHours_Details_Models()
		{

		}

		/// <summary>
		/// Blank ids become 0 for year, week and record, but -1 for project, subproject and
		/// activity. A -1 project marks a line that does not exist yet. Non-numeric text makes
		/// Convert.ToInt32 throw.
		/// </summary>
		public ProjectHours_Details_Models(string employeeId, string projectHourId, string projectid, string subprojectid, string activityid, 
			string year, string week, string employeeName, bool isEditable)
		{
			EmployeeId = StringManipulation_Functions.ConvertEmployeeId(employeeId);
			Year = !string.IsNullOrEmpty(year) ? Convert.ToInt32(year) : 0;
			Week = !string.IsNullOrEmpty(week)? Convert.ToInt32(week) : 0;
			ProjectHourId = !string.IsNullOrEmpty(projectHourId) ? Convert.ToInt32(projectHourId) : 0;
			ProjectId = !string.IsNullOrEmpty(projectid) ? Convert.ToInt32(projectid) : -1;
			SubProjectId = !string.IsNullOrEmpty(subprojectid) ? Convert.ToInt32(subprojectid) : -1;
			ActivityId = !string.IsNullOrEmpty(activityid) ? Convert.ToInt32(activityid) : -1;
			EmployeeName = employeeName;

			if (ProjectId == -1)
			{
				IsNew = true;
			}

			// Both fetches read the ids parsed above, so they must stay after them.
			var lines = Get_AvailableLines();

			var dayLines = Get_AvailableDayLines();

			// A failed call leaves stale or no lists, so its error is shown instead of the line.
			ErrorMessage = lines as string ?? dayLines as string;

			// This runs after the day-line fetch, which sets IsReadOnly from the server, so the
			// server's value cannot undo a caller's non-editable flag.
			if (!isEditable)
			{
				IsReadOnly = true;
			}

		}

		/// <summary>
		/// Returns either the error string or the lines. On an error the static list keeps its old
		/// value, so the constructor keeps the error for the page to show.
		/// </summary>
		private object Get_AvailableLines()
		{
			var param = new ProjectHours_Details_AvailableLine_Param()
			{
				UserSessionId = UserSessionId,
				ProjectHourId = ProjectHourId
			};

			var result = apiCaller.Get<List<ProjectHours_AvailableLines_Item>>(MakeProperApiCallUrl("ProjectHours/GetAvailableLines"), param);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			ProjectHours_AvailableLines_ItemList = (List<ProjectHours_AvailableLines_Item>)result.Item1.T;

			return ProjectHours_AvailableLines_ItemList;
		}

		
		/// <summary>
		/// On success, fills the names, the read-only flag and the Monday from the response, and
		/// keeps the day values in the static PostDayLineValuesList for SaveDayLine. On error none
		/// of these change and the error text is returned.
		/// </summary>
		public object Get_AvailableDayLines()
		{
			var param = new ProjectHours_Details_DayLine_Param()
			{
				UserSessionId = UserSessionId,
				ProjectHourId = ProjectHourId,
				ProjectId = ProjectId,
				SubProjectId = SubProjectId, 
				ActivityId = ActivityId
			};

			var result = apiCaller.Get<DayLineValues>(MakeProperApiCallUrl("ProjectHours/GetDaylineValues"), param);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			DayLineValuesList = (DayLineValues)result.Item1.T;

			// Week numbers here are ISO 8601, so week 1 is the week that holds the year's first
			// Thursday.
			MondayOfTheWeek = CalculateFirstDayofTheWeek(Year, Week);

			ProjectName = DayLineValuesList.ProjectName;
			SubProjectName = DayLineValuesList.SubprojectName;
			ActivityName = DayLineValuesList.ActivityName;
			IsReadOnly = DayLineValuesList.ReadOnly;

			PostDayLineValuesList = DayLineValuesList.DayLineData;

			return DayLineValuesList;
		}

		/// <summary>
		/// Groups the static lines by project id and takes one entry per group, giving name-to-id
		/// pairs. A null name becomes an empty key and a null id an empty value. Dictionary.Add
		/// throws if two projects share a name. Get_AvailableLines must have succeeded before this
		/// runs.
		/// </summary>
		public object Get_Project()
		{
			var projectGroups = ProjectHours_AvailableLines_ItemList.GroupBy(p => p.ProjectenId).ToList();

			ProjectDdl = new Dictionary<string, string>();
			foreach (var group in projectGroups)
			{
				var item = group.FirstOrDefault();
				if (item != null)
				{
					ProjectDdl.Add(item.ProjectNaam == null ? "" : item.ProjectNaam,
						item.ProjectenId.HasValue ? item.ProjectenId.ToString() : "");
				}
			}

			return ProjectDdl;
		}

		/// <summary>
		/// Keeps the lines of the given project, groups them by subproject and builds the pairs as
		/// Get_Project does. A blank projectId becomes -1, and the lifted == never matches a null
		/// ProjectenId, so lines without a project are left out.
		/// </summary>
		public object Get_SubProject(string projectId)
		{
			long? longProjectId = -1;
			if (!string.IsNullOrEmpty(projectId))
			{
				longProjectId = Convert.ToInt64(projectId);
			}

			var subProjectGroups = ProjectHours_AvailableLines_ItemList.Where(p => p.ProjectenId == longProjectId).
				GroupBy(p => p.DeelProjectenId).ToList();

			Dictionary<string, string> subProjectDdl = new Dictionary<string, string>();
			foreach (var group in subProjectGroups)
			{
				var item = group.FirstOrDefault();
				if (item != null)
				{
					subProjectDdl.Add(item.DeelProjectNaam == null ? "" : item.DeelProjectNaam,
						item.DeelProjectenId.HasValue ? item.DeelProjectenId.ToString() : "");
				}
			}

			return subProjectDdl;
		}

		/// <summary>
		/// Filters on both project and subproject, then groups by activity. A blank subProjectId
		/// becomes -1, so it matches only lines whose subproject id is -1.
		/// </summary>
		public object Get_Activity(string projectId, string subProjectId)
		{
			long? longProjectId = -1;
			if (!string.IsNullOrEmpty(projectId))
			{
				longProjectId = Convert.ToInt64(projectId);
			}

			long? longSubProjectId = -1;
			if (!string.IsNullOrEmpty(subProjectId))
			{
				longSubProjectId = Convert.ToInt64(subProjectId);
			}

			var activityGroups = ProjectHours_AvailableLines_ItemList.Where(p => p.ProjectenId == longProjectId && p.DeelProjectenId == longSubProjectId).
				GroupBy(p => p.ActiviteitenId).ToList();

			Dictionary<string, string> activityDdl = new Dictionary<string, string>();
			foreach (var group in activityGroups)
			{
				var item = group.FirstOrDefault();
				if (item != null)
				{
					activityDdl.Add(item.ActiviteitenNaam == null ? "" : item.ActiviteitenNaam,
						item.ActiviteitenId.HasValue ? item.ActiviteitenId.ToString() : "");
				}
			}

			return activityDdl;
		}

		private DateTime CalculateFirstDayofTheWeek(int year, int week)
		{
			return StringManipulation_Functions.FirstDateOfWeekISO8601(year, week);
		}

		/// <summary>
		/// Posts the whole static day-value list, including the changes made by SaveDayLine. The
		/// session id travels in the URL query.
		/// </summary>
		public object Post_UpdateLine()
		{
			var Url = new Uri(MakeProperApiCallUrl("ProjectHours/UpdateDayLineValues") + 
				StringManipulation_Functions.StringContentAsQueryString("UserSessionId=" + UserSessionId)
				);

			var result = apiCaller.Post<bool>(Url.ToString(), PostDayLineValuesList);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			return (bool)result.Item1.T;
		}

		/// <summary>
		/// Entries are separated by '|' and fields by '_'. The second field is the day record id
		/// and the last is the hours, so "d_12_7,5" gives id 12 and value 7.5. Entries with id -1
		/// are skipped, an id not in the list changes nothing, and a non-numeric id throws. The
		/// full list is then posted, so earlier values stay.
		/// </summary>
		public object SaveDayLine(string data)
		{
			var entries = data.Split('|');
			foreach (var item in entries)
			{
				var fields = item.Split('_');
				var recordId = Convert.ToInt64(fields.Skip(1).First());
				if (recordId == -1)
				{
					continue;
				}

				//parse value
				var value = ParseDoubleValue(fields.Skip(1).Last());

				// Select is lazy, so ToList is what forces the assignment to run on each matching
				// entry; without it no value would change.
				PostDayLineValuesList.Where(p => p.DayRecordId == recordId).Select(p => p.Value = value).ToList();

			}

			return Post_UpdateLine();
		}

		/// <summary>
		/// Reads ids from a query string such as "projecthourid=3&amp;projectid=5" and posts them
		/// as a day-line parameter, sending -1 for ids that are missing or blank. The session id is
		/// put in the URL, not in the posted object.
		/// </summary>
		public object Post_InsertNewLine(string parameters)
		{
			var param = new ProjectHours_Details_Param()
			{
				UserSessionId = UserSessionId
			};

			var Url = new Uri(MakeProperApiCallUrl("ProjectHours/InsertNewLine"));
			StringManipulation_Functions.AddContentAsQueryString(ref Url, param);

			var parametersList = PortableRazor.Web.HttpUtility.ParseQueryString((parameters)).ToList();

			var dayLineParam = new ProjectHours_Details_DayLine_Param()
			{
				ProjectHourId = ParseValue(parametersList, "projecthourid"),
				ProjectId = ParseValue(parametersList, "projectid"),
				SubProjectId = ParseValue(parametersList, "subprojectid"),
				ActivityId = ParseValue(parametersList, "activityid"),
			};


			var result = apiCaller.Post<bool>(Url.ToString(), dayLineParam);

			if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			return (bool)result.Item1.T;
		}
		
		/// <summary>
		/// Key matching is case-insensitive. A missing key, a blank value or a null list gives -1,
		/// and a non-numeric value throws.
		/// </summary>
		private long ParseValue(List<KeyValuePair<string, string>> parametersList, string key)
		{
			long toReturn = -1;
			key = key.ToLower();
			if (parametersList != null && parametersList.Any(p => p.Key.ToLower() == key))
			{
				if (!string.IsNullOrEmpty(parametersList.FirstOrDefault(p => p.Key.ToLower() == key).Value))
				{
					toReturn = Convert.ToInt64(parametersList.FirstOrDefault(p => p.Key.ToLower() == key).Value);
				}
			}
			return toReturn;
		}

		/// <summary>
		/// A comma is turned into a point and the text is parsed with the invariant culture, so
		/// "7,5" and "7.5" both give 7.5. Text that still fails gives -99; for example, "1.234,5"
		/// becomes "1.234.5" and fails.
		/// </summary>
		private double ParseDoubleValue(string value)
		{
			double returnValue = -99;
			//parse value
			value = value.ToLower();
			if (!double.TryParse(value.Replace(',', '.'), 
				System.Globalization.NumberStyles.Any, 
				System.Globalization.CultureInfo.InvariantCulture, 
				out returnValue))
			{
				return -99;
			}
			return returnValue;
		}

		/// <summary>
		/// Inserts a new day record into table "dagregistratie". A -1 id, a fresh row GUID and a
		/// zero value are always sent, followed by one field per parameter. Each parameter key must
		/// be one of the names in GetProperDataType, because the looked-up type is used without a
		/// null check.
		/// </summary>
		public object Post_InsertCurrent(List<KeyValuePair<string, string>> parametersList)
		{
			var param = new ProjectHours_Details_Param()
			{
				UserSessionId = UserSessionId
			};

			var Url = new Uri(MakeProperApiCallUrl("UserData/InsertData"));
			StringManipulation_Functions.AddContentAsQueryString(ref Url, param);

			var insertItem = new PostInsert_UserData_Item();
			insertItem.TableName = "dagregistratie";
			insertItem.Data = new List<Insert_Data_Item>();

			insertItem.Data.Add(new Insert_Data_Item() {
				FieldName = "dagregistratieid",
				FieldValue = -1,
				FieldDataType = DataTypes.dtLong
			});

			insertItem.Data.Add(new Insert_Data_Item()
			{
				FieldName = "rowguid",
				FieldValue = Guid.NewGuid(),
				FieldDataType = DataTypes.dtString
			});

			insertItem.Data.Add(new Insert_Data_Item() {
				FieldName = "waarde",
				FieldValue = 0,
				FieldDataType = DataTypes.dtFloat
			});

			var dataTypesList = GetProperDataType();
			
			foreach (var item in parametersList)
			{
				var modifiedData = new Insert_Data_Item();

				var fieldDataType = dataTypesList.FirstOrDefault(t => t.FieldName.ToLower() == item.Key.ToLower());

				modifiedData.FieldName = item.Key;
				var value = item.Value;
				// A blank value becomes null for a non-string field, so it is sent as null instead
				// of being cast. For a string field it becomes an empty string.
				if (string.IsNullOrEmpty(item.Value))
				{
					//in case of werknemerid, it's ok to have null as its value
					if (fieldDataType.FieldDataType != DataTypes.dtString)
					{
						value = null;
					}
					else
					{
						value = "";
					}
				}
				// Non-null values are converted to the field's type, looked up by type name
				// through Dynamic_Models.
				modifiedData.FieldValue = value == null ? null : Dynamic_Models.Cast(value,
					Dynamic_Models.GetDataTypes(fieldDataType.FieldDataType.ToString()), true);
				modifiedData.FieldDataType = fieldDataType.FieldDataType;

				insertItem.Data.Add(modifiedData);
			}

			var result = apiCaller.Post<bool>(Url.ToString(), insertItem);

			if (result != null && !string.IsNullOrEmpty(result.Item1.ErrorMessage))
			{
				return result.Item1.ErrorMessage;
			}

			return (bool)result.Item1.T;
		}

		/// <summary>
		/// Maps field names to types for Post_InsertCurrent; all five are long ids.
		/// </summary>
		private List<ProperDataTypeClass> GetProperDataType()
		{
			var dataTypes = new List<ProperDataTypeClass>();
			dataTypes.Add(new ProperDataTypeClass() {
				FieldName = "werknemerid",
				FieldDataType = DataTypes.dtLong
			});
			dataTypes.Add(new ProperDataTypeClass()
			{
				FieldName = "activiteitenid",
				FieldDataType = DataTypes.dtLong
			});
			dataTypes.Add(new ProperDataTypeClass()
			{
				FieldName = "deelprojectenid",
				FieldDataType = DataTypes.dtLong
			});
			dataTypes.Add(new ProperDataTypeClass()
			{
				FieldName = "projectenid",
				FieldDataType = DataTypes.dtLong
			});
			dataTypes.Add(new ProperDataTypeClass()
			{
				FieldName = "weekregistratieid",
				FieldDataType = DataTypes.dtLong
			});
			return dataTypes;
		}

		public class ProperDataTypeClass
		{
			public string FieldName { get; set; }
			public DataTypes FieldDataType { get; set; }
		}
	} 

	public class ProjectHours_Details_Param
	{
		public string UserSessionId { get; set; }
	}

	public class ProjectHours_Details_AvailableLine_Param : ProjectHours_Details_Param
	{
		public long ProjectHourId { get; set; }
	}

	public class ProjectHours_Details_DayLine_Param : ProjectHours_Details_Param
	{
		public long ProjectHourId { get; set; }
		public long ProjectId { get; set; }
		public long SubProjectId { get; set; }
		public long ActivityId { get; set; }
	}

	public class ProjectHours_UpdateLine_Param
	{
		public long DayRecordId { get; set; }
		public string DayName { get; set; }
		public double Value { get; set; }
		public long AbsenceId { get; set; }
		public string AbsenceColour { get; set; }
		public DateTime DayDate { get; set; }
	}

	public class ProjectHours_Details_DayLine_Item
	{
		public long ProjectHourId { get; set; }
		public long ProjectId { get; set; }
		public long SubProjectId { get; set; }
		public long ActivityId { get; set; }
	}

	public class ProjectHours_AvailableLines_Item
	{
		public long? ProjectenId { get; set; }
		public string ProjectNaam { get; set; }

		public long? DeelProjectenId { get; set; }
		public string DeelProjectNaam { get; set; }

		public int RegistratieType { get; set; }

		/// <summary>
		/// Always reads RegistratieType cast to the enum, and the setter discards any value
		/// assigned to it.
		/// </summary>
		public ProjectHours_AvailableLines_RegistratieTypeEnum RegistratieTypeEmun
		{
			get { return (ProjectHours_AvailableLines_RegistratieTypeEnum)RegistratieType; }
			set { }
		}

		public long? ActiviteitenId { get; set; }
		public string ActiviteitenNaam { get; set; }
	}
}
