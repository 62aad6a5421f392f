/*
 * Fetches the session's address history from the API and turns each server record into a display
 * item with a formatted date and picklist labels instead of ids. The one method builds the session
 * parameter, calls the history endpoint, and returns either the error text or the converted list.
 */
using LandaLia.Common.Functions;
using LandaLia.Common.Models.BaseModel_Param;
using LandaLia.Shared.MyData;
using Newtonsoft.Json;
using PortableRazor;
using PortableRazor.Web;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace LandaLia.Common.Models.MyData
{
    public class MyData_History_Models : BaseModel
    {
        public List<MyDataHistory_Item> HistoryList { get; set; }

        public MyData_History_Models()
            : base()
        {

        }
        /// <summary>
        /// Returns object because the result is either a string or a
        /// List&lt;MyDataHistory_Item&gt;; callers must test which one they got before using it.
        /// </summary>
        public object Get_History_Data()
        {
            MyData_Param myData_Param = new MyData_Param()
            {
                UserSessionId = UserSessionId
            };
            var resultObject = apiCaller.Get<List<MyDataHistoryItem>>(MakeProperApiCallUrl("MyData/GetEmployeeAddressHistoryRecords"), myData_Param, false);
            if (!string.IsNullOrEmpty(resultObject.Item1.ErrorMessage))
            {
                return resultObject.Item1.ErrorMessage;
            }
            // A failure returns the error string; success returns a list, empty when the server
            // sends none.
            var historyItems = (List<MyDataHistoryItem>)resultObject.Item1.T;
            List<MyDataHistory_Item> result = new List<MyDataHistory_Item>();
            if (historyItems != null && historyItems.Count > 0)
            {
                foreach (var item in historyItems)
                {
                    // Date becomes a day-month-year string joined by dashes, and country, marital
                    // status and name use the picklist display text rather than ids, so each entry
                    // can be shown without further lookups.
                    result.Add(new MyDataHistory_Item()
                    {
                        Date = Convert.ToDateTime(item.startdatum).ToString("dd-MM-yyyy"),
                        Address = item.straatnaam,
                        HomeNumber = item.huisnummer,
                        PostCode = item.postcode,
                        City = item.woonplaats,
                        Country_Name = item.land_picklistvalue,
                        Marital_Status = item.burgerlijkestaat_picklistvalue,
                        UserName = item.gebruiknaam_picklistvalue,
                        Partner_LastName = item.achternaampartner,
                        Partner_Infix = item.tussenvoegselspartner
                    });
                }
            }
            return result;
        }
    }
}
