/*
 * Builds HTML markup as plain strings for form fields, select lists, status buttons, calendar
 * legends and whole dynamic pages, and passes a few calls through to models, translations and
 * device info. Most list builders take an object that is either a typed collection or a string. A
 * string yields an empty result or a readonly text box; a collection is cast, often sorted, and
 * written as option tags, with the entry whose key equals selectedvalue marked selected. Refresh
 * methods load data from a new model instance and feed it to the matching builder with set classes
 * and handlers. BuildMyContactsPage puts the smaller builders together into a table or detail page
 * driven by a page definition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using LandaLia.Common.Functions;
using Telrilor.MobileLib.ProjectHours;
using LandaLia.Common.Models.Absence;
using LandaLia.Common.Models.BaseModel_Param;
using LandaLia.Common.Models.Dynamic;
using LandaLia.Common.Models.Payslips;
using LandaLia.Common.Models.ProjectHours;
using LandaLia.Common.Models.Expenses;
using LandaLia.Common.Models.GroupAbsence;
using Telrilor.MobileShared.Shared;
using LandaLia.Common.Models;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;

namespace LandaLia.Common.Helpers
{
    /// <summary>
    /// Has only static members and no fields, so each result depends on the arguments and on the
    /// models, translations and static settings that the methods call.
    /// </summary>
    public class Html_Helpers
    {
        #region Default functions

        /// <summary>
        /// Renders a select of employees ordered by DisplayName, each option valued by EmployeeId.
        /// content must be non-null because GetType is called on it. It is either a string, which
        /// gives "", or a List of Employee_Item; any other type makes the cast throw. selectedvalue
        /// must be non-null because Equals is called on it. There is no placeholder option, so with
        /// no match the browser shows the first employee.
        /// </summary>
        public static string MakeDropDownBoxList_Employees(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();
            List<Models.Employee.Employee_Item> lstItem = null;

            // A string content is how callers pass "no list"; lstItem then stays null and the
            // method returns an empty string.
            if (content.GetType() != typeof(string))
            {
                lstItem = (List<Models.Employee.Employee_Item>)content;
            }

            if (lstItem != null)
            {
                // OrderBy is deferred and sorts when the loop enumerates it; the caller's list
                // keeps its own order.
                var sortedLst = lstItem.OrderBy(p => p.DisplayName);

                // The builder was just created, so this check always holds and the opening tag is
                // always written; the other builders use the same check.
                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                foreach (var itm in sortedLst)
                {
                    // Matching ignores case under the current culture, e.g. selectedvalue "abc1"
                    // selects the option for EmployeeId "ABC1".
                    sb.AppendLine(selectedvalue.Equals(itm.EmployeeId, StringComparison.CurrentCultureIgnoreCase) ?
                     "<option value='" + itm.EmployeeId + "' selected='selected'>" + itm.DisplayName + "</option>"
                    : "<option value='" + itm.EmployeeId + "'>" + itm.DisplayName + "</option>");
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders a text input that shows an employee's display name and keeps the id in a data-
        /// attribute named by dataName, e.g. dataName "employeeid" writes data-employeeid='...'.
        /// Both the stored id and the shown name go through HtmlEncodeValue. readOnly, action and
        /// styleOverrule are complete attribute texts, inserted as given.
        /// </summary>
        public static string MakeInputTextBox_Employee(object content, string id, string selectedvalue, string dataName, string classes = "", string action = "", string readOnly = "", string styleOverrule = "")
        {
            List<Models.Employee.Employee_Item> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<Models.Employee.Employee_Item>)content;
            }

            var value = "";


            // Both sides are lowercased before comparing, so the lookup ignores case. With an
            // empty selectedvalue, a string content or no matching employee, the visible value
            // stays "".
            if (!string.IsNullOrEmpty(selectedvalue) && lstItem != null && (lstItem.Any(p => p.EmployeeId.ToLower() == selectedvalue.ToLower())))
            {
                // The Any check above guarantees a match, so FirstOrDefault cannot return null
                // here.
                value = lstItem.FirstOrDefault(p => p.EmployeeId.ToLower() == selectedvalue.ToLower()).DisplayName;
            }

            return ("<input type='text' id='" + id + "' name='" + id + "' data-" + dataName + "='" + HtmlEncodeValue(selectedvalue) + "' class='" + classes + "' value='" + HtmlEncodeValue(value) + "' " + readOnly + " " + action + " style='"+ styleOverrule + "'/>");
        }

        /// <summary>
        /// Renders a descending list of years built only from the first item's StartYear and
        /// EndYear; other items in the list are not read. Example: EndYear minus StartYear of 2
        /// gives three options, EndYear, EndYear-1 and EndYear-2, each with the year as both value
        /// and text.
        /// </summary>
        public static string MakeDropDownBoxList_Absence_DisplayYears(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            List<Absence_DisplayYears_Item> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<Absence_DisplayYears_Item>)content;
            }

            // The emptiness check means FirstOrDefault below always finds an item; a string
            // content or an empty list returns "".
            if (lstItem != null && lstItem.Any())
            {
                // If EndYear is below StartYear, diffYears is negative, the loop writes no options
                // and the result is an empty select.
                int diffYears = lstItem.FirstOrDefault().EndYear - lstItem.FirstOrDefault().StartYear;

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                for (int i = 0; i <= diffYears; i++)
                {
                    // The year is compared as text, so selectedvalue must be the plain year
                    // digits, and it must be non-null.
                    sb.AppendLine(selectedvalue.Equals((lstItem.FirstOrDefault().EndYear - i).ToString(), StringComparison.CurrentCultureIgnoreCase) ?
                     string.Format("<option value='{0}' selected='selected'>{1}</option>", lstItem.FirstOrDefault().EndYear - i, lstItem.FirstOrDefault().EndYear - i)
                    : string.Format("<option value='{0}'>{1}</option>", lstItem.FirstOrDefault().EndYear - i, lstItem.FirstOrDefault().EndYear - i));
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders a select of project-hour years in the order the list gives them, with each year
        /// as both value and text.
        /// </summary>
        public static string MakeDropDownBoxList_ProjectHours_DisplayYears(object content, string selectedvalue, string id = "", string classes = "", string action = "", string styleOverrule = "")
        {
            var sb = new StringBuilder();

            List<int> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<int>)content;
            }

            if (lstItem != null)
            {
                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + " style='" + styleOverrule + "'>");

                // With no selection, the current year is chosen when the list holds it, otherwise
                // the largest year. Example: list {Y-2, Y-1} while the current year is Y selects
                // Y-1.
                if (string.IsNullOrEmpty(selectedvalue))
                {
                    if (lstItem.Any(p => p == System.DateTime.Now.Year))
                    {
                        selectedvalue = System.DateTime.Now.Year.ToString();
                    }
                    else
                    {
                        // On an empty list FirstOrDefault returns 0, so selectedvalue becomes "0",
                        // matches nothing and an empty select is written.
                        selectedvalue = lstItem.OrderByDescending(p => p).FirstOrDefault().ToString();
                    }
                }

                foreach (var year in lstItem)
                {
                    sb.AppendLine(selectedvalue.Equals(year.ToString(), StringComparison.CurrentCultureIgnoreCase) ?
                     string.Format("<option value='{0}' selected='selected'>{1}</option>", year, year)
                    : string.Format("<option value='{0}'>{1}</option>", year, year));
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders the week select from a ProjectWeeks collection. Unlike most builders here it
        /// always writes the opening and closing tags, so a string content yields an empty select
        /// instead of "".
        /// </summary>
        public static string MakeDropDownBoxList_ProjectHours_DisplayWeeks(object content, string selectedvalue, string id = "", string classes = "", string action = "", string styleOverrule = "")
        {
            var sb = new StringBuilder();

            ProjectWeeks projectweeks = null;

            if(sb.Length == 0)
            {
                sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + " style='" + styleOverrule + "'>");
            }

            if (content.GetType() != typeof(string))
            {
                projectweeks = (ProjectWeeks)content;
            }
            if (projectweeks != null)
            {
                // A missing selection becomes "0", which preselects a week whose Week number is 0,
                // if the collection has one.
                if (string.IsNullOrEmpty(selectedvalue))
                {
                    selectedvalue = "0";
                }

                foreach (var week in projectweeks)
                {
                    // Options are valued by the week number and labelled with the week's
                    // DisplayName.
                    sb.AppendLine(selectedvalue.Equals(week.Week.ToString(), StringComparison.CurrentCultureIgnoreCase) ?
                     string.Format("<option value='{0}' selected='selected'>{1}</option>", week.Week, week.DisplayName)
                    : string.Format("<option value='{0}'>{1}</option>", week.Week, week.DisplayName));
                }
            }

            sb.AppendLine("</select>");

            return sb.ToString();
        }

        /// <summary>
        /// Loads the weeks available to the employee in the given year from a new
        /// ProjectHours_Models instance and renders them with set classes, no action and a 0.9em
        /// font style.
        /// </summary>
        public static string RefreshProjectHoursDisplayAvailableWeeksDDL(string id, string year, string selectedValue, string employeeId)
        {
            return MakeDropDownBoxList_ProjectHours_DisplayWeeks(new ProjectHours_Models().Get_AvailableWeeks(employeeId, year), selectedValue, id, "dropdownlistclass width100px fontsize1em", "", "font-size: 0.9em;");
        }

        /// <summary>
        /// Same rendering as the available-weeks refresh, but the weeks come from Get_DisplayWeeks.
        /// </summary>
        public static string RefreshProjectHoursDisplayWeeksDDL(string id, string year, string selectedValue, string employeeId)
        {
            return MakeDropDownBoxList_ProjectHours_DisplayWeeks(new ProjectHours_Models().Get_DisplayWeeks(employeeId, year), selectedValue, id, "dropdownlistclass width100px fontsize1em", "", "font-size: 0.9em;");
        }

        /// <summary>
        /// Reports whether Convert.ToDateTime accepts the text under the current culture; any
        /// exception counts as invalid. A null string converts to DateTime.MinValue without
        /// throwing, so it counts as valid.
        /// </summary>
        public static bool ValidateDate(string value)
        {
            try
            {
                // The parsed value is discarded; only whether the conversion throws matters.
                Convert.ToDateTime(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True only on iOS with OS major version 14 or higher; BuildMyContactsPage uses it to
        /// choose the three-select date box over a readonly text box.
        /// </summary>
        public static bool IsIOS14Plus()
        {
            return CrossDeviceInfo.Current.Platform == Platform.iOS && CrossDeviceInfo.Current.VersionNumber.Major >= 14;
        }

        /// <summary>
        /// Renders a workflow status select from WorkflowPicklistValues. Like the week builder it
        /// always writes the select tags, so a string content gives an empty select.
        /// </summary>
        public static string MakeDropDownBoxList_ProjectHours_Status(object content, string selectedvalue, string id = "", string classes = "", string action = "", string styleOverrule = "")
        {
            var sb = new StringBuilder();

            WorkflowPicklistValues projectstatus = null;

            if (sb.Length == 0)
            {
                sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + " style='" + styleOverrule + "'>");
            }

            if (content.GetType() != typeof(string))
            {
                projectstatus = (WorkflowPicklistValues)content;
            }
            if (projectstatus != null)
            {
                // The default "0" preselects a status whose PicklistValueSeq is 0, if there is
                // one.
                if (string.IsNullOrEmpty(selectedvalue))
                {
                    selectedvalue = "0";
                }

                foreach (var status in projectstatus)
                {
                    // The label falls back to PicklistValue when DisplayValue is null or empty;
                    // the option value is always PicklistValueSeq.
                    var valueToView = !string.IsNullOrEmpty(status.DisplayValue) ? status.DisplayValue : status.PicklistValue;
                    sb.AppendLine(selectedvalue.Equals(status.PicklistValueSeq.ToString(), StringComparison.CurrentCultureIgnoreCase) ?
                     string.Format("<option value='{0}' selected='selected'>{1}</option>", status.PicklistValueSeq, valueToView)
                    : string.Format("<option value='{0}'>{1}</option>", status.PicklistValueSeq, valueToView));
                }
            }

            sb.AppendLine("</select>");

            return sb.ToString();
        }

        /// <summary>
        /// Renders payslips newest year first. Each option is valued by PaySlipId and labelled with
        /// Year, so several payslips from one year show the same label with different values.
        /// </summary>
        public static string MakeDropDownBoxList_PaySlipDisplayYears(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            List<Payslips_Item> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<Payslips_Item>)content;
            }

            if (lstItem != null)
            {
                var sortedLst = lstItem.OrderByDescending(p => p.Year);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                foreach (var payslip in sortedLst)
                {
                    sb.AppendLine(selectedvalue.Equals(payslip.PaySlipId.ToString(), StringComparison.CurrentCultureIgnoreCase) ?
                     string.Format("<option value='{0}' selected='selected'>{1}</option>", payslip.PaySlipId, payslip.Year)
                    : string.Format("<option value='{0}'>{1}</option>", payslip.PaySlipId, payslip.Year));
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders the allowance rule select sorted by Name. When content is a string, a readonly
        /// text box showing selectedvalue is returned instead, so the field still shows the current
        /// value without a list.
        /// </summary>
        public static string MakeDropDownBoxList_AllowanceRules(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            List<AllowanceRules_Item> lstItem;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<AllowanceRules_Item>)content;
            }
            else
            {
                return MakeInputTextBox(id, selectedvalue, classes, action, "readonly='readonly'");
            }

            if (lstItem != null)
            {
                var sortedLst = lstItem.OrderBy(p => p.Name);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                // The placeholder has an empty value and is marked selected. When a later option
                // is also marked selected, a single-choice select keeps the last selected option,
                // so a real match wins over the placeholder.
                sb.AppendLine("<option value='' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");

                foreach (var item in sortedLst)
                {
                    // The IsNullOrEmpty guard allows a null selectedvalue here, unlike the
                    // employee and year builders, which call Equals on it directly.
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(item.AbsenceRuleId, StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine("<option value='" + item.AbsenceRuleId + "' selected='selected'>" + item.Name + "</option>");
                    }
                    else
                    {
                        sb.AppendLine("<option value='" + item.AbsenceRuleId + "'>" + item.Name + "</option>");
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders a picklist select sorted by Value, each option valued by Id, after a
        /// placeholder. Two id and value pairs narrow the list before rendering, so those fields
        /// offer only their current entry.
        /// </summary>
        public static string MakeDropDownBoxList_PickListValues(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            List<PickListValues> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<PickListValues>)content;
            }

            if (lstItem != null)
            {
                // The id is compared in lowercase. RemoveAll changes the caller's list object
                // itself, so a list reused after this call holds only the entry with Id 18.
                if (id.ToLower() == "status" && selectedvalue == "18")
                {
                    // Actual 'status' field of all requests
                    lstItem.RemoveAll(p => p.Id != 18);
                }

                // BuildMyContactsPage also uses 294 as its default status value and narrows its
                // own picklist to that Id in the same way.
                if (id.ToLower() == "dtlong_status" && selectedvalue == "294")
                {
                    // Actual 'parent status' field of all absences
                    lstItem.RemoveAll(p => p.Id != 294);
                }

                // Sorting by Value puts options in alphabetical order of their text, not in Id
                // order.
                var sortedLst = lstItem.OrderBy(p => p.Value);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                sb.AppendLine("<option value='' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");

                foreach (var item in sortedLst)
                {
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(item.Id.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine(string.Format("<option value='{0}' selected='selected'>{1}</option>", item.Id, item.Value));
                    }
                    else
                    {
                        sb.AppendLine(string.Format("<option value='{0}'>{1}</option>", item.Id, item.Value));
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders one labelled number input per day from startDate, amount+1 inputs in all,
        /// because counter runs from 0 through amount. Ids and names are id_0, id_1 and so on; e.g.
        /// amount 2 writes id_0, id_1 and id_2.
        /// </summary>
        public static string MakeAllowanceDeviationInputTextBoxList(string id, string startDate, int amount, string employeeId, string allowanceRuleId, List<Absence_NewRequest_Deviate_Item> deviateItemsList = null, string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            // When no list is passed, the deviation items are loaded from a new
            // Absence_Request_Models instance; passing a list skips that call.
            if (deviateItemsList == null)
            {
                deviateItemsList = (List<Absence_NewRequest_Deviate_Item>)new Absence_Request_Models().Get_DeviateItemsList(startDate, amount, employeeId, allowanceRuleId);
            }

            // With a non-empty list, entry number counter supplies both the label date and the
            // prefilled hours, so the list needs at least amount+1 entries.
            if (deviateItemsList != null && deviateItemsList.Count > 0)
            {
                for (int counter = 0; counter <= amount; counter++)
                {                    
                    sb.AppendLine("<div style='color: black; margin-left:20px;'>");
                    // Labels use the dd-MM-yyyy format in both branches.
                    sb.AppendLine(string.Format("<label for='{0}_{1}'>{2}</label>", id, counter, deviateItemsList[counter].Date.ToString("dd-MM-yyyy")));
                    sb.AppendLine("<div class='margintop5'>");
                    // Commas in Hours become dots because a number input's value must use a dot as
                    // decimal separator, e.g. "7,5" is written as "7.5".
                    sb.AppendLine(string.Format("<input type='number' id='{0}_{1}' name='{2}_{3}' class='{4}' {5} value='{6}' />", id, counter, id, counter, classes, action, deviateItemsList[counter].Hours.Replace(",",".")    ));
                    sb.AppendLine("</div></div><hr />");
                }
            }
            else
            {
                // Without deviation data the dates are computed from startDate and the inputs are
                // left empty.
                for (int counter = 0; counter <= amount; counter++)
                {
                    // DateTime.Parse uses the current culture; startDate is parsed again on each
                    // pass and then moved forward by counter days.
                    var date = DateTime.Parse(startDate);
                    date = date.AddDays(counter);

                    var dateValue = date.ToString("dd-MM-yyyy");
                    sb.AppendLine("<div style='color: black; margin-left:20px;'>");
                    sb.AppendLine(string.Format("<label for='{0}_{1}'>{2}</label>", id, counter, dateValue));
                    sb.AppendLine("<div class='margintop5'>");
                    sb.AppendLine(string.Format("<input type='number' id='{0}_{1}' name='{2}_{3}' class='{4}' {5} />", id, counter, id, counter, classes, action));
                    sb.AppendLine("</div></div><hr />");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Generic text input. A null selectedvalue becomes "" and the value is HTML-encoded.
        /// readOnly and action are full attribute texts, such as "readonly='readonly'", inserted as
        /// given, as are the placeholder and style.
        /// </summary>
        public static string MakeInputTextBox(string id, string selectedvalue, string classes = "", string action = "", string readOnly = "", string placeHolder = "", string styleOverrule = "")
        {
            if (string.IsNullOrEmpty(selectedvalue))
            {
                selectedvalue = "";
            }
            return ("<input type='text' id='" + id + "' name='" + id + "' placeholder='" + placeHolder + "' class='" + classes + "' " + readOnly + " " + action + " " + "value='" + HtmlEncodeValue(selectedvalue) + "' style='" + styleOverrule + "'/>");
        }

        /// <summary>
        /// WebUtility.HtmlEncode escapes markup characters and quotes, including the single quote
        /// that delimits the attribute values built here; a null value becomes "".
        /// </summary>
        private static string HtmlEncodeValue(object value)
        {
            return WebUtility.HtmlEncode(value?.ToString() ?? "");
        }

        #region MakeInputDateBox related functions

        /// <summary>
        /// Day select with options 01 to 31. The blank first option is written only when there is
        /// no selection, so a chosen date cannot be cleared back to blank.
        /// </summary>
        private static string privateMakeDropDownListDay(string id, string classes, string selectedvalue, string action)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + " >");

            if (string.IsNullOrEmpty(selectedvalue))
            {
                sb.AppendLine("<option value=''></option>");
            }

            for (var i = 1; i <= 31; i++)
            {
                // selectedvalue is compared with the unpadded number while the option value is
                // padded. Example: "7" selects the option valued "07", but "07" would match
                // nothing. MakeInputDateBox passes Day.ToString(), which is unpadded.
                if (selectedvalue == i.ToString())
                {
                    sb.AppendLine("<option value='" + (i.ToString("D2")) + "' selected='selected'>" + (i.ToString("D2")) + "</option>");
                }
                else
                {
                    sb.AppendLine("<option value='" + (i.ToString("D2")) + "'>" + (i.ToString("D2")) + "</option>");
                }
            }

            sb.AppendLine("</select>");

            return sb.ToString();
        }

        /// <summary>
        /// Month select with options 01 to 12, built like the day select: blank option only without
        /// a selection, and unpadded matching, so "3" selects the option valued "03".
        /// </summary>
        private static string privateMakeDropDownListMonth(string id, string classes, string selectedvalue, string action)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + " >");

            if (string.IsNullOrEmpty(selectedvalue))
            {
                sb.AppendLine("<option value=''></option>");
            }

            for (var i = 1; i <= 12; i++)
            {
                if (selectedvalue == i.ToString())
                {
                    sb.AppendLine("<option value='" + (i.ToString("D2")) + "' selected='selected'>" + (i.ToString("D2")) + "</option>");
                }
                else
                {
                    sb.AppendLine("<option value='" + (i.ToString("D2")) + "'>" + (i.ToString("D2")) + "</option>");
                }
            }

            sb.AppendLine("</select>");

            return sb.ToString();
        }

        /// <summary>
        /// Year select covering from the earlier of the current and selected year minus five to the
        /// later of the two plus five.
        /// </summary>
        private static string privateMakeDropDownListYear(string id, string classes, string selectedvalue, string action)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + " >");

            if (string.IsNullOrEmpty(selectedvalue))
            {
                sb.AppendLine("<option value=''></option>");
            }

            // Number of extra years added before the first year and after the last year of the
            // range.
            var diffYears = 5;


            var startYear = DateTime.Now.Year;
            // With no selection, the current year is used. Convert.ToInt32 throws on non-numeric
            // text; MakeInputDateBox only passes Year.ToString().
            var endYear = (string.IsNullOrEmpty(selectedvalue)) ? DateTime.Now.Year : Convert.ToInt32(selectedvalue);

            // These two ids are what MakeInputDateBox builds for date fields with those names, its
            // "TextCombined" id plus the "Year" suffix. For them the range reaches back a hundred
            // years whatever the selection is. Example: in year N the options run from N-105 to
            // N+5.
            if (id == "dtDate_huwelijksdatumTextCombinedYear" || id == "dtDate_geboortedatumTextCombinedYear")
            {
                endYear = DateTime.Now.Year - 100;
            }

            // Example: in year N with N+3 selected, options run from N-5 to N+8; with N-20
            // selected, from N-25 to N+5.
            if (endYear < startYear)
            {
                startYear = endYear;
            }

            var lastYear = DateTime.Now.Year;
            if (endYear > lastYear)
            {
                lastYear = endYear;
            }

            // Each option's value and text are the plain year, so a selection given as the year
            // digits is matched directly.
            for (var i = startYear - diffYears; i <= lastYear + diffYears; i++)
            {
                if (selectedvalue == i.ToString())
                {
                    sb.AppendLine(string.Format("<option value='{0}' selected='selected'>{1}</option>", i, i));
                }
                else
                {
                    sb.AppendLine(string.Format("<option value='{0}'>{1}</option>", i, i));
                }
            }
            sb.AppendLine("</select>");

            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Renders a date as three selects side by side, with ids id+"Day", id+"Month" and
        /// id+"Year" at 30, 30 and 40 percent width, all sharing the same classes and action.
        /// </summary>
        public static string MakeInputDateBox(string id, string selectedvalue, string classes = "", string action = "", string readOnly = "", string placeHolder = "", string styleOverrule = "")
        {
            var dateValue = new DateTime();
            if (!string.IsNullOrEmpty(selectedvalue))
            {
                try
                {
                    // The nl-NL culture reads the day before the month, so "05-03" with a year
                    // reads as 5 March.
                    var culture = new CultureInfo("nl-NL");
                    dateValue = Convert.ToDateTime(selectedvalue, culture);
                }
                catch
                {
                    // A failed parse gives MinValue, the same as the default new DateTime() for
                    // empty input, so in both cases all three selects start blank.
                    dateValue = DateTime.MinValue;
                }
            }

            var day = "";
            var month = "";
            var year = "";

            if (dateValue != DateTime.MinValue)
            {
                day = dateValue.Day.ToString();
                month = dateValue.Month.ToString();
                year = dateValue.Year.ToString();
            }

            // Values are passed unpadded, e.g. day 5 as "5", which the private builders expect
            // when they match against unpadded numbers.
            var dayDDL = privateMakeDropDownListDay(id + "Day", classes, day, action);
            var monthDDL = privateMakeDropDownListMonth(id + "Month", classes, month, action);
            var yearDDL = privateMakeDropDownListYear(id + "Year", classes, year, action);

            return "<div style='width:100%;'>" +
                                           "   <div style='float:left;width:30%; margin:0px; padding: 0px;'>" +
                                           "        " + dayDDL +
                                           "  </div>" +
                                           "   <div style='float:left;width:30%; margin:0px;'>" +
                                           "        " + monthDDL +
                                           "   </div>" +
                                           "   <div style='float:left;width:40%; margin:0px;'>" +
                                           "        " + yearDDL +
                                           "   </div>" +
                                           "</div>";
        }

        /// <summary>
        /// Text input whose HTML pattern asks for a two-digit day 01 to 31, a two-digit month 01 to
        /// 12 and four digits. The unescaped dots in the pattern match any character, so "05-03-"
        /// and "05.03." followed by four digits both pass.
        /// </summary>
        public static string MakeInputDateEdit(string id, string selectedvalue, string classes = "")
        {
            if (string.IsNullOrEmpty(selectedvalue))
            {
                selectedvalue = "";
            }
            return ("<input type='text' id='" + id + "' name='" + id + "' class='" + classes + "' " + "value='" + HtmlEncodeValue(selectedvalue) + "' pattern='(0[1-9]|1[0-9]|2[0-9]|3[01]).(0[1-9]|1[012]).[0-9]{4}' />");
        }

        /// <summary>
        /// Hidden input whose name defaults to the id when none is given; the value is
        /// HTML-encoded.
        /// </summary>
        public static string MakeInputHidden(string id, string value, string name = "")
        {
            if (string.IsNullOrEmpty(name))
            {
                name = id;
            }
            return ("<input type='hidden' id='" + id + "' name='" + name + "' value='" + HtmlEncodeValue(value) + "'/>");
        }

        /// <summary>
        /// Password input built like MakeInputTextBox: null becomes "", the value is encoded, and
        /// the attribute texts are inserted as given.
        /// </summary>
        public static string MakeInputPasswordTextBox(string id, string selectedvalue, string classes = "", string action = "", string readOnly = "", string placeHolder = "", string styleOverrule = "")
        {
            if (string.IsNullOrEmpty(selectedvalue))
            {
                selectedvalue = "";
            }
            return ("<input type='password' id='" + id + "' name='" + id + "' placeholder='" + placeHolder + "' class='" + classes + "' " + readOnly + " " + action + " " + "value='" + HtmlEncodeValue(selectedvalue) + "' style='" + styleOverrule + "'/>");
        }

        /// <summary>
        /// Each of id, name and value is left out entirely when empty, e.g. an empty name writes no
        /// name attribute at all instead of name=''.
        /// </summary>
        public static string MakeInputButton(string id, string name, string value, string classes = "", string action = "", string styleOverrule = "")
        {
            id = !string.IsNullOrEmpty(id) ? "id='" + id + "'" : "";
            name = !string.IsNullOrEmpty(name) ? "name='" + name + "'" : "";
            value = !string.IsNullOrEmpty(value) ? "value='" + value + "'" : "";

            return ("<input type='button' " + id + " " + name + " " + value + " class='" + classes + "' " + action + " style='" + styleOverrule + "' />");
        }

        /// <summary>
        /// Number input; commas become dots before encoding, e.g. "12,50" is written as "12.50",
        /// because a number input needs a dot as decimal separator.
        /// </summary>
        public static string MakeInputTextBoxNumeric(string id, string selectedvalue, string classes = "", string action = "", string readOnly = "", string styleOverrule = "")
        {
            if (string.IsNullOrEmpty(selectedvalue))
            {
                selectedvalue = "";
            }
            return ("<input type='number' id='" + id + "' name='" + id + "' class='" + classes + "' " + readOnly + " " + action + " " + "value='" + HtmlEncodeValue(selectedvalue.Replace(",",".")) + "' style='" + styleOverrule + "'/>");
        }

        /// <summary>
        /// Date input whose value is written as given; a date input only accepts yyyy-MM-dd, which
        /// is the format BuildMyContactsPage passes.
        /// </summary>
        public static string MakeInputDate(string id, string selectedvalue, string classes = "", string action = "")
        {
            if (string.IsNullOrEmpty(selectedvalue))
            {
                selectedvalue = "";
            }
            return ("<input type='date' id='" + id + "' name='" + id + "' value='" + HtmlEncodeValue(selectedvalue) + "' class='" + classes + "' " + action + " />");
        }

        /// <summary>
        /// Textarea with the encoded value as its content. rows is written without quotes, so it
        /// must be a single token such as "4".
        /// </summary>
        public static string MakeTextArea(string id, string selectedvalue, string classes = "", string rows = "", string action = "")
        {
            if (string.IsNullOrEmpty(selectedvalue))
            {
                selectedvalue = "";
            }
            return ("<textarea id='" + id + "' name='" + id + "' rows=" + rows + " class='" + classes + "' " + action + ">" + HtmlEncodeValue(selectedvalue) + "</textarea>");
        }

        /// <summary>
        /// Checkbox wrapped in a label with the "switch" class and a span with "slider round"
        /// classes, so it can be styled as a toggle. The checked attribute is written only for
        /// true, and disabled is a raw attribute text.
        /// </summary>
        public static string MakeCheckbox(string id, bool selectedvalue, string classes = "", string action = "", string styleOverrule = "", string disabled = "")
        {
            var chk = "";
            if (selectedvalue)
            {
                chk = "checked='checked'";
            }

            var sb = new StringBuilder();
            sb.AppendLine("<label class=\"switch\">");
            sb.AppendLine("<input type='checkbox' id='" + id + "' name='" + id + "' " + chk + " class='" + classes + "' " + disabled + " " + action + " style='" + styleOverrule + "'/>");
            sb.AppendLine("<span class=\"slider round\"></span>");
            sb.AppendLine("</label>");

            // Formatting the builder with "{0}" gives the same text as sb.ToString().
            return String.Format("{0}", sb);
        }

        /// <summary>
        /// Label tied to an input by forId; the text is inserted as given.
        /// </summary>
        public static string MakeLabel(string forId, string text, string classes = "", string action = "", string styleOverrule = "")
        {
            return ("<label for='" + forId + "' class='" + classes + "' " + action + " style='" + styleOverrule + "'>" + text + "</label>");
        }

        /// <summary>
        /// Renders group absences sorted by Name, each valued by Id, after a placeholder with an
        /// empty value.
        /// </summary>
        public static string MakeDropDownBoxList_GroupAbsences(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();
            Telrilor.MobileShared.GroupAbsence.AbsenceGroups lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (Telrilor.MobileShared.GroupAbsence.AbsenceGroups)content;
            }

            if (lstItem != null)
            {
                var sortedLst = lstItem.OrderBy(p => p.Name);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                sb.AppendLine("<option value='' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");
                foreach (var itm in sortedLst)
                {
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(itm.Id.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine(string.Format("<option value='{0}' selected='selected'>{1}</option>", itm.Id, itm.Name));
                    }
                    else
                    {
                        sb.AppendLine(string.Format("<option value='{0}'>{1}</option>", itm.Id, itm.Name));
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Looks up the booking order of an allowance rule in the static
        /// Absence_AllowanceRules_List, comparing ids in lowercase; the ?. operator returns null
        /// when no rule matches. allowanceRuleId must be non-null.
        /// </summary>
        public static string SelectDefaultValueBookingOrderFromAllowancePickList(string allowanceRuleId)
        {
            return Absence_Request_Models.Absence_AllowanceRules_List.FirstOrDefault(p => p.AbsenceRuleId.ToLower() == allowanceRuleId.ToLower())?.Bookingorder;
        }

        /// <summary>
        /// Loads the employee's allowance rules from a new Absence_Request_Models instance. A
        /// string result is returned as encoded text instead of a select. Any other result goes to
        /// the picklist builder, so it must be a List of PickListValues; nothing is preselected and
        /// onchange calls SelectDefaultValueBookingOrderPickList.
        /// </summary>
        public static string RefreshAllowanceRuleDropDownList(string id, int employeeId)
        {
            var allowanceRules = new Absence_Request_Models().Get_AllowanceRules(employeeId);
            if (allowanceRules.GetType() == typeof(string))
                return HtmlEncodeValue(allowanceRules);
            return MakeDropDownBoxList_PickListValues(allowanceRules, "" ,id, "dropdownlistclass", "onchange='SelectDefaultValueBookingOrderPickList();'");
        }

        /// <summary>
        /// Renders the absence allowance status select sorted by PicklistValue; a string content
        /// returns a readonly text box showing selectedvalue.
        /// </summary>
        public static string MakeDropDownBoxList_AbsenceAllowanceStatus(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            List<AbsenceAllowanceStatus_Item> lstItem;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<AbsenceAllowanceStatus_Item>)content;
            }
            else
            {
                return MakeInputTextBox(id, selectedvalue, classes, action, "readonly='readonly'");
            }

            if (lstItem != null)
            {
                // While the current status is 18, an extra entry with sequence "-99" and the
                // translated remove-request text is added so removal can be chosen. It is added to
                // the caller's list itself, so a list reused afterwards keeps the extra entry.
                if (selectedvalue == "18")
                {
                    var removeRequestStatus = new AbsenceAllowanceStatus_Item();
                    removeRequestStatus.DisplayValue = GetTranslation("Absence_NewRequests_RemoveRequest");
                    removeRequestStatus.PicklistValue = GetTranslation("Absence_NewRequests_RemoveRequest");
                    removeRequestStatus.PicklistValueSeq = "-99";
                    lstItem.Add(removeRequestStatus);
                }

                // Sorting by PicklistValue puts the added entry in its alphabetical place, not at
                // the end.
                var sortedLst = lstItem.OrderBy(p => p.PicklistValue);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                sb.AppendLine("<option value='' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");

                foreach (var item in sortedLst)
                {
                    // Matching is against PicklistValueSeq, the option value, while the text shown
                    // is PicklistValue.
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(item.PicklistValueSeq, StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine("<option value='" + item.PicklistValueSeq + "' selected='selected'>" + item.PicklistValue + "</option>");
                    }
                    else
                    {
                        sb.AppendLine("<option value='" + item.PicklistValueSeq + "'>" + item.PicklistValue + "</option>");
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Button form of the absence allowance status: adds the same remove-request entry for
        /// status 18, copies the items into DynamicStatus_Item and hands them to MakeButtonList
        /// with size "small".
        /// </summary>
        public static string MakeButtonList_AbsenceAllowanceStatus(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var html = "";

            List<AbsenceAllowanceStatus_Item> lstItem;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<AbsenceAllowanceStatus_Item>)content;
            }
            else
            {
                return MakeInputTextBox(id, selectedvalue, classes, action, "readonly='readonly'");
            }

            if (lstItem != null)
            {
                if (selectedvalue == "18")
                {
                    var removeRequestStatus = new AbsenceAllowanceStatus_Item();
                    removeRequestStatus.DisplayValue = GetTranslation("Absence_NewRequests_RemoveRequest");
                    removeRequestStatus.PicklistValue = GetTranslation("Absence_NewRequests_RemoveRequest");
                    removeRequestStatus.PicklistValueSeq = "-99";
                    lstItem.Add(removeRequestStatus);
                }

                // The copy lets MakeButtonList work on one item type for every kind of status
                // list.
                List<DynamicStatus_Item> lstStatus = new List<DynamicStatus_Item>();

                foreach(var item in lstItem)
                {
                    var customItem = new DynamicStatus_Item();
                    customItem.PicklistValue = item.PicklistValue;
                    customItem.PicklistValueSeq = item.PicklistValueSeq;
                    customItem.DisplayValue = item.DisplayValue;

                    lstStatus.Add(customItem);
                }

                html = MakeButtonList(lstStatus, selectedvalue, "small", id, classes, action);
            }

            return html;
        }

        /// <summary>
        /// Writes a select with all statuses and, when a current status is set and at least one
        /// other status exists, one button per other status. Each button's onclick calls
        /// SetStatusFromButton with that status's sequence. size goes into the wrapper class names,
        /// e.g. "small" gives btnrequesttransitionsmallleft.
        /// </summary>
        private static string MakeButtonList(List<DynamicStatus_Item> elements, string selectedvalue, string size, string id, string classes, string action)
        {
            var sb = new StringBuilder();
            // The ordering is deferred and enumerated three times below, sorting again on each
            // pass into the same order.
            var sortedElements = elements.OrderBy(p => p.PicklistValue);

            if (sb.Length == 0)
                sb.AppendLine("<select id='" + id + "' name='" + id + "' class='selectfieldbtnrequest' " + action + ">");

            foreach (var item in sortedElements)
            {
                if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(item.PicklistValueSeq, StringComparison.CurrentCultureIgnoreCase))
                {
                    sb.AppendLine("<option value='" + item.PicklistValueSeq + "' selected='selected'>" + item.PicklistValue + "</option>");
                }
                else
                {
                    sb.AppendLine("<option value='" + item.PicklistValueSeq + "'>" + item.PicklistValue + "</option>");
                }
            }

            sb.AppendLine("</select>");

            // counter is the number of statuses other than the current one; an empty selectedvalue
            // leaves it at 0, so no buttons are written.
            var counter = 0;
            foreach (var item in sortedElements)
            {
                if (!string.IsNullOrEmpty(selectedvalue) && !selectedvalue.Equals(item.PicklistValueSeq, StringComparison.CurrentCultureIgnoreCase))
                {
                    counter++;
                }
            }

            if (counter > 0)
            {
                sb.Append("<center>");
                sb.AppendLine("<div id='transitionbuttons' name='transitionbuttons' class='requesttransitionbtns'>");

                var btninc = 0;
                var btnclass = "";

                foreach (var item in sortedElements)
                {
                    if (!string.IsNullOrEmpty(selectedvalue) && !selectedvalue.Equals(item.PicklistValueSeq, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // A single button gets the left class.
                        if (counter == 1)
                        {
                            btnclass = "btnrequesttransitionleftright btnrequesttransition" + size + "left";
                        }
                        else
                        {
                            // Example with counter 3: btninc 1 gives left, 2 gives center, 3
                            // (remainder 0) gives right; with counter 2: left then right. With
                            // counter 4 or more, remainders of 3 and above match no case and
                            // btnclass keeps the previous button's class.
                            btninc = btninc + 1;
                            switch (btninc % counter)
                            {
                                case 1:
                                    btnclass = "btnrequesttransitionleftright btnrequesttransition" + size + "left";
                                    break;
                                case 2:
                                    btnclass = "btnrequesttransitioncenter";
                                    break;
                                case 0:
                                    btnclass = "btnrequesttransitionleftright btnrequesttransition" + size + "right";
                                    break;
                            }
                        }

                        sb.AppendLine("<div class='" + btnclass + "'>");

                        // Buttons are labelled with DisplayValue while the options show
                        // PicklistValue, so button text can differ from the select text; the id
                        // and name are btnrequesttransition plus the sequence.
                        sb.AppendLine(MakeInputButton(id: "btnrequesttransition" + item.PicklistValueSeq, name: "btnrequesttransition" + item.PicklistValueSeq,
                            value: item.DisplayValue,
                            classes: "btnrequesttransition", action: "onclick=\"SetStatusFromButton('" + item.PicklistValueSeq + "');\""));

                        sb.AppendLine("</div>");
                    }
                }

                sb.AppendLine("</div>");
                sb.Append("</center>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders expense types sorted by Type, each valued by ExpenseDefinitionId, after a
        /// placeholder with an empty value.
        /// </summary>
        public static string MakeDropDownBoxList_ExpenseType(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();
            List<ExpenseType_Item> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<ExpenseType_Item>)content;
            }

            if (lstItem != null)
            {
                var sortedLst = lstItem.OrderBy(p => p.Type);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");
                sb.AppendLine("<option value='' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");
                foreach (var item in sortedLst)
                {
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(item.ExpenseDefinitionId.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine(string.Format("<option value='{0}' selected='selected'>{1}</option>", item.ExpenseDefinitionId, item.Type));
                    }
                    else
                    {
                        sb.AppendLine(string.Format("<option value='{0}'>{1}</option>", item.ExpenseDefinitionId, item.Type));
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Loads expense types valid for the given date from a new Expenses_New_Models instance and
        /// renders them with required and full-width classes.
        /// </summary>
        public static string RefreshExpenseTypeDropDownList(string id, string date, string selectedValue)
        {
            return MakeDropDownBoxList_ExpenseType(new Expenses_New_Models().Get_ExpenseType(date), selectedValue, id, "dropdownlistclass required width100per");
        }

        /// <summary>
        /// Button form of project-hour statuses: reads a List of WorkflowPicklistValue, copies it
        /// into DynamicStatus_Item and calls MakeButtonList with size "wide".
        /// </summary>
        public static string MakeButtonList_Get_ProjectHoursStatus(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var html = "";
            List<WorkflowPicklistValue> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<WorkflowPicklistValue>)content;
            }
            if (lstItem != null)
            {
                List<DynamicStatus_Item> lstStatus = new List<DynamicStatus_Item>();
                foreach (var item in lstItem)
                {
                    var customItem = new DynamicStatus_Item();
                    customItem.PicklistValue = item.PicklistValue;
                    // The integer sequence becomes text so it can be compared with selectedvalue
                    // in MakeButtonList.
                    customItem.PicklistValueSeq = item.PicklistValueSeq.ToString();
                    customItem.DisplayValue = item.DisplayValue;

                    lstStatus.Add(customItem);
                }

                html = MakeButtonList(lstStatus, selectedvalue, "wide", id, classes, action);
            }

            return html;
        }

        /// <summary>
        /// Button form of a picklist: Value serves as both PicklistValue and DisplayValue, so
        /// option text and button labels are the same, and the Id text is the sequence.
        /// </summary>
        public static string MakeButtonList_PicklistValues(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var html = "";
            List<PickListValues> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<PickListValues>)content;
            }
            if (lstItem != null)
            {
                List<DynamicStatus_Item> lstStatus = new List<DynamicStatus_Item>();
                foreach (var item in lstItem)
                {
                    var customItem = new DynamicStatus_Item();
                    customItem.PicklistValue = item.Value;
                    customItem.PicklistValueSeq = item.Id.ToString();
                    customItem.DisplayValue = item.Value;

                    lstStatus.Add(customItem);
                }

                html = MakeButtonList(lstStatus, selectedvalue, "wide", id, classes, action);
            }

            return html;
        }

        /// <summary>
        /// Button form of expense statuses, copied field by field into DynamicStatus_Item and
        /// rendered with size "wide".
        /// </summary>
        public static string MakeButtonList_Get_ExpenseStatus(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var html = "";
            List<ExpenseStatus_Item> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<ExpenseStatus_Item>)content;
            }
            if (lstItem != null)
            {
                List<DynamicStatus_Item> lstStatus = new List<DynamicStatus_Item>();
                foreach (var item in lstItem)
                {
                    var customItem = new DynamicStatus_Item();
                    customItem.PicklistValue = item.PicklistValue;
                    customItem.PicklistValueSeq = item.PicklistValueSeq;
                    customItem.DisplayValue = item.DisplayValue;

                    lstStatus.Add(customItem);
                }

                html = MakeButtonList(lstStatus, selectedvalue, "wide", id, classes, action);
            }

            return html;
        }

        /// <summary>
        /// Renders expense statuses sorted by PicklistValue, each valued by PicklistValueSeq, after
        /// a placeholder with an empty value.
        /// </summary>
        public static string MakeDropDownBoxList_Get_ExpenseStatus(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();
            List<ExpenseStatus_Item> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<ExpenseStatus_Item>)content;
            }
            if (lstItem != null)
            {
                var sortedLst = lstItem.OrderBy(p => p.PicklistValue);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");
                sb.AppendLine("<option value='' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");
                foreach (var itm in sortedLst)
                {
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(itm.PicklistValueSeq, StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine("<option value='" + itm.PicklistValueSeq + "' selected='selected'>" + itm.PicklistValue + "</option>");
                    }
                    else
                    {
                        sb.AppendLine("<option value='" + itm.PicklistValueSeq + "'>" + itm.PicklistValue + "</option>");
                    }
                }
                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders projects from a dictionary whose key is the shown name and whose value is the
        /// option value; sorting and display use the key, while selection is matched against the
        /// value.
        /// </summary>
        public static string MakeDropDownBoxList_ProjectHours_GetProject(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            Dictionary<string, string> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (Dictionary<string, string>)content;
            }

            if (lstItem != null)
            {
                var sortedLst = lstItem.OrderBy(p => p.Key);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");
                sb.AppendLine("<option value='' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");

                foreach (var itm in sortedLst)
                {
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(itm.Value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine("<option value='" + itm.Value + "' selected='selected'>" + itm.Key + "</option>");
                    }
                    else
                    {
                        sb.AppendLine("<option value='" + itm.Value + "'>" + itm.Key + "</option>");
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as the project select, but the placeholder carries the value "-99" instead
        /// of "", so a form posted without a choice sends -99.
        /// </summary>
        public static string MakeDropDownBoxList_ProjectHours_GetSubProject(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            Dictionary<string, string> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (Dictionary<string, string>)content;
            }

            if (lstItem != null)
            {
                var sortedLst = lstItem.OrderBy(p => p.Key);

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                sb.AppendLine("<option value='-99' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");

                foreach (var itm in sortedLst)
                {
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(itm.Value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine("<option value='" + itm.Value + "' selected='selected'>" + itm.Key + "</option>");
                    }
                    else
                    {
                        sb.AppendLine("<option value='" + itm.Value + "'>" + itm.Key + "</option>");
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Loads subprojects of a project from a new ProjectHours_Details_Models instance; its
        /// onchange calls RefreshProjectHoursActivityDDL, so changing the subproject reloads the
        /// activity list.
        /// </summary>
        public static string RefreshProjectHoursSubProjectDDL(string id, string projectId, string selectedValue)
        {
            return MakeDropDownBoxList_ProjectHours_GetSubProject(new ProjectHours_Details_Models().Get_SubProject(projectId), selectedValue, id, "dropdownlistclass required width100per", "onchange='RefreshProjectHoursActivityDDL();'");
        }

        /// <summary>
        /// Renders activities from a dictionary of shown name to value. A single entry with an
        /// empty name gives a disabled select holding only that entry; otherwise a "-99"
        /// placeholder comes first, followed by all entries.
        /// </summary>
        public static string MakeDropDownBoxList_ProjectHours_GetActivity(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();

            Dictionary<string, string> lstItem = null;

            if (content.GetType() != typeof(string))
            {
                lstItem = (Dictionary<string, string>)content;
            }

            if (lstItem != null)
            {
                var sortedLst = lstItem.OrderBy(p => p.Key);

                var disabled = "";
                // Count() enumerates the sorted sequence; the disabled case needs exactly one
                // entry whose key is null or empty.
                if (sortedLst.Count() == 1)
                {
                    if (string.IsNullOrEmpty(sortedLst.FirstOrDefault().Key))
                        disabled = "disabled";
                }

                if (sb.Length == 0)
                {
                    if (!string.IsNullOrEmpty(disabled))
                    {
                        // "disabled" goes both into the class list for styling and into a disabled
                        // attribute; a disabled select is not submitted with the form.
                        sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + " " + disabled + "' disabled='" + disabled + "' " + action + ">");
                    }
                    else
                    {
                        sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");
                    }
                }

                if (!string.IsNullOrEmpty(disabled))
                {
                    // The only option carries no selected attribute; as the sole option it is
                    // shown by default.
                    sb.AppendLine("<option value='" + sortedLst.FirstOrDefault().Value + "'>" + sortedLst.FirstOrDefault().Key + "</option>");
                }
                else
                {
                    sb.AppendLine("<option value='-99' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");

                    foreach (var itm in sortedLst)
                    {
                        if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(itm.Value, StringComparison.CurrentCultureIgnoreCase))
                        {
                            sb.AppendLine("<option value='" + itm.Value + "' selected='selected'>" + itm.Key + "</option>");
                        }
                        else
                        {
                            sb.AppendLine("<option value='" + itm.Value + "'>" + itm.Key + "</option>");
                        }
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Loads activities for a project and subproject from a new ProjectHours_Details_Models
        /// instance; its onchange calls SetSaveButtonStatus.
        /// </summary>
        public static string RefreshProjectHoursActivityDDL(string id, string projectId, string subProjectId, string selectedValue)
        {
            return MakeDropDownBoxList_ProjectHours_GetActivity(new ProjectHours_Details_Models().Get_Activity(projectId, subProjectId), selectedValue, id, "dropdownlistclass required width100per", "onchange='SetSaveButtonStatus();'");
        }

        /// <summary>
        /// Renders dynamic request statuses sorted by PicklistValue, each valued by
        /// PicklistValueSeq; a string content returns a readonly text box showing selectedvalue.
        /// </summary>
        public static string MakeDropDownBoxList_DynamicRequestStatus(object content, string selectedvalue, string id = "", string classes = "", string action = "")
        {
            var sb = new StringBuilder();
            List<DynamicStatus_Item> lstItem;

            if (content.GetType() != typeof(string))
            {
                lstItem = (List<DynamicStatus_Item>)content;
            }
            else
            {
                return MakeInputTextBox(id, selectedvalue, classes, action, "readonly='readonly'");
            }

            if (lstItem != null)
            {
                // ToList gives a materialized list so Count can be read before the loop.
                var sortedLst = lstItem.OrderBy(p => p.PicklistValue).ToList();

                if (sb.Length == 0)
                    sb.AppendLine("<select id='" + id + "' name='" + id + "' class='" + classes + "' " + action + ">");

                // A placeholder is written only when there is more than one status; with one
                // status, that status is the first option and the default value.
                if (sortedLst.Count > 1)
                    sb.AppendLine("<option value='' selected='selected'>" + GetTranslation("General_Make_A_Choice") + "</option>");

                foreach (var item in sortedLst)
                {
                    if (!string.IsNullOrEmpty(selectedvalue) && selectedvalue.Equals(item.PicklistValueSeq, StringComparison.CurrentCultureIgnoreCase))
                    {
                        sb.AppendLine("<option value='" + item.PicklistValueSeq + "' selected='selected'>" + item.PicklistValue + "</option>");
                    }
                    else
                    {
                        sb.AppendLine("<option value='" + item.PicklistValueSeq + "'>" + item.PicklistValue + "</option>");
                    }
                }

                sb.AppendLine("</select>");
            }

            return sb.ToString();
        }


        /// <summary>
        /// Formats the number through StringManipulation_Functions using the language held in
        /// BaseModel.Language.
        /// </summary>
        public static string ConvertDoubleAsString(double number)
        {
            return StringManipulation_Functions.ConvertDoubleAsString(number, LandaLia.Common.Models.BaseModel.Language);
        }

        /// <summary>
        /// Returns the absence calendar JSON from a new Absence_Calendar_Models instance.
        /// </summary>
        public static string Get_AbsenceCalendarJsonData()
        {
            return new Absence_Calendar_Models().Get_AbsenceCalendarJsonData();
        }

        /// <summary>
        /// Returns the background-colour-only calendar JSON from a new Absence_Calendar_Models
        /// instance.
        /// </summary>
        public static string Get_AbsenceCalendarBgColorOnlyJsonData()
        {
            return new Absence_Calendar_Models().Get_AbsenceCalendarBgColorOnlyJsonData();
        }

        /// <summary>
        /// Calls Get_Data on a new model instance that is then dropped, so any data the JSON
        /// getters read afterwards has to be kept outside that instance.
        /// </summary>
        public static void Get_AbsenceCalendarPrepareJsonData(string employeeid, string date, string year, string employeeName)
        {
            new Absence_Calendar_Models().Get_Data(employeeid, date, year, employeeName);
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException for non-numeric text and turns a null string into
        /// 0.
        /// </summary>
        public static void Get_AbsenceGroupCalendarPrepareJsonData(string groupId, string date)
        {
            new GroupAbsence_Models().Get_Data(Convert.ToInt32(groupId), date);
        }

        /// <summary>
        /// Returns the group calendar resources JSON from a new GroupAbsence_Models instance.
        /// </summary>
        public static string Get_AbsenceGroupCalendarResourcesJsonData()
        {
            return new GroupAbsence_Models().Get_AbsenceGroupCalendarResourcesJsonData();
        }

        /// <summary>
        /// Returns the group calendar events JSON from a new GroupAbsence_Models instance.
        /// </summary>
        public static string Get_AbsenceGroupCalendarEventJsonData()
        {
            return new GroupAbsence_Models().Get_AbsenceGroupCalendarEventJsonData();
        }
        
        /// <summary>
        /// Returns the background-colour-only group calendar JSON from a new GroupAbsence_Models
        /// instance.
        /// </summary>
        public static string Get_AbsenceGroupCalendarBgColorOnlyJsonData()
        {
            return new GroupAbsence_Models().Get_AbsenceGroupCalendarBgColorOnlyJsonData();
        }

        /// <summary>
        /// Returns the image URL that a new Expenses_Ticket_Models instance gives for the file row
        /// guid.
        /// </summary>
        public static string Get_ImageUrl(string fileRowGuid)
        {
            return new Expenses_Ticket_Models().Get_ImageUrl(fileRowGuid);
        }

        /// <summary>
        /// Writes the group calendar legend as three table rows of up to three cells, each a colour
        /// square and a name. Items after the ninth are not shown, and unused rows are written
        /// empty. Example: 4 items give a row of 3 cells, a row of 1 cell and an empty row.
        /// </summary>
        public static string Get_AbsenceGroupLegendCalendarDisplayHtml()
        {
            var sb = new StringBuilder();

            // A null result passes the cast and skips the table; any other non-list result makes
            // the cast throw.
            var items = (List<GroupAbsenceCalendarLegend_Item>)new GroupAbsence_Models().Get_AbsenceGroupLegendCalendarDisplayHtml();

            if (items != null)
            {
                var skipItems = 0;
                for (var i = 0; i < 3; i++)
                {
                    sb.AppendLine("<tr>");
                    foreach (var item in items.Skip(skipItems).Take(3))
                    {
                        sb.AppendLine("<td>");
                        sb.AppendLine("<div style='background-color: " + item.Color + "; height: 15px; width: 15px; margin: 0px 5px; float: left;'></div>");
                        sb.AppendLine("<div style='float: left; margin-top:4px;'>" + item.Name + "</div>");
                        sb.AppendLine("</td>");
                    }
                    sb.AppendLine("</tr>");

                    // Moving forward by three on each row gives row i the items 3i to 3i+2.
                    skipItems = skipItems + 3;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes the personal absence calendar legend with the same three-by-three layout and
        /// limits as the group legend.
        /// </summary>
        public static string Get_AbsenceLegendCalendarDisplayHtml()
        {
            var sb = new StringBuilder();

            var items = (List<Absence_Calendar_Legend_Item>)new Absence_Calendar_Models().Get_AbsenceLegendCalendarDisplayHtml();

            if (items != null)
            {
                var skipItems = 0;
                for (var i = 0; i < 3; i++)
                {
                    sb.AppendLine("<tr>");
                    foreach (var item in items.Skip(skipItems).Take(3))
                    {
                        sb.AppendLine("<td>");
                        sb.AppendLine("<div style='background-color: " + item.Color + "; height: 15px; width: 15px; margin: 0px 5px; float: left;'></div>");
                        sb.AppendLine("<div style='float: left; margin-top:4px;'>" + item.Name + "</div>");
                        sb.AppendLine("</td>");
                    }
                    sb.AppendLine("</tr>");

                    skipItems = skipItems + 3;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The translation key is the English DayOfWeek name, e.g. "Monday", so the translation
        /// table needs an entry for each weekday name.
        /// </summary>
        public static string GetAbbreviationDay(DateTime date)
        {
            return Translation_Functions.GetTranslation(date.DayOfWeek.ToString());
        }

        /// <summary>
        /// Returns the current language from BaseModel, lowercased.
        /// </summary>
        public static string GetLanguage()
        {
            return Models.BaseModel.Language.ToLower();
        }

        /// <summary>
        /// Looks up a text by key through Translation_Functions; several builders here use it for
        /// the "General_Make_A_Choice" placeholder.
        /// </summary>
        public static string GetTranslation(string name)
        {
            return Translation_Functions.GetTranslation(name);
        }

        /// <summary>
        /// Builds a whole dynamic page from its definition: a table page lists one clickable row
        /// per record, and a detail page lays out each section's elements as form controls. Both
        /// parts end with a footer whose buttons depend on the permissions. Page scripts are
        /// appended for any page type.
        /// </summary>
        public static string BuildMyContactsPage(DynamicPageData dynamicPage)
        {
            var sbmain = new StringBuilder();
            var sb = new StringBuilder();

            // Table is checked first, so a definition with both flags renders only the table; with
            // neither flag set, only the page scripts are written.
            if (dynamicPage.PageDefinition.PageType.Table)
            {
                // Without CanView the table part writes nothing.
                if (dynamicPage.PageDefinition.PageSecurity.CanView)
                {
                    var style = "";
                    // The bottom padding is added for any edit permission, delete included, even
                    // though the footer below is written only for add or update.
                    if (dynamicPage.PageDefinition.PageSecurity.CanAdd || dynamicPage.PageDefinition.PageSecurity.CanUpdate || dynamicPage.PageDefinition.PageSecurity.CanDelete)
                    {
                        style = "paddingbottom60";
                    }

                    sb.AppendLine("<div id=\"" + dynamicPage.PageDefinition.TableName + "\" class=\"" + style + "\">"); // BIG DIVVV

                    // Pages with the RequestScreen attribute get an employee chooser at the top;
                    // changing it calls ReloadPage.
                    if (dynamicPage.PageDefinition.PageAttributes.Any(p => p.AttributeName.Equals("RequestScreen", StringComparison.CurrentCultureIgnoreCase)))
                    {
                        sb.AppendLine(MakeLabel("Employees", GetTranslation("Dynamic_Employee_Label") ?? ""));
                        // Formatting EmployeeId with "{0}" turns a null into "", which selects
                        // nothing.
                        sb.AppendLine(MakeDropDownBoxList_Employees(new BaseModel().Get_MyEmployees(), string.Format("{0}", dynamicPage.EmployeeId), "Employees", "dropdownlistclass width100per", "onchange='ReloadPage(this);'"));
                        sb.AppendLine("<br /><br />");
                        sb.AppendLine("<hr />");
                    }

                    // Each row is a collection of fields, split below into hidden fields and
                    // visible fields.
                    foreach (var rowField in dynamicPage.PageOverviewData)
                    {
                        // STACK NOT VISIBLE FIELDS
                        var notVisibleField = rowField.Where(p => p.IsVisble == false).OrderBy(p => p.SortIndex).ToList();

                        // count is captured by the Select lambda and goes up in sorted order while
                        // ToList runs, so visible fields get SortIndex 0, 1, 2 and so on whatever
                        // their stored values; e.g. stored 5, 9 and 12 become 0, 1 and 2. It
                        // starts again at 0 for each row.
                        var count = 0;
                        var visibleFields = rowField.Where(field => field.IsVisble).OrderBy(field => field.SortIndex).Select(field => new TableColumn
                        {
                            ColumnWidth = field.ColumnWidth,
                            DataType = field.DataType,
                            DisplayName = field.DisplayName,
                            FieldName = field.FieldName,
                            IsVisble = field.IsVisble,
                            SortIndex = count++,
                            Value = StringManipulation_Functions.ConvertDynamicObjectToObject(field.Value)
                        }).ToList();

                        // The primary key is searched for only among the hidden fields, ignoring
                        // case, by PrimayKeyFieldName.
                        var primaryKeyField = notVisibleField?.FirstOrDefault(p => p.FieldName.Equals(dynamicPage.PageDefinition.PrimayKeyFieldName, StringComparison.CurrentCultureIgnoreCase));

                        // For pages that are not request screens and allow delete, a delete icon
                        // is placed in a wrapping div that the matching check at the end of the
                        // row closes.
                        if (!dynamicPage.PageDefinition.PageAttributes.Any(p => p.AttributeName.Equals("RequestScreen", StringComparison.CurrentCultureIgnoreCase)) &&
                            dynamicPage.PageDefinition.PageSecurity.CanDelete)
                        {
                            sb.AppendLine("<div>");
                            // The delete handler receives the table name, the encoded record key
                            // and, as data-name, the encoded value of the first visible field.
                            sb.AppendLine($"<div style=\"float: left; padding-top: 0px; border:1px solid gray;\" class=\"borderradius5\" onclick=\"{dynamicPage.ViewModelName}_Delete(this);\" data-tablename=\"{dynamicPage.PageDefinition.TableName}\" data-recordid=\"{HtmlEncodeValue(primaryKeyField.Value)}\" data-name=\"{HtmlEncodeValue(visibleFields.FirstOrDefault(p => p.SortIndex == 0).Value)}\">");
                            sb.AppendLine("<img src=\"" + BaseModel.ImageFileRootUrl + "button_delete.png\" width=\"24\" height=\"24\" />");
                            sb.AppendLine("</div>");
                        }

                        var boldStyle = "";
                        // A row is bold when a table attribute named "important" (any case) names
                        // a hidden field whose value text equals the attribute's FieldValues; e.g.
                        // FieldName "Priority" with FieldValues "1" and a hidden Priority of 1
                        // gives boldfont. The named field must be among the row's hidden fields.
                        if (dynamicPage.PageDefinition.Table.TableAttributes != null && dynamicPage.PageDefinition.Table.TableAttributes.Any(p => p.AttributeName.ToLower() == "important" && notVisibleField.FirstOrDefault(x => x.FieldName.ToLower() == p.FieldName.ToLower()).Value.ToString() == p.FieldValues))
                        {
                            boldStyle = "boldfont";
                        }

                        // Clicking the row calls the view model's NewOrEdit function with the
                        // record's primary key.
                        sb.AppendLine($"<div class=\"smallerfont {boldStyle}\" onclick=\"{dynamicPage.ViewModelName}_NewOrEdit('{primaryKeyField.Value}');\">");

                        // Visible fields go in set places: index 0 at top left, index 2 below it,
                        // index 1 at top right with its DisplayName after the value, and index 3
                        // below that. Fields from index 4 on are not shown.
                        sb.AppendLine("<div style=\"float: left; text-align: left; padding-left: 10px; " + (visibleFields.Count <= 2 ? "padding-top:6px;" : "") + "\">");
                        sb.AppendLine($"<span>{HtmlEncodeValue(visibleFields.FirstOrDefault(p => p.SortIndex == 0).Value)}</span>");
                        if (visibleFields.Any(p => p.SortIndex == 2))
                        {
                            sb.AppendLine("<br />");
                            sb.AppendLine($"<span>{HtmlEncodeValue(visibleFields.FirstOrDefault(p => p.SortIndex == 2).Value)}</span>");
                        }
                        sb.AppendLine("</div>");
                        // The top padding of the arrow icon is smaller when the row has a single
                        // visible field.
                        sb.AppendLine("<div style=\"float: right; " + (visibleFields.Count == 1 ? "padding-top: 0px;" : "padding-top: 3px;") + " padding-right: 10px;\">");
                        sb.AppendLine("<img src=\"" + BaseModel.ImageFileRootUrl + "right-arrow.png\" width=\"24\" height=\"24\" />");
                        sb.AppendLine("</div>");
                        // The right-hand block exists only with at least two visible fields; its
                        // top padding is used when there are fewer than four.
                        if (visibleFields.Count >= 2)
                        {
                            sb.AppendLine("<div style=\"float: right; text-align: right; padding-right: 10px; " + (visibleFields.Count < 4 ? "padding-top:6px;" : "") + "\">");

                            if (visibleFields.Any(p => p.SortIndex == 1))
                            {
                                sb.AppendLine($"<span>{HtmlEncodeValue(visibleFields.FirstOrDefault(p => p.SortIndex == 1).Value)} {visibleFields.FirstOrDefault(p => p.SortIndex == 1).DisplayName}</span>");
                            }
                            if (visibleFields.Any(p => p.SortIndex == 3))
                            {
                                sb.AppendLine("<br />");
                                sb.AppendLine($"<span>{HtmlEncodeValue(visibleFields.FirstOrDefault(p => p.SortIndex == 3).Value)}</span>");
                            }

                            sb.AppendLine("</div>");
                        }

                        sb.AppendLine("<div style=\"clear: both;\"></div>");
                        sb.AppendLine("</div>"); // END OF ONCLICK DIV
                        sb.AppendLine("<hr />");

                        // Closes the delete wrapper div opened under the same condition at the
                        // start of the row.
                        if (!dynamicPage.PageDefinition.PageAttributes.Any(p => p.AttributeName.Equals("RequestScreen", StringComparison.CurrentCultureIgnoreCase)) &&
                            dynamicPage.PageDefinition.PageSecurity.CanDelete)
                        {
                            sb.AppendLine("<div style=\"clear: both;\"></div>");
                            sb.AppendLine("</div>");
                        }
                    }

                    // The add button passes '-1' to NewOrEdit to open an empty record; its text
                    // key is the view model name plus "_AddNewBtn_Text".
                    if (dynamicPage.PageDefinition.PageSecurity.CanAdd || dynamicPage.PageDefinition.PageSecurity.CanUpdate)
                    {
                        sb.AppendLine("<div class=\"footer\">");
                        sb.AppendLine("<div class=\"footercontent\">");
                        sb.AppendLine("<center>");
                        sb.AppendLine(MakeInputButton("AddNewDynamic", "AddNewDynamic", GetTranslation(dynamicPage.ViewModelName + "_AddNewBtn_Text"), "btnfooter btnfooterleft", "onclick=\"" + dynamicPage.ViewModelName + "_NewOrEdit('-1');\""));
                        sb.AppendLine("</center>");
                        sb.AppendLine("</div>");
                        sb.AppendLine("</div>");
                    }

                    sb.AppendLine("</div>"); // BIG DIVVV
                }
            }
            else if (dynamicPage.PageDefinition.PageType.Detail)
            {
                // The detail part reads the sections of the detail definition and lays each one
                // out in its columns.
                var sections = dynamicPage.PageDefinition.Detail.Sections;
                // Stays 0 for a new record; set from the element that holds the key field, it
                // chooses between the status controls and which footer buttons appear.
                long primaryKey = 0;

                // These hidden ids are written exactly as spelled, including "primaykeyfieldname",
                // so form scripts that read them must use the same spelling.
                sb.AppendLine(MakeInputHidden("tablename", dynamicPage.PageDefinition.TableName));
                sb.AppendLine(MakeInputHidden("primaykeyfieldname", dynamicPage.PageDefinition.PrimayKeyFieldName));
                sb.AppendLine(MakeInputHidden("parentkeyfieldname", dynamicPage.PageDefinition.ParentKeyFieldName));

                foreach (var section in sections)
                {
                    var style = "";
                    if (dynamicPage.PageDefinition.PageSecurity.CanAdd || dynamicPage.PageDefinition.PageSecurity.CanUpdate || dynamicPage.PageDefinition.PageSecurity.CanDelete)
                    {
                        style = "paddingbottom60";
                    }

                    // The section div id joins DisplayName and Id with an underscore.
                    sb.AppendLine("<div id=\"" + section.DisplayName + "_" + section.Id + "\" class=\"" + style + "\">");

                    for(int columnIndex = 0; columnIndex < section.NumberOfColumns; columnIndex++)
                    {
                        // The width treats the first Columns value as a share of a 12-unit grid
                        // split over the columns. Example: first value 12 and NumberOfColumns 2
                        // give 12 / 2 * 100 / 12 = 50%. An empty Columns list gives 0 and so 0%.
                        sb.AppendLine($"<div style=\"width:{Math.Round((double)section.Columns.FirstOrDefault() / section.NumberOfColumns * 100.0 / 12)}%\">");
                        // The employee box is written only in the first column of each section.
                        if (columnIndex == 0 && dynamicPage.PageDefinition.PageAttributes.Any(p => p.AttributeName.Equals("RequestScreen", StringComparison.CurrentCultureIgnoreCase)))
                        {
                            sb.AppendLine(MakeLabel("Employees", GetTranslation("Dynamic_Employee_Label") ?? ""));
                            // On detail pages the employee is a readonly text box showing the name
                            // and holding the id in data-employeeid, instead of a select.
                            sb.AppendLine(MakeInputTextBox_Employee(new BaseModel().Get_MyEmployees(), "Employees", string.Format("{0}", dynamicPage.EmployeeId), "employeeid", "dropdownlistclass width100per", "onchange='ReloadPage(this);'", "readonly='readonly'"));
                            sb.AppendLine("<br /><br />");
                            sb.AppendLine("<hr />");
                        }

                        // This runs for every column and sets the same key each time.
                        if (section.Elements.Any(p => p.DataFieldName.ToLower() == dynamicPage.PageDefinition.PrimayKeyFieldName.ToLower()))
                        {
                            var primaryKeyField = section.Elements.FirstOrDefault(p => p.DataFieldName.ToLower() == dynamicPage.PageDefinition.PrimayKeyFieldName.ToLower());

                            // A string key is parsed with Convert.ToInt64; any other non-null
                            // value must be a boxed long, since unboxing to long fails for other
                            // numeric types such as int.
                            primaryKey = primaryKeyField.Value == null ? 0 : (primaryKeyField.Value.GetType() == typeof(string) ? Convert.ToInt64(primaryKeyField.Value) : (long)primaryKeyField.Value);
                        }

                        // Elements are placed in the column whose index equals their ColIndex.
                        foreach (var element in section.Elements.Where(p => p.ColIndex == columnIndex))
                        {
                            // An element that is hidden but enabled still sends its value through
                            // a hidden input; one that is both hidden and disabled writes nothing.
                            if (!element.IsVisible && element.IsEnabled)
                            {
                                sb.AppendLine(MakeInputHidden($"{element.DataFieldType}_{element.DataFieldName}", $"{element.Value}"));
                            }
                            else if (element.IsVisible)
                            {
                                sb.AppendLine("<div class=\"margintop10\">");
                                var requiredAttr = "";
                                var requiredClass = "";
                                // A mandatory element gets the requiredField class on its label
                                // and a "required" token in its control's class list, not an HTML
                                // required attribute.
                                if (element.IsMandatory)
                                {
                                    requiredClass = "requiredField";
                                    requiredAttr = "required";
                                }
                                if (element.HasLabel)
                                {
                                    // Checkbox labels are not written here; the checkbox branch
                                    // places them by LabelPosition.
                                    if (!element.ElementType.Equals(ElementTypes.etCheckBox.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        sb.AppendLine(MakeLabel($"{element.DataFieldType}_{element.DataFieldName}", element.DisplayName, requiredClass));
                                    }
                                }

                                sb.AppendLine("<div class=\"margintop5\">");
                                // Fixed picklists load their values for this table and field and
                                // go through the picklist builder, so the Id 18 and 294 narrowing
                                // there applies to them too.
                                if (element.ElementType.Equals(ElementTypes.etFixedPicklist.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    sb.AppendLine(MakeDropDownBoxList_PickListValues(new BaseModel().Get_PickListValues(dynamicPage.PageDefinition.TableName, element.DataFieldName), $"{element.Value}", $"{element.DataFieldType}_{element.DataFieldName}", $"dropdownlistclass width100per {requiredAttr}", ""));
                                }
                                else if (element.ElementType.Equals(ElementTypes.etCheckBox.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    sb.AppendLine("<div style=\"width: 100%;\">");
                                    if (element.HasLabel)
                                    {
                                        if (element.IsMandatory)
                                        {
                                            requiredAttr = "required";
                                        }
                                        // Label positions top, right, bottom and left are compared
                                        // ignoring case; any other value writes neither the label
                                        // nor the checkbox.
                                        if (element.LabelPosition.Equals("top", StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            sb.AppendLine("<div class=\"labelforcheckboxclass\">");
                                            sb.AppendLine(MakeLabel($"{element.DataFieldType}_{element.DataFieldName}", element.DisplayName, requiredClass ?? ""));
                                            sb.AppendLine("</div>");
                                            sb.AppendLine("<div>");
                                            // A null value is unchecked; otherwise
                                            // Convert.ToBoolean decides, and for text it accepts
                                            // only "True" or "False" in any case.
                                            sb.AppendLine(MakeCheckbox($"{element.DataFieldType}_{element.DataFieldName}", element.Value != null ? Convert.ToBoolean(element.Value) : false, "checkboxclass " + requiredAttr));
                                            sb.AppendLine("</div>");
                                        }
                                        else if (element.LabelPosition.Equals("right", StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            sb.AppendLine("<div style=\"float: left;\">");
                                            sb.AppendLine(MakeCheckbox($"{element.DataFieldType}_{element.DataFieldName}", element.Value != null ? Convert.ToBoolean(element.Value) : false, "checkboxclass " + requiredAttr));
                                            sb.AppendLine("</div>");
                                            sb.AppendLine("<div style=\"float: left;\" class=\"labelforcheckboxclass\">");
                                            sb.AppendLine(MakeLabel($"{element.DataFieldType}_{element.DataFieldName}", element.DisplayName, requiredClass ?? ""));
                                            sb.AppendLine("</div>");
                                            sb.AppendLine("<div style=\"clear: both;\"></div>");
                                        }
                                        else if (element.LabelPosition.Equals("bottom", StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            sb.AppendLine("<div>");
                                            sb.AppendLine(MakeCheckbox($"{element.DataFieldType}_{element.DataFieldName}", element.Value != null ? Convert.ToBoolean(element.Value) : false, "checkboxclass " + requiredAttr));
                                            sb.AppendLine("</div>");
                                            sb.AppendLine("<div class=\"labelforcheckboxclass\">");
                                            sb.AppendLine(MakeLabel($"{element.DataFieldType}_{element.DataFieldName}", element.DisplayName, requiredClass ?? ""));
                                            sb.AppendLine("</div>");
                                        }
                                        else if (element.LabelPosition.Equals("left", StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            sb.AppendLine("<div style=\"float: right;\" class=\"labelforcheckboxclass\">");
                                            sb.AppendLine(MakeLabel($"{element.DataFieldType}_{element.DataFieldName}", element.DisplayName, requiredClass ?? ""));
                                            sb.AppendLine("</div>");
                                            sb.AppendLine("<div style=\"float: right;\">");
                                            sb.AppendLine(MakeCheckbox($"{element.DataFieldType}_{element.DataFieldName}", element.Value != null ? Convert.ToBoolean(element.Value) : false, "checkboxclass " + requiredAttr));
                                            sb.AppendLine("</div>");
                                            sb.AppendLine("<div style=\"clear: both;\"></div>");
                                        }
                                    }
                                    else
                                    {
                                        sb.AppendLine(MakeCheckbox($"{element.DataFieldType}_{element.DataFieldName}", element.Value != null ? Convert.ToBoolean(element.Value) : false, "checkboxclass " + requiredAttr));
                                    }
                                    sb.AppendLine("</div>");
                                }
                                else if (element.ElementType.Equals(ElementTypes.etTextEdit.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Plain text elements become a text input with full-width
                                    // classes and the required token in the class list.
                                    sb.AppendLine(MakeInputTextBox($"{element.DataFieldType}_{element.DataFieldName}", $"{element.Value}", $"inputTextPass width100per {requiredAttr}", "", "", "", ""));
                                }
                                else if (element.ElementType.Equals(ElementTypes.etMemoEdit.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Memo elements become a textarea whose rows attribute is the
                                    // element's Height.
                                    sb.AppendLine(MakeTextArea($"{element.DataFieldType}_{element.DataFieldName}", $"{element.Value}", $"textareaclass width100per {requiredAttr}", $"{element.Height}", ""));
                                }
                                else if (element.ElementType.Equals(ElementTypes.etDateEdit.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Dates get a date input holding yyyy-MM-dd; its onchange asks
                                    // page script UpdateDateTextbox to copy the value into the
                                    // companion control with the "Text" suffix. The value is
                                    // parsed with Convert.ToDateTime under the current culture.
                                    sb.AppendLine(MakeInputDate($"{element.DataFieldType}_{element.DataFieldName}", element.Value != null ? $"{Convert.ToDateTime(element.Value.ToString()).ToString("yyyy-MM-dd")}" : "", $"dropdownlistclass {requiredAttr} outsidewindowposition", $"onchange='LandaLia.UpdateDateTextbox($(\"#{element.DataFieldType}_{element.DataFieldName}\"), \"#{element.DataFieldType}_{element.DataFieldName}Text\");'"));

                                    // On iOS 14 and later the companion is a three-select date box
                                    // whose id ends in "TextCombined"; elsewhere it is a readonly
                                    // text box ending in "Text" whose onclick calls SetDateTextbox
                                    // with the date input's id.
                                    if (IsIOS14Plus())
                                    {
                                        string action = "onchange=UpdatePickedDates()";
                                        sb.AppendLine(MakeInputDateBox($"{element.DataFieldType}_{element.DataFieldName}TextCombined", element.Value != null ? $"{Convert.ToDateTime(element.Value.ToString()).ToString("dd-MM-yyyy")}" : "", "dropdownlistclass width100per", action, "readonly='readonly'"));
                                    }
                                    else
                                    {
                                        sb.AppendLine(MakeInputTextBox($"{element.DataFieldType}_{element.DataFieldName}Text", element.Value != null ? $"{Convert.ToDateTime(element.Value.ToString()).ToString("dd-MM-yyyy")}" : "", "inputTextPass width100per", "onclick='LandaLia.SetDateTextbox(\"#" + element.DataFieldType + "_" + element.DataFieldName + "\");'", "readonly='readonly'"));
                                    }
                                }
                                else if (element.ElementType.Equals(ElementTypes.etCurrencyEdit.ToString(), StringComparison.CurrentCultureIgnoreCase) || element.ElementType.Equals(ElementTypes.etFloatEdit.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Currency and float elements become number inputs; onkeyup
                                    // calls CheckMinMaxValue with 9999.
                                    sb.AppendLine(MakeInputTextBoxNumeric($"{element.DataFieldType}_{element.DataFieldName}", (element.Value != null ? $"{element.Value}" : ""), $"inputTextPass width100per {requiredAttr}", "onkeyup='LandaLia.CheckMinMaxValue(this, 9999);'"));
                                }
                                else if (element.ElementType.Equals(ElementTypes.etWorkflowStatus.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    var action = "";
                                    var disabled = "";
                                    // Without CanChangeStatus, a "disabled" token is added to the
                                    // class list passed on below.
                                    if (!dynamicPage.PageDefinition.Detail.PageSecurityPermissions.CanChangeStatus)
                                    {
                                        disabled = "disabled";
                                    }

                                    var pickListValues = new BaseModel().Get_PickListValues(dynamicPage.PageDefinition.TableName, element.DataFieldName);

                                    // The status shows the literal "294" when the picklist is a
                                    // string or has no entry whose Id matches the element's value.
                                    var currentStatus = "294";

                                    var elemvalue = element.Value != null ? element.Value.ToString() : "294";
                                    List<PickListValues> lstItem = null;
                                    if (pickListValues.GetType() != typeof(string))
                                    {
                                        lstItem = (List<PickListValues>)pickListValues;
                                    }

                                    if (lstItem != null)
                                    {
                                        // The element value is matched against each Id as
                                        // lowercased text.
                                        currentStatus = lstItem.Any(p => p.Id.ToString().ToLower() == elemvalue.ToLower()) ? lstItem.FirstOrDefault(p => p.Id.ToString().ToLower() == elemvalue.ToLower()).Value : "294";
                                    }
                                    // The readable name of the current status is shown in a
                                    // readonly CurrentStatus text box above the status controls.
                                    sb.AppendLine(MakeInputTextBox("CurrentStatus", currentStatus, "inputTextPass width100per", "", "readonly='readonly'"));

                                    // For an existing record, the next allowed statuses come from
                                    // Dynamic_Models().Get_RequestStatus for the table, employee
                                    // and current value; the result is cast to a List of
                                    // DynamicStatus_Item and rendered as wide buttons.
                                    if (primaryKey > 0)
                                    {
                                        List<DynamicStatus_Item> statusItems = (List<DynamicStatus_Item>)new Dynamic_Models().Get_RequestStatus(dynamicPage.PageDefinition.TableName ?? "", string.Format("{0}", dynamicPage.EmployeeId), $"{element.Value}");

                                        sb.AppendLine(MakeButtonList(statusItems, $"{element.Value}", "wide", $"{element.DataFieldType}_{element.DataFieldName}", $"dropdownlistclass width100per {requiredAttr} {disabled}", action ?? ""));
                                    }
                                    else
                                    {
                                        // lstItem is the same object as pickListValues, so the
                                        // builder below receives only the entry with Id 294. When
                                        // the selected value is also 294, no other status remains,
                                        // so only the select is written and no buttons.
                                        lstItem?.RemoveAll(p => p.Id != 294);
                                        sb.AppendLine(MakeButtonList_PicklistValues(pickListValues, element.Value != null ? $"{element.Value}" : "294", $"{element.DataFieldType}_{element.DataFieldName}", $"dropdownlistclass width100per {requiredAttr} {disabled}", action ?? ""));
                                    }
                                }
                                sb.AppendLine("</div>");
                                sb.AppendLine("</div>");
                            }
                        }
                        sb.AppendLine("</div>");
                    }

                    sb.AppendLine("</div>");
                }

                // The footer appears for any add, update or delete permission on the page; the
                // buttons in it use the detail permissions on request screens.
                if (dynamicPage.PageDefinition.PageSecurity.CanAdd || dynamicPage.PageDefinition.PageSecurity.CanUpdate || dynamicPage.PageDefinition.PageSecurity.CanDelete)
                {
                    sb.AppendLine("<div class=\"footer\">");
                    sb.AppendLine("<div class=\"footercontent\">");
                    sb.AppendLine("<center>");

                    if (dynamicPage.PageDefinition.PageAttributes.Any(p => p.AttributeName.Equals("RequestScreen", StringComparison.CurrentCultureIgnoreCase)))
                    {
                        // Request screens show Save for a new record with CanAdd or for an
                        // existing record with CanUpdate; it calls SendFormValues.
                        if ((primaryKey == 0 && dynamicPage.PageDefinition.Detail.PageSecurityPermissions.CanAdd) ||
                        (primaryKey > 0 && dynamicPage.PageDefinition.Detail.PageSecurityPermissions.CanUpdate))
                        {
                            sb.AppendLine(MakeInputButton($"{dynamicPage.ViewModelName}_Save", $"{dynamicPage.ViewModelName}_Save", GetTranslation(dynamicPage.ViewModelName + "_SaveBtn_Text"), "btnfooter btnfootercenter", "onclick=\"SendFormValues(this);\""));
                        }

                        // Delete is offered only for an existing record, i.e. a key above 0, when
                        // the detail permissions allow it.
                        if (primaryKey > 0 && dynamicPage.PageDefinition.Detail.PageSecurityPermissions.CanDelete)
                        {
                            sb.AppendLine(MakeInputButton($"{dynamicPage.ViewModelName}_Delete", $"{dynamicPage.ViewModelName}_Delete", GetTranslation("General_Delete_Button_Text"), "btnfooter btnfooterright", "onclick=\"Delete();\""));
                        }
                    }
                    else if (dynamicPage.PageDefinition.PageSecurity.CanAdd || dynamicPage.PageDefinition.PageSecurity.CanUpdate)
                    {
                        // Other pages show Save whenever add or update is allowed, whether the
                        // record is new or existing.
                        sb.AppendLine(MakeInputButton($"{dynamicPage.ViewModelName}_Save", $"{dynamicPage.ViewModelName}_Save", GetTranslation(dynamicPage.ViewModelName + "_SaveBtn_Text"), "btnfooter btnfootercenter", "onclick=\"SendFormValues(this);\""));
                    }
                    
                    sb.AppendLine("</center>");
                    sb.AppendLine("</div>");
                    sb.AppendLine("</div>");
                }
            }

            // Each page script gets its own script tag after the markup, so its code runs after
            // the elements above it have been parsed; bodies are inserted as given.
            if (dynamicPage.PageDefinition.PageScripts.Any())
            {
                foreach (var script in dynamicPage.PageDefinition.PageScripts)
                {
                    sb.AppendLine("<script type=\"text/javascript\">" + script.ScriptBody + "</script>");
                }
            }

            // The result is the page markup followed by a line break from AppendLine.
            sbmain.AppendLine(sb.ToString());


            return sbmain.ToString();
        }

        #endregion

        /// <summary>
        /// Encodes the UTF-8 bytes of the text as Base64, e.g. "ab" becomes "YWI="; a null value
        /// makes GetBytes throw ArgumentNullException.
        /// </summary>
        public static string Base64Encode(string value)
        {
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value));
        }

    }
}
