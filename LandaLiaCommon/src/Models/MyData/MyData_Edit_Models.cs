/*
 * Turns a flat list of form key/value pairs into a typed insert request for the personal-data
 * table and posts it to UserData/InsertData. Post_UpdateCurrent first strips date helper keys,
 * then looks up each remaining key in the fixed type table from GetProperDataType to decide how
 * its value is cast. The base model's session id goes into the query string, and the outcome is
 * either an error message or the API's boolean.
 */
using LandaLia.Common.Models.Dynamic;
using LandaLia.Common.Functions;
using LandaLia.Common.Models.BaseModel_Param;
using LandaLia.Shared.MyData;
using Newtonsoft.Json;
using PortableRazor;
using PortableRazor.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace LandaLia.Common.Models.MyData
{
    public class MyData_Edit_Models : BaseModel
    {
        public MyData_Item MyData_Item { get; set; }
        public MyData_Edit_Models()
            : base()
        {
        }
        /// <summary>
        /// Copies the item a new MyData_Models exposes and resets its StartDate to the current
        /// local time; when ItemToDisplay is null, MyData_Item keeps whatever value it had.
        /// </summary>
        public void Get_Needed_Data()
        {
            MyData_Models myData_Models = new MyData_Models();
            if (myData_Models.ItemToDisplay != null)
            {
                MyData_Item = myData_Models.ItemToDisplay;
                MyData_Item.StartDate = DateTime.Now;
            }
        }
        /// <summary>
        /// Drops helper inputs that sit beside a real field, meaning any key equal to another key
        /// plus Text, CombinedDay, CombinedMonth or CombinedYear. With keys startdatum and
        /// startdatumText, the lookup holds startdatumText, so that entry goes and startdatum
        /// stays. Matching is case-sensitive, the passed list is changed in place, and each pass
        /// builds its lookup from what the previous pass left.
        /// </summary>
        private List<KeyValuePair<string, string>> CheckAndRemoveDateInputTextFromParamList(List<KeyValuePair<string, string>> parametersList)
        {
            var invalidKeys = parametersList.ToLookup(p => p.Key + "Text").ToList();
            if (parametersList.Any(p => invalidKeys.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => invalidKeys.Any(x => x.Key == p.Key));
            }
            invalidKeys = parametersList.ToLookup(p => p.Key + "CombinedDay").ToList();
            if (parametersList.Any(p => invalidKeys.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => invalidKeys.Any(x => x.Key == p.Key));
            }
            invalidKeys = parametersList.ToLookup(p => p.Key + "CombinedMonth").ToList();
            if (parametersList.Any(p => invalidKeys.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => invalidKeys.Any(x => x.Key == p.Key));
            }
            invalidKeys = parametersList.ToLookup(p => p.Key + "CombinedYear").ToList();
            if (parametersList.Any(p => invalidKeys.Any(x => x.Key == p.Key)))
            {
                parametersList.RemoveAll(p => invalidKeys.Any(x => x.Key == p.Key));
            }
            return parametersList;
        }
        public object Post_UpdateCurrent(List<KeyValuePair<string, string>> parametersList)
        {
            // Only the session id is sent as query parameters; the field data travels in the body.
            MyData_Param myData_Param = new MyData_Param()
            {
                UserSessionId = UserSessionId
            };

            // Runs before the type lookup below, since helper keys such as startdatumText have no
            // entry in the type table.
            parametersList = CheckAndRemoveDateInputTextFromParamList(parametersList);

            var urlData = new Uri(MakeProperApiCallUrl("UserData/InsertData"));
            StringManipulation_Functions.AddContentAsQueryString(ref urlData, myData_Param);

            PostInsert_UserData_Item insert_UserData_Item = new PostInsert_UserData_Item();
            insert_UserData_Item.TableName = "persoonlijkegegevens";
            insert_UserData_Item.Data = new List<Insert_Data_Item>();
            // A fixed id of -1 and a fresh rowguid precede the form fields in every request.
            insert_UserData_Item.Data.Add(new Insert_Data_Item() { FieldName = "persoonlijkegegevensid", FieldValue = -1, FieldDataType = DataTypes.dtLong });
            insert_UserData_Item.Data.Add(new Insert_Data_Item() { FieldName = "rowguid", FieldValue = Guid.NewGuid(), FieldDataType = DataTypes.dtString });

            var properDataTypeList = GetProperDataType();

            foreach (var item in parametersList)
            {
                Insert_Data_Item newItem = new Insert_Data_Item();
                // Table names are lower case and both sides are lowered, so Startdatum matches
                // startdatum. Each remaining key is expected to have an entry, because its
                // FieldDataType is read below.
                var properDataTypeClass = properDataTypeList.FirstOrDefault(p => p.FieldName.ToLower() == item.Key.ToLower());
                newItem.FieldName = item.Key;
                object result = item.Value;

                // Empty or null input becomes null for non-string fields, skipping the cast, and
                // empty text for string fields: an empty land is sent as null, an empty postcode
                // as "".
                if (string.IsNullOrEmpty(item.Value))
                {
                    if (properDataTypeClass.FieldDataType != DataTypes.dtString)
                    {
                        result = null;
                    }
                    else
                    {
                        result = "";
                    }
                }
                // The enum name of the field's type is handed to Dynamic_Models.GetDataTypes to
                // choose the cast target.
                newItem.FieldValue = result == null ? null : Dynamic_Models.Cast(result, Dynamic_Models.GetDataTypes(properDataTypeClass.FieldDataType.ToString()), true);
                newItem.FieldDataType = properDataTypeClass.FieldDataType;

                insert_UserData_Item.Data.Add(newItem);
            }

            // The result is either the error message string or the API's boolean, so callers must
            // check its runtime type.
            var resultObject = apiCaller.Post<bool>(urlData.ToString(), insert_UserData_Item);
            if (resultObject != null && !string.IsNullOrEmpty(resultObject.Item1.ErrorMessage))
            {
                return resultObject.Item1.ErrorMessage;
            }
            return (bool)resultObject.Item1.T;
        }
        /// <summary>
        /// Builds a new list on each call that maps lower-case column names to the types used when
        /// casting posted values.
        /// </summary>
        private List<ProperDataTypeClass> GetProperDataType()
        {
            List<ProperDataTypeClass> result = new List<ProperDataTypeClass>();
            result.Add(new ProperDataTypeClass() { FieldName = "werknemerid", FieldDataType = DataTypes.dtLong });
            result.Add(new ProperDataTypeClass() { FieldName = "startdatum", FieldDataType = DataTypes.dtDateTime });
            result.Add(new ProperDataTypeClass() { FieldName = "straatnaam", FieldDataType = DataTypes.dtString });
            result.Add(new ProperDataTypeClass() { FieldName = "huisnummer", FieldDataType = DataTypes.dtString });
            result.Add(new ProperDataTypeClass() { FieldName = "postcode", FieldDataType = DataTypes.dtString });
            result.Add(new ProperDataTypeClass() { FieldName = "woonplaats", FieldDataType = DataTypes.dtString });
            result.Add(new ProperDataTypeClass() { FieldName = "land", FieldDataType = DataTypes.dtLong });
            result.Add(new ProperDataTypeClass() { FieldName = "emailadres", FieldDataType = DataTypes.dtString });
            result.Add(new ProperDataTypeClass() { FieldName = "telefoonnummer", FieldDataType = DataTypes.dtString });
            result.Add(new ProperDataTypeClass() { FieldName = "mobielnummer", FieldDataType = DataTypes.dtString });
            result.Add(new ProperDataTypeClass() { FieldName = "burgerlijkestaat", FieldDataType = DataTypes.dtLong });
            result.Add(new ProperDataTypeClass() { FieldName = "gebruiknaam", FieldDataType = DataTypes.dtLong });
            result.Add(new ProperDataTypeClass() { FieldName = "achternaampartner", FieldDataType = DataTypes.dtString });
            result.Add(new ProperDataTypeClass() { FieldName = "tussenvoegselspartner", FieldDataType = DataTypes.dtString });
            return result;
        }
    }

    public class ProperDataTypeClass
    {
        public string FieldName { get; set; }
        public DataTypes FieldDataType { get; set; }
    }
}
