/*
 * Loads and saves one overtime request record through a generic dynamic-page service. The
 * two-argument constructor fetches the page definition for table "overurenaanvragen". It fills the
 * elements of the first detail section with default values when the id is negative, or with the
 * stored record when it is positive. It then snapshots the page into the static OriginalData and
 * fetches security permissions keyed by the current workflow status. Post_InsertOrUpdate strips
 * helper text entries from posted key/value pairs, chooses insert or update from the primary key
 * value, builds typed field items through LoopThroughData and posts them to the UserData API.
 * Service results that are strings are stored in ErrorMessage or returned rather than thrown.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using LandaLia.Common.Functions;
using LandaLia.Common.Models.Dynamic;
using LandaLia.Common.Models.BaseModel_Param;

namespace LandaLia.Common.Models.OverTime
{
    public class OverTime_Edit_Models : BaseModel
    {
        public long IdentifierId { get; set; }
        public long EmployeeId { get; set; }

        /// <summary>
        /// Static, so shared by every instance: it holds the page of the most recent two-argument
        /// construction. PrepareUpdateParameters compares posted values against it, so an update
        /// needs that constructor to have run first.
        /// </summary>
        static DynamicPageData OriginalData { get; set; }

        /// <summary>
        /// DynamicPage is not created here. The posting path still works because it reads only the
        /// parameter list, EmployeeId, IdentifierId and OriginalData. An empty or null id becomes
        /// -1.
        /// </summary>
        public OverTime_Edit_Models(string employeeId)
        {
            EmployeeId = string.IsNullOrEmpty(employeeId) ? -1 : Convert.ToInt64(employeeId);
        }

        public OverTime_Edit_Models(string identifierId, string employeeId)
        {
            // Convert.ToInt64 turns a null string into 0, and an id of 0 takes neither the
            // default-data nor the single-record branch below; an empty string throws
            // FormatException.
            IdentifierId = Convert.ToInt64(identifierId);
            DynamicPage = new DynamicPageData();
            DynamicPage.ViewModelName = "OverTime";
            // With no employee given, the logged-in user's own employee id is used.
            DynamicPage.EmployeeId = string.IsNullOrEmpty(employeeId) ? UserEmployeeId : Convert.ToInt64(employeeId);

            Get_PageDefinition();

            // A failed definition fetch leaves PageDefinition unset and ErrorMessage filled, so
            // loading, the snapshot and permissions are all skipped.
            if (DynamicPage.PageDefinition != null)
            {
                // A negative id means a new record: defaults are fetched and copied onto the
                // elements only when the definition names a DefaultData controller.
                if (IdentifierId < 0)
                {
                    if (DynamicPage.PageDefinition.DataControllers.Any(p => p.Name.Equals("DefaultData", StringComparison.OrdinalIgnoreCase)))
                    {
                        Get_DefaultData();
                        MergeElementValue();
                    }
                }
                if (IdentifierId > 0)
                {

                    if (DynamicPage.PageDefinition.DataControllers.Any(p => p.Name.Equals("GetSingleRecord", StringComparison.OrdinalIgnoreCase)))
                    {
                        Get_GetSingleRecord();
                    }
                }

                // Stores the same object, not a copy, in the static snapshot, after values are
                // loaded so later updates can compare against them.
                OriginalData = DynamicPage;
                
                
                // Runs last because it reads the workflow status element's value that the loading
                // steps just filled.
                Get_RequestSecurityPermissions();

            }

        }

        public void Get_PageDefinition()
        {
            var parameters = new Dynamic_Params()
            {
                UserSessionId = UserSessionId,
                PageModel = "detail",
                TableName = "overurenaanvragen",
            };

            var pageDefinition = new Dynamic_Models().GetPageDefinition(parameters);
            // The service returns a string on error and a PageDefinition otherwise; the string
            // goes to ErrorMessage and nothing is assigned.
            if (pageDefinition?.GetType() == typeof(string)) { ErrorMessage = pageDefinition.ToString(); return; }

            if (pageDefinition != null) { DynamicPage.PageDefinition = (PageDefinition)pageDefinition; }

        }

        public void Get_DefaultData()
        {
            var parameters = new DynamicDefaultData_Params()
            {
                UserSessionId = UserSessionId,
                TableName = DynamicPage.PageDefinition.TableName,
                ParentFieldName = DynamicPage.PageDefinition.ParentKeyFieldName,
                ParentRecordId = IdentifierId.ToString(),
            };

            var defaultDataController = DynamicPage.PageDefinition.DataControllers.FirstOrDefault(p => p.Name.Equals("DefaultData", StringComparison.OrdinalIgnoreCase));
            // Controller and action come from the definition's DefaultData entry, whose presence
            // the constructor already checked. ParentRecordId carries the negative identifier.
            var defaultData = new Dynamic_Models().GetPageDefaultData(defaultDataController.Controller, defaultDataController.Action, parameters);
            if (defaultData?.GetType() == typeof(string)) { ErrorMessage = defaultData.ToString(); return; }

            if (defaultData != null)
            {

                // The text is parsed as a JSON array of objects with FieldName, FieldValue and
                // FieldDataType. Each value is cast to the type given by its integer FieldDataType
                // code, and the new list replaces any earlier PageDetailsData.
                var jResults = JArray.Parse(defaultData.ToString());
                DynamicPage.PageDetailsData = new List<FieldData>();

                foreach (var res in jResults)
                {
                    var fieldData = new FieldData();

                    JToken fieldName = res["FieldName"];
                    JToken fieldValue = res["FieldValue"];
                    JToken fieldType = res["FieldDataType"];

                    fieldData.FieldName = fieldName.ToString();
                    fieldData.FieldValue = Dynamic_Models.Cast(fieldValue, Dynamic_Models.GetDataTypes((int)fieldType), false);
                    fieldData.FieldDataType = (int)fieldType;

                    DynamicPage.PageDetailsData.Add(fieldData);

                }

            }
        }

        public void Get_GetSingleRecord()
        {
            var parameters = new DynamicSingleRecordData_Params()
            {
                UserSessionId = UserSessionId,
                TableName = DynamicPage.PageDefinition.TableName,
                RecordId = IdentifierId.ToString(),
            };

            var singleRecordController = DynamicPage.PageDefinition.DataControllers.FirstOrDefault(p => p.Name.Equals("GetSingleRecord", StringComparison.OrdinalIgnoreCase));
            var singleRecordData = new Dynamic_Models().GetPageSingleRecordData(singleRecordController.Controller, singleRecordController.Action, parameters);
            if (singleRecordData?.GetType() == typeof(string)) { ErrorMessage = singleRecordData.ToString(); return; }

            if (singleRecordData != null)
            {

                // The record comes back as a list of rows, each a column-to-string map; only the
                // first row is used.
                var result = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(singleRecordData.ToString());
                if (result != null && result.Count > 0)
                {
                    var valueResult = result.FirstOrDefault().ToList();

                    foreach (var item in DynamicPage.PageDefinition.Detail.Sections.FirstOrDefault().Elements)
                    {
                        // Matching ignores case, so column "Status" fills an element whose
                        // DataFieldName is "status". Elements with no matching column are reset to
                        // null, and only the first section's elements are filled.
                        item.Value = valueResult.Any(p => p.Key.ToLower() == (item.DataFieldName.ToLower())) ? valueResult.FirstOrDefault(p => p.Key.ToLower() == (item.DataFieldName.ToLower())).Value : null;
                    }

                }

            }
        }

        public void MergeElementValue()
        {
            if (DynamicPage.PageDefinition.Detail.Sections.FirstOrDefault().Elements.Any())
            {
                foreach (var item in DynamicPage.PageDefinition.Detail.Sections.FirstOrDefault().Elements)
                {
                    // Same case-insensitive match as the single-record load, but against the
                    // default field list; unmatched elements get null.
                    item.Value = DynamicPage.PageDetailsData.Any(p => p.FieldName.ToLower() == (item.DataFieldName.ToLower())) ? DynamicPage.PageDetailsData.FirstOrDefault(p => p.FieldName.ToLower() == (item.DataFieldName.ToLower())).FieldValue : null;
                }
            }

        }

        public void Get_RequestSecurityPermissions()
        {
            // Takes the first element of the first section whose ElementType equals the
            // etWorkflowStatus name; any missing level in the chain yields null.
            dynamic workflowStatusId = DynamicPage.PageDefinition.Detail?.Sections.FirstOrDefault()?.Elements?.FirstOrDefault(p => p.ElementType == ElementTypes.etWorkflowStatus.ToString())?.Value;

            var workflowStatusIdString = "";
            if (workflowStatusId != null)
            {
                workflowStatusIdString = workflowStatusId.ToString();
            }

            // A missing or empty status is sent as "-1".
            var securityPermissions = new Dynamic_Models().Get_RequestSecurityPermissions(DynamicPage.PageDefinition.TableName, DynamicPage.EmployeeId.ToString(), !string.IsNullOrEmpty(workflowStatusIdString) ? workflowStatusIdString : "-1");
            if (securityPermissions.GetType() == typeof(string)) { ErrorMessage = securityPermissions.ToString(); return; }

            DynamicPage.PageDefinition.Detail.PageSecurityPermissions = (DynamicSecurityPermissions_Item)securityPermissions;
        }

        public object Post_InsertOrUpdate(List<KeyValuePair<string, string>> parametersList)
        {
            var queryParam = new Dynamic_ApiCall_Param() { UserSessionId = UserSessionId };

            // The list is changed in place, so the caller's list also loses the helper entries
            // and, later, the metadata entries.
            parametersList = CheckAndRemoveDateInputTextFromParamList(parametersList);

            // The list must hold a "primaykeyfieldname" entry. Posted keys have the form
            // type_field, so the primary key's key is rebuilt: a value "RecordId" gives
            // "dtlong_recordid", matched without case.
            string PrimaryKeyName = ($"{DataTypes.dtLong.ToString()}" + "_" + parametersList.FirstOrDefault(p => p.Key.ToLower() == "primaykeyfieldname").Value.ToLower()).ToLower();

            if (parametersList.Any(p => p.Key.ToLower() == PrimaryKeyName))
            {
                var identifierValue = parametersList.FirstOrDefault(p => p.Key.ToLower() == PrimaryKeyName).Value;
                // An empty primary key value means a new record, so it becomes -1. When the key is
                // absent, IdentifierId keeps its constructor value.
                if (string.IsNullOrEmpty(identifierValue)) { identifierValue = "-1"; }
                IdentifierId = Convert.ToInt64(identifierValue);
            }

            var endPointUrl = new Uri(MakeProperApiCallUrl("UserData/UpdateData"));
            // Only negative ids insert; 0 and positive ids go to UpdateData.
            if (IdentifierId < 0)
            {
                endPointUrl = new Uri(MakeProperApiCallUrl("UserData/InsertData"));
            }

            StringManipulation_Functions.AddContentAsQueryString(ref endPointUrl, queryParam);

            object parameterToSend = null;

            if (IdentifierId < 0)
            {
                parameterToSend = PrepareInsertParameters(parametersList);
            }
            else
            {
                parameterToSend = PrepareUpdateParameters(parametersList);
            }

            var submitResult = apiCaller.Post<bool>(endPointUrl.ToString(), parameterToSend);
            // An error message takes precedence over the result. Otherwise the call's boolean
            // result is returned as object, so callers must check whether they got a string or a
            // bool.
            if (submitResult != null && !string.IsNullOrEmpty(submitResult.Item1.ErrorMessage))
            {
                return submitResult.Item1.ErrorMessage;
            }
            return submitResult.Item1.T;


        }

        /// <summary>
        /// For each suffix in turn, removes every entry whose key is another entry's key plus that
        /// suffix. With "dtDate_start" present, "dtDate_startText" and
        /// "dtDate_startTextCombinedDay" are dropped, while entries whose base key is absent stay.
        /// Matching is case-sensitive.
        /// </summary>
        List<KeyValuePair<string, string>> CheckAndRemoveDateInputTextFromParamList(List<KeyValuePair<string, string>> parametersList)
        {
            //REMOVE ALL "TEXT" ELEMENTICONS
            var lookupList = parametersList.ToLookup(p => p.Key + "Text").ToList();
            if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key)); //REMOVE ALL LIST FROM PARAMETERS
            }

            lookupList = parametersList.ToLookup(p => p.Key + "TextCombined").ToList();
            if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key)); //REMOVE ALL LIST FROM PARAMETERS
            }


            lookupList = parametersList.ToLookup(p => p.Key + "TextCombinedDay").ToList();
            if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key)); //REMOVE ALL LIST FROM PARAMETERS
            }


            lookupList = parametersList.ToLookup(p => p.Key + "TextCombinedMonth").ToList();
            if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key)); //REMOVE ALL LIST FROM PARAMETERS
            }


            lookupList = parametersList.ToLookup(p => p.Key + "TextCombinedYear").ToList();
            if (parametersList.Any(p => lookupList.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => lookupList.Any(x => x.Key == p.Key)); //REMOVE ALL LIST FROM PARAMETERS
            }

            return parametersList;
        }

        object PrepareInsertParameters(List<KeyValuePair<string, string>> parametersList)
        {
            var parameterToSend = new PostInsert_UserData_Item();

            // These three metadata entries are read here because LoopThroughData removes them from
            // the list.
            parameterToSend.TableName = parametersList.FirstOrDefault(p => p.Key.ToLower() == "tablename").Value;
            string identifierName = parametersList.FirstOrDefault(p => p.Key.ToLower() == "primaykeyfieldname").Value.ToLower();
            string parentIdentifier = parametersList.FirstOrDefault(p => p.Key.ToLower() == "parentkeyfieldname").Value.ToLower();

            // Only a key that is exactly "customerid", ignoring case, counts. Otherwise an entry
            // "dtLong_customerid" with the user's customer id is appended and sent like any other
            // field.
            if (!parametersList.Any(p => p.Key.ToLower() == "customerid"))
            {
                parametersList.Add(new KeyValuePair<string, string>(DataTypes.dtLong.ToString() + "_customerid", UserInformation.CustomerId.ToString()));
            }

            LoopThroughData(parametersList, parameterToSend, null);
            // After the fields are built, the primary key is forced to "-1" and the parent key to
            // EmployeeId. Both fields must be among the posted keys, or FirstOrDefault yields null
            // and this throws.
            parameterToSend.Data.FirstOrDefault(p => p.FieldName.ToLower() == identifierName).FieldValue = "-1";
            parameterToSend.Data.FirstOrDefault(p => p.FieldName.ToLower() == parentIdentifier).FieldValue = EmployeeId;

            return parameterToSend;

        }

        object PrepareUpdateParameters(List<KeyValuePair<string, string>> parametersList)
        {
            var parameterToSend = new PostUpdate_UserData_Item();

            parameterToSend.TableName = parametersList.FirstOrDefault(p => p.Key.ToLower() == "tablename").Value;
            parameterToSend.RecordId = IdentifierId;


            // Maps each lowercased field name to its text value from the snapshot.
            // Convert.ToString turns a null value into an empty string, and two elements whose
            // names differ only by case make Add throw.
            var originalDataElements = OriginalData.PageDefinition.Detail.Sections.FirstOrDefault().Elements;
            var originalValues = new Dictionary<string, string>();
            foreach (var item in originalDataElements)
            {
                originalValues.Add(item.DataFieldName.ToLower(), Convert.ToString(item.Value));
            }

            LoopThroughData(parametersList, parameterToSend, originalValues);


            return parameterToSend;

        }

        void LoopThroughData(List<KeyValuePair<string, string>> parametersList, dynamic parameterToSend, Dictionary<string, string> originalValues)
        {
            // parameterToSend is dynamic so one routine fills both insert and update items; each
            // needs a settable Data list.
            parameterToSend.Data = new List<Insert_Data_Item>();

            // Metadata entries are removed from the shared list so they are not sent as fields;
            // removing an absent entry does nothing.
            parametersList.Remove(parametersList.FirstOrDefault(p => p.Key.ToLower() == "tablename"));
            parametersList.Remove(parametersList.FirstOrDefault(p => p.Key.ToLower() == "primaykeyfieldname"));
            parametersList.Remove(parametersList.FirstOrDefault(p => p.Key.ToLower() == "parentkeyfieldname"));

            foreach (var item in parametersList)
            {

                var itemValue = item.Value;

                if (originalValues != null && originalValues.Count > 0)
                {
                    // Originals are keyed by the lowercased part after the last underscore. When
                    // the posted and original values are both empty, the original value is used,
                    // which is null when no original matched.
                    var OriginalValue = originalValues.FirstOrDefault(p => p.Key == item.Key.Split('_').LastOrDefault().ToLower());
                    if (string.IsNullOrEmpty(item.Value) && string.IsNullOrEmpty(OriginalValue.Value))
                    {
                        itemValue = OriginalValue.Value;
                    }
                }else
                {
                    // On insert, an empty overtime request id is turned into "-1".
                    if (item.Key.ToLower() == "dtlong_overurenaanvraagid")
                    {
                        var identifierValue = parametersList.FirstOrDefault(p => p.Key.ToLower() == "dtlong_overurenaanvraagid");
                        if (string.IsNullOrEmpty(identifierValue.Value.ToLower()))
                        {
                            itemValue = "-1";
                        }
                    }
                }

                // Key "dtLong_customerid" gives field "customerid" of type dtLong. The part before
                // the first underscore must be a DataTypes name, since Enum.Parse is
                // case-sensitive here, and the field name is the part after the last one, so
                // "dtString_a_b" yields field "b".
                var parameter = new Insert_Data_Item
                {
                    FieldName = item.Key.Split('_').LastOrDefault(),
                    FieldValue = Dynamic_Models.Cast(itemValue, Dynamic_Models.GetDataTypes(item.Key.Split('_').FirstOrDefault()), true),
                    FieldDataType = (Dynamic.DataTypes)Enum.Parse(typeof(Dynamic.DataTypes), item.Key.Split('_').FirstOrDefault())
                };
                parameterToSend.Data.Add(parameter);
            }
        }
    }
}
