/*
 * Gives the page's JavaScript synchronous calls into the app. Each exported method takes the
 * script's arguments as strings, converts the ones that Html_Helpers needs as int, and returns the
 * helper's string or bool as the call's value. ShowDialog is the only call that uses the held
 * activity, and it returns before the dialog appears. The absence calendars are split into void
 * calls that take the employee, group, date or year, and parameterless calls that return data.
 */
using System;

using Android.App;
using Android.Webkit;
using Java.Interop;

using LandaLia.Common.Helpers;

namespace LandaLia.Droid
{
    /// <summary>
    /// The page's "jq" object: synchronous calls from page JavaScript. Arguments arrive as
    /// JavaScript strings; each call hands on to the Html_Helpers method of the same name.
    /// </summary>
    public class MyJSInterface : Java.Lang.Object
    {
        /// <summary>
        /// Kept only so ShowDialog can reach the UI thread and construct Show_Dialog; no other call
        /// uses it.
        /// </summary>
        readonly Activity activity;

        public MyJSInterface(Activity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// Export publishes the method to Java under this exact name, which is the name the script
        /// must call, and JavascriptInterface lets the WebView call it from script on current
        /// Android versions; a method without both is not reachable from the page.
        /// </summary>
        [Export("Base64Encode")]
        [JavascriptInterface]
        public string Base64Encode(string value)
        {
            return Html_Helpers.Base64Encode(value);
        }

        [Export("GetTranslation")]
        [JavascriptInterface]
        public string GetTranslation(string name)
        {
            return Html_Helpers.GetTranslation(name);
        }

        [Export("GetLanguage")]
        [JavascriptInterface]
        public string GetLanguage()
        {
            return Html_Helpers.GetLanguage();
        }

        [Export("ValidateDate")]
        [JavascriptInterface]
        public bool ValidateDate(string value)
        {
            // The bool reaches the script as a JavaScript boolean, while the other calls return
            // strings or nothing.
            return Html_Helpers.ValidateDate(value);
        }

        /// <summary>The bridge runs on its own thread, so the dialog is shown on the UI thread.</summary>
        [Export("ShowDialog")]
        [JavascriptInterface]
        public void ShowDialog(string title, string message)
        {
            // RunOnUiThread queues the lambda when it is called off the UI thread, so the script's
            // call returns at once, without waiting for the dialog to be shown or closed.
            activity.RunOnUiThread(() => new Show_Dialog(activity).ShowDialog(title, message));
        }

        [Export("SelectDefaultValueBookingOrderFromAllowancePickList")]
        [JavascriptInterface]
        public string SelectDefaultValueBookingOrderFromAllowancePickList(string allowanceRuleId)
        {
            return Html_Helpers.SelectDefaultValueBookingOrderFromAllowancePickList(allowanceRuleId);
        }

        [Export("RefreshAllowanceRuleDropDownList")]
        [JavascriptInterface]
        public string RefreshAllowanceRuleDropDownList(string id, string employeeId)
        {
            // Convert.ToInt32 turns a null employeeId into 0 and throws FormatException on text
            // that is not a whole number, such as "" or "12.5"; "42" becomes 42.
            return Html_Helpers.RefreshAllowanceRuleDropDownList(id, Convert.ToInt32(employeeId));
        }

        /// <summary>The page passes no list of existing hours: they are read from the server.</summary>
        [Export("MakeAllowanceDeviationInputTextBoxList")]
        [JavascriptInterface]
        public string MakeAllowanceDeviationInputTextBoxList(string id, string startDate, string amount, string employeeId, string allowanceRuleId, string classes, string action)
        {
            // amount goes through the same conversion, so a blank amount throws here while a null
            // one becomes 0.
            return Html_Helpers.MakeAllowanceDeviationInputTextBoxList(id, startDate, Convert.ToInt32(amount), employeeId, allowanceRuleId, null, classes, action);
        }

        [Export("RefreshExpenseTypeDropDownList")]
        [JavascriptInterface]
        public string RefreshExpenseTypeDropDownList(string id, string date, string selectedValue)
        {
            return Html_Helpers.RefreshExpenseTypeDropDownList(id, date, selectedValue);
        }

        [Export("Get_AbsenceCalendarPrepareJsonData")]
        [JavascriptInterface]
        public void Get_AbsenceCalendarPrepareJsonData(string employeeId, string date, string year, string employeeName)
        {
            // Returns nothing: these four values are all the page passes for the calendar, because
            // the two Get_AbsenceCalendar calls below take no arguments.
            Html_Helpers.Get_AbsenceCalendarPrepareJsonData(employeeId, date, year, employeeName);
        }

        [Export("Get_AbsenceCalendarJsonData")]
        [JavascriptInterface]
        public string Get_AbsenceCalendarJsonData()
        {
            return Html_Helpers.Get_AbsenceCalendarJsonData();
        }

        [Export("Get_AbsenceCalendarBgColorOnlyJsonData")]
        [JavascriptInterface]
        public string Get_AbsenceCalendarBgColorOnlyJsonData()
        {
            return Html_Helpers.Get_AbsenceCalendarBgColorOnlyJsonData();
        }

        [Export("Get_AbsenceGroupCalendarPrepareJsonData")]
        [JavascriptInterface]
        public void Get_AbsenceGroupCalendarPrepareJsonData(string groupId, string date)
        {
            // The same holds for the group calendar: the group and date given here are the page's
            // only input to the three parameterless group calls that follow.
            Html_Helpers.Get_AbsenceGroupCalendarPrepareJsonData(groupId, date);
        }

        [Export("Get_AbsenceGroupCalendarResourcesJsonData")]
        [JavascriptInterface]
        public string Get_AbsenceGroupCalendarResourcesJsonData()
        {
            return Html_Helpers.Get_AbsenceGroupCalendarResourcesJsonData();
        }

        [Export("Get_AbsenceGroupCalendarEventJsonData")]
        [JavascriptInterface]
        public string Get_AbsenceGroupCalendarEventJsonData()
        {
            return Html_Helpers.Get_AbsenceGroupCalendarEventJsonData();
        }

        [Export("Get_AbsenceGroupLegendCalendarDisplayHtml")]
        [JavascriptInterface]
        public string Get_AbsenceGroupLegendCalendarDisplayHtml()
        {
            return Html_Helpers.Get_AbsenceGroupLegendCalendarDisplayHtml();
        }

        [Export("RefreshProjectHoursDisplayAvailableWeeksDDL")]
        [JavascriptInterface]
        public string RefreshProjectHoursDisplayAvailableWeeksDDL(string id, string year, string selectedValue, string employeeId)
        {
            return Html_Helpers.RefreshProjectHoursDisplayAvailableWeeksDDL(id, year, selectedValue, employeeId);
        }

        [Export("RefreshProjectHoursDisplayWeeksDDL")]
        [JavascriptInterface]
        public string RefreshProjectHoursDisplayWeeksDDL(string id, string year, string selectedValue, string employeeId)
        {
            return Html_Helpers.RefreshProjectHoursDisplayWeeksDDL(id, year, selectedValue, employeeId);
        }

        [Export("RefreshProjectHoursSubProjectDDL")]
        [JavascriptInterface]
        public string RefreshProjectHoursSubProjectDDL(string id, string projectId, string selectedValue)
        {
            return Html_Helpers.RefreshProjectHoursSubProjectDDL(id, projectId, selectedValue);
        }

        [Export("RefreshProjectHoursActivityDDL")]
        [JavascriptInterface]
        public string RefreshProjectHoursActivityDDL(string id, string projectId, string subProjectId, string selectedValue)
        {
            return Html_Helpers.RefreshProjectHoursActivityDDL(id, projectId, subProjectId, selectedValue);
        }
    }
}
