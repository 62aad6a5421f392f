/*
 * Loads and saves one contact record through a dynamic page definition. The string constructor
 * fetches the "detail" page for table "relatiegegevens", then fills the first section's element
 * values from default data when the id is negative or from the stored record when it is positive.
 * Each Dynamic_Models call returns either a string, which is kept as ErrorMessage, or a payload.
 * Post_InsertOrUpdate goes the other way: it drops helper date keys from posted key/value pairs,
 * takes the record id from the primary-key pair, and posts an insert or an update to the UserData
 * API. Posted keys have the form "type_fieldname" and are split on underscores to get the data
 * type and the field name.
 */
using LandaLia.Common.Functions;
using LandaLia.Common.Models.BaseModel_Param;
using LandaLia.Common.Models.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Models.MyContacts
{
	public class MyContacts_Edit_Models : BaseModel
	{
		#region Properties
		/// <summary>
		/// Sign selects the mode: negative means a new record, positive means an existing record,
		/// and zero loads only the page definition.
		/// </summary>
		public long IdentifierId { get; set; }
		#endregion

		public MyContacts_Edit_Models()
		{
		}

		public MyContacts_Edit_Models(string identifierId)
		{
			// Convert.ToInt64 throws FormatException on non-numeric text and returns 0 for null,
			// so a null id loads no values.
			IdentifierId = Convert.ToInt64(identifierId);
			// DynamicPage must exist before Get_PageDefinition runs, because that method writes
			// into DynamicPage.PageDefinition.
			DynamicPage = new DynamicPageData
			{
				ViewModelName = "My_Contacts"
			};
			Get_PageDefinition();

			// If the definition call returned an error string, ErrorMessage is set and no element
			// values are filled.
			if (DynamicPage.PageDefinition != null)
			{
				if (IdentifierId < 0)
				{
					// Data controller names are matched case-insensitively. MergeElementValue must
					// follow Get_DefaultData because it reads the PageDetailsData list that call
					// builds.
					if (DynamicPage.PageDefinition.DataControllers.Any(p => p.Name.Equals("DefaultData", StringComparison.OrdinalIgnoreCase)))
					{
						Get_DefaultData();
						MergeElementValue();
					}
				}

				if (IdentifierId > 0)
				{
					// Loads the saved values straight into the first section's elements.
					if (DynamicPage.PageDefinition.DataControllers.Any(p => p.Name.Equals("GetSingleRecord", StringComparison.OrdinalIgnoreCase)))
					{
						Get_GetSingleRecord();
					}
				}
			}
		}

		#region HttpConnections
		public void Get_PageDefinition()
		{
			var param = new Dynamic_Params { UserSessionId = UserSessionId, PageModel = "detail", TableName = "relatiegegevens" };

			var results = new Dynamic_Models().GetPageDefinition(param);
			// A string result is treated as an error text rather than a page definition.
			if (results?.GetType() == typeof(string))
			{
				ErrorMessage = results.ToString();
			}
			else if (results != null)
			{
				DynamicPage.PageDefinition = (PageDefinition)results;
			}
		}

		public void Get_DefaultData()
		{
			var param = new DynamicDefaultData_Params
			{
				UserSessionId = UserSessionId,
				TableName = DynamicPage.PageDefinition.TableName,
				ParentFieldName = DynamicPage.PageDefinition.ParentKeyFieldName,
				ParentRecordId = IdentifierId.ToString()
			};

			var controller = DynamicPage.PageDefinition.DataControllers.FirstOrDefault(p => p.Name.Equals("DefaultData", StringComparison.OrdinalIgnoreCase));

			// Controller and action come from the page's "DefaultData" entry, so the endpoint is
			// defined by the page, not by this class.
			var results = new Dynamic_Models().GetPageDefaultData(controller.Controller, controller.Action, param);
			if (results?.GetType() == typeof(string))
			{
				ErrorMessage = results.ToString();
			}
			else if (results != null)
			{
				// Each array item carries FieldName, FieldValue and an integer FieldDataType.
				// GetDataTypes maps that integer to a type, and Cast converts FieldValue to it.
				var array = JArray.Parse(results.ToString());
				// Replaced on every call, so stale defaults from an earlier load are not kept.
				DynamicPage.PageDetailsData = new List<FieldData>();
				foreach (var token in array)
				{
					var data = new FieldData();
					var fieldName = token["FieldName"];
					var fieldValue = token["FieldValue"];
					var fieldDataType = token["FieldDataType"];

					data.FieldName = fieldName.ToString();
					data.FieldValue = Dynamic_Models.Cast(fieldValue, Dynamic_Models.GetDataTypes((int)fieldDataType), false);
					data.FieldDataType = (int)fieldDataType;

					DynamicPage.PageDetailsData.Add(data);
				}
			}
		}

		public void Get_GetSingleRecord()
		{
			var param = new DynamicSingleRecordData_Params
			{
				UserSessionId = UserSessionId,
				TableName = DynamicPage.PageDefinition.TableName,
				RecordId = IdentifierId.ToString()
			};

			var controller = DynamicPage.PageDefinition.DataControllers.FirstOrDefault(p => p.Name.Equals("GetSingleRecord", StringComparison.OrdinalIgnoreCase));

			var results = new Dynamic_Models().GetPageSingleRecordData(controller.Controller, controller.Action, param);
			if (results?.GetType() == typeof(string))
			{
				ErrorMessage = results.ToString();
			}
			else if (results != null)
			{
				// Only the first row of the returned list is used; an empty list leaves element
				// values untouched.
				var deserialized = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(results.ToString());
				if(deserialized != null && deserialized.Count > 0) { 
					var keyValues = deserialized.FirstOrDefault().ToList();

					// Only the first section is filled. Keys match DataFieldName
					// case-insensitively, and a missing key casts from "" so every element still
					// gets a typed value.
					foreach (var item in DynamicPage.PageDefinition.Detail.Sections.FirstOrDefault().Elements)
					{
						item.Value = keyValues.Any(p => p.Key.ToLower() == item.DataFieldName.ToLower()) ? keyValues.FirstOrDefault(p => p.Key.ToLower() == item.DataFieldName.ToLower()).Value : null;
						item.Value = Dynamic_Models.Cast(item.Value != null ? item.Value : "", Dynamic_Models.GetDataTypes(item.DataFieldType), false);
					}
				}
			}
		}
		#endregion

		#region Logic
		public void MergeElementValue()
		{
			// Mirrors Get_GetSingleRecord, but reads from PageDetailsData instead of a fetched
			// record.
			if (DynamicPage.PageDefinition.Detail.Sections.FirstOrDefault().Elements.Any())
			{
				foreach (var item in DynamicPage.PageDefinition.Detail.Sections.FirstOrDefault().Elements)
				{
					item.Value = DynamicPage.PageDetailsData.Any(p => p.FieldName.ToLower() == item.DataFieldName.ToLower()) ? DynamicPage.PageDetailsData.FirstOrDefault(p => p.FieldName.ToLower() == item.DataFieldName.ToLower()).FieldValue : null;
					item.Value = Dynamic_Models.Cast(item.Value != null ? item.Value : "", Dynamic_Models.GetDataTypes(item.DataFieldType), false);
				}
			}
		}
		#endregion

		#region Post
		public object Post_InsertOrUpdate(List<KeyValuePair<string, string>> parametersList)
		{
			var queryParam = new Dynamic_ApiCall_Param
			{
				UserSessionId = UserSessionId
			};

			// Helper date keys are removed first so LoopThroughData does not turn them into data
			// items.
			parametersList = CheckAndRemoveDateInputTextFromParamList(parametersList);

			// The "primaykeyfieldname" pair names the key field. The id is then taken from the
			// pair whose last underscore part matches that name; for example, "dtInt_contactid"
			// matches "ContactId". An empty id becomes -1, which selects insert.
			var PrimaryKeyName = parametersList.FirstOrDefault(p => p.Key.ToLower() == "primaykeyfieldname").Value.ToLower();
			if (parametersList.Any(p => p.Key.ToLower().Split('_').Last() == PrimaryKeyName))
			{
				var id = parametersList.FirstOrDefault(p => p.Key.ToLower().Split('_').Last() == PrimaryKeyName).Value;
				if (string.IsNullOrEmpty(id))
				{
					id = "-1";
				}
				IdentifierId = Convert.ToInt64(id);
			}

			// Defaults to UpdateData and switches to InsertData for a negative id. The session id
			// is added as a query string.
			var url = new Uri(MakeProperApiCallUrl("UserData/UpdateData"));
			if (IdentifierId < 0)
			{
				url = new Uri(MakeProperApiCallUrl("UserData/InsertData"));
			}
			StringManipulation_Functions.AddContentAsQueryString(ref url, queryParam);

			object parameterToSend = null;
			if (IdentifierId < 0)
			{
				parameterToSend = PrepareInsertParameters(parametersList);
			}
			else
			{
				parameterToSend = PrepareUpdateParameters(parametersList);
			}

			// Returns the API error text as a string, or otherwise the bool result, so callers
			// must check which type they got.
			var postResult = apiCaller.Post<bool>(url.ToString(), parameterToSend);

			if (postResult != null && !string.IsNullOrEmpty(postResult.Item1.ErrorMessage))
			{
				return postResult.Item1.ErrorMessage;
			}
			return (bool)postResult.Item1.T;
		}

		/// <summary>
		/// This is because POST_FILES has inside a hidden input for entered value by user for reading purpose
		/// Example:
		/// var datepicker = $("input[type=date][name=Value]").val();
		/// $('<input>').attr({
		/// 	type: 'hidden',
		/// 	name: 'Value' + 'Text',     <=================== This is where it gives suffix 'Text'
		/// 	value: datepicker
		/// }).appendTo('#subform_ContactsFields');
		/// 
		/// And we must remove it because our post can't read it because it is only for REACT.
		/// 
		/// P.S.
		/// It has a suffix of TextCombined* combinations
		/// </summary>
		/// <param name="parametersList"></param>
		List<KeyValuePair<string, string>> CheckAndRemoveDateInputTextFromParamList(List<KeyValuePair<string, string>> parametersList)
		{
			// For each suffix, every key plus the suffix forms a lookup key, and pairs equal to
			// one are removed. With "dtDate_Birth" and "dtDate_BirthText", the second is dropped.
			// A suffixed key is removed only while its base key exists. The list is changed in
			// place and also returned.
			var lookupList = parametersList.ToLookup(p => p.Key + "Text").ToList();
			if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
			{
				parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key));
			}

			lookupList = parametersList.ToLookup(p => p.Key + "TextCombined").ToList();
			if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
			{
				parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key));
			}

			lookupList = parametersList.ToLookup(p => p.Key + "TextCombinedDay").ToList();
			if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
			{
				parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key));
			}

			lookupList = parametersList.ToLookup(p => p.Key + "TextCombinedMonth").ToList();
			if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
			{
				parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key));
			}

			lookupList = parametersList.ToLookup(p => p.Key + "TextCombinedYear").ToList();
			if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
			{
				parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key));
			}

			return parametersList;
		}

		object PrepareInsertParameters(List<KeyValuePair<string, string>> parametersList)
		{
			var parameterToSend = new PostInsert_UserData_Item();
			parameterToSend.TableName = parametersList.FirstOrDefault(p => p.Key.ToLower() == "tablename").Value;
			// Both names are read before LoopThroughData removes their pairs from the list.
			var identifierName = parametersList.FirstOrDefault(p => p.Key.ToLower() == "primaykeyfieldname").Value.ToLower();
			var parentIdentifier = parametersList.FirstOrDefault(p => p.Key.ToLower() == "parentkeyfieldname").Value.ToLower();

			LoopThroughData(parametersList, parameterToSend);

			// A new record always sends -1 as its primary key and links to the current employee
			// through the parent key field.
			parameterToSend.Data.FirstOrDefault(p => p.FieldName.ToLower() == identifierName).FieldValue = "-1";
			parameterToSend.Data.FirstOrDefault(p => p.FieldName.ToLower() == parentIdentifier).FieldValue = UserEmployeeId;

			return parameterToSend;
		}

		object PrepareUpdateParameters(List<KeyValuePair<string, string>> parametersList)
		{
			var parameterToSend = new PostUpdate_UserData_Item();
			parameterToSend.TableName = parametersList.FirstOrDefault(p => p.Key.ToLower() == "tablename").Value;
			// The record to update is identified by IdentifierId, which Post_InsertOrUpdate set
			// from the posted key.
			parameterToSend.RecordId = IdentifierId;

			LoopThroughData(parametersList, parameterToSend);

			return parameterToSend;
		}

		/// <summary>
		/// Taking dynamic lets insert and update items share this code; each needs a settable Data
		/// that accepts List&lt;Insert_Data_Item&gt;. It removes the three metadata pairs from the
		/// caller's list.
		/// </summary>
		static void LoopThroughData(List<KeyValuePair<string, string>> parametersList, dynamic parameterToSend)
		{
			parameterToSend.Data = new List<Insert_Data_Item>();
			parametersList.Remove(parametersList.FirstOrDefault(p => p.Key.ToLower() == "tablename"));
			parametersList.Remove(parametersList.FirstOrDefault(p => p.Key.ToLower() == "primaykeyfieldname"));
			parametersList.Remove(parametersList.FirstOrDefault(p => p.Key.ToLower() == "parentkeyfieldname"));
			foreach (KeyValuePair<string, string> item in parametersList)
			{
				var value = item.Value;
				// An empty value is sent as null for every type except string; for example,
				// "dtInt_Age" with "" becomes null, while "dtString_Name" keeps "".
				if (string.IsNullOrEmpty(value))
				{
					var dataTypeName = item.Key.ToLower().Split('_').FirstOrDefault();
					if (dataTypeName != DataTypes.dtString.ToString().ToLower())
					{
						value = null;
					}
				}
				// The key prefix before the first underscore must be a DataTypes member name,
				// because Enum.Parse is case-sensitive here and throws on an unknown name. The
				// field name is the part after the last underscore.
				var insertData = new Insert_Data_Item
				{
					FieldName = item.Key.Split('_').LastOrDefault(),
					FieldValue = value == null ? null 
																			: Dynamic_Models.Cast(value, Dynamic_Models.GetDataTypes(item.Key.Split('_').FirstOrDefault()), true),
					FieldDataType = (DataTypes)Enum.Parse(typeof(DataTypes), item.Key.Split('_').FirstOrDefault())
				};
				parameterToSend.Data.Add(insertData);
			}
		}
		#endregion
	}
}
