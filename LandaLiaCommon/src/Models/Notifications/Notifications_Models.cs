/*
 * Loads the active notifications for the current session from the API, reshapes them into display
 * items, and posts close or approve actions for them. Get_Data fetches raw items, and
 * ConvertToDisplayClass replaces NotificationsItems with items whose title, color class and
 * approve flag depend on the notification type number. Both post methods put the session id in the
 * query string, send the caller's string as the body, and return either the API error message or
 * its boolean result.
 */
using Telrilor.MobileShared.Notifications;
using LandaLia.Common.Models.Dynamic;
using LandaLia.Common.Functions;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PortableRazor;
using Newtonsoft.Json.Linq;
using PortableRazor.Web;

namespace LandaLia.Common.Models.Notifications
{
    public class Notifications_Models : BaseModel
    {
        public List<Notifications_Item> NotificationsItems { get; set; }

        /// <summary>
        /// Passing false skips the API call, leaving NotificationsItems null until Get_Data runs.
        /// </summary>
        public Notifications_Models(bool loadData)
            : base()
        {
            if (loadData)
            {
                Get_Data();
            }
        }

        public void Get_Data()
        {
            Notifications_Param param = new Notifications_Param()
            {
                UserSessionId = UserSessionId
            };

            var resultObject = apiCaller.Get<List<NotificationsItem>>(MakeProperApiCallUrl("Notifications/GetActiveNotifications"), param, false);
            // The error and the data are handled independently, so ErrorMessage can be set while
            // items are still converted.
            if (!string.IsNullOrEmpty(resultObject.Item1.ErrorMessage))
            {
                ErrorMessage = resultObject.Item1.ErrorMessage;
            }
            if (resultObject.Item1.T != null)
            {
                ConvertToDisplayClass((List<NotificationsItem>)resultObject.Item1.T);
            }
        }

        /// <summary>
        /// Close notifications
        /// </summary>
        /// <param name="parameters">jsonList</param>
        public object Post_CloseNotification(string parameters)
        {
            Notifications_Param param = new Notifications_Param()
            {
                UserSessionId = UserSessionId
            };
            var url = new Uri(MakeProperApiCallUrl("Notifications/CloseNotification"));
            StringManipulation_Functions.AddContentAsQueryString(ref url, param);

            // A null parameters string is sent as an empty body rather than null.
            var resultObject = apiCaller.Post<bool>(url.ToString(), parameters ?? "");
            // An error message string is returned when present, otherwise the boolean result, so
            // callers check which type came back.
            if (!string.IsNullOrEmpty(resultObject.Item1.ErrorMessage))
            {
                return resultObject.Item1.ErrorMessage;
            }
            return (bool)resultObject.Item1.T;
        }

        public object Post_ApproveFromNotification(string parameters)
        {
            Notifications_Param param = new Notifications_Param()
            {
                UserSessionId = UserSessionId
            };
            var url = new Uri(MakeProperApiCallUrl("Notifications/ApproveFromNotification"));
            StringManipulation_Functions.AddContentAsQueryString(ref url, param);

            var resultObject = apiCaller.Post<bool>(url.ToString(), parameters ?? "");
            if (!string.IsNullOrEmpty(resultObject.Item1.ErrorMessage))
            {
                return resultObject.Item1.ErrorMessage;
            }
            return (bool)resultObject.Item1.T;
        }
        /// <summary>
        /// Replaces any earlier list rather than appending to it. The unique id joins id, employee
        /// name and type number with underscores, so id 12, name A and type 5 give 12_A_5.
        /// </summary>
        private void ConvertToDisplayClass(List<NotificationsItem> notificationsItems)
        {
            NotificationsItems = new List<Notifications_Item>();
            foreach (var item in notificationsItems)
            {
                NotificationsItems.Add(new Notifications_Item
                {
                    Title = item.notificatietype + " - " + item.werknemer_naam,
                   IsApproveAndDetails = true,
                    Id = item.notificatieid,
                    Message = item.notificatiebericht,
                    Person = item.werknemer_naam,
                    UniqueId = item.notificatieid + "_" + item.werknemer_naam + "_" + item.notificatietypeseq,
                    EmployeeId = item.werknemerid,
                    OriginSeq = item.originseq
                });
                // LastOrDefault is the item added in this iteration. Type numbers not matched
                // below keep the combined title, a null ColorClass and IsApproveAndDetails set to
                // true.
                if (item.notificatietypeseq == "5")// Declaraties
                {
                    NotificationsItems.LastOrDefault().ColorClass = "NotificationDeclaratieColor";
                }
                else if (item.notificatietypeseq == "8")// Extra uren
                {
                    NotificationsItems.LastOrDefault().ColorClass = "NotificationExtraTimeColor";
                }
                else if (item.notificatietypeseq == "2")//Vakantie
                {
                    NotificationsItems.LastOrDefault().ColorClass = "NotificationHolidayRequestColor";
                }
                else if (item.notificatietypeseq == "3")// info
                {
                    // Type 3 items show only the type text as title, with null replaced by empty
                    // text, and offer no approve or details.
                    NotificationsItems.LastOrDefault().Title = item.notificatietype ?? "";
                    NotificationsItems.LastOrDefault().ColorClass = "NotificationInfoColor";
                    NotificationsItems.LastOrDefault().IsApproveAndDetails = false;
                }
                else if (item.notificatietypeseq == "4")// task
                {
                    // Type 4 keeps the combined title but also turns off approve and details.
                    NotificationsItems.LastOrDefault().ColorClass = "NotificationTaskColor";
                    NotificationsItems.LastOrDefault().IsApproveAndDetails = false;
                }
                else if (item.notificatietypeseq == "6")// Urenregistraties
                {
                    NotificationsItems.LastOrDefault().ColorClass = "NotificationProjectHoursColor";
                }
            }
        }
    }

    /// <summary>
    /// Carries the session id that each call sends as its parameters.
    /// </summary>
    public class Notifications_Param
    {
        public string UserSessionId { get; set; }
    }

    public class Notifications_Item
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string EmployeeId { get; set; }
        public string OriginSeq { get; set; }
        public string Person { get; set; }
        /// <summary>
        /// ConvertToDisplayClass does not set ItemEnum, so it keeps its default value for loaded
        /// items.
        /// </summary>
        public Notifications_Enum ItemEnum { get; set; }
        public string ColorClass { get; set; }
        public string UniqueId { get; set; }
        public bool IsApproveAndDetails { get; set; }
    }
}
