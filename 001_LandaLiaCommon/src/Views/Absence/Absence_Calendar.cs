#pragma warning disable 1591
using LandaLia.Common.Functions;
using LandaLia.Common.Helpers;
using LandaLia.Common.Models.Absence;
using PortableRazor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Views.Absence
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Absence_Calendar : PortableRazor.ViewBase
    {
#line hidden

        public LandaLia.Common.Models.Absence.Absence_Calendar_Models Model { get; set; }

        public override void Execute()
        {
            // The page shows the month of the model's date; the model holds that month and the
            // months around it.
            DateTime shownDate;
            if (!DateTime.TryParse(Model.Date, out shownDate))
            {
                shownDate = DateTime.Now;
            }
            DateTime month = new DateTime(shownDate.Year, shownDate.Month, 1);
            string previousMonth = month.AddMonths(-1).ToString("yyyy-MM-dd");
            string nextMonth = month.AddMonths(1).ToString("yyyy-MM-dd");

            // Days of the shown month that have an absence: the colour of its legend entry, the
            // durations shown in the cell and the request that a tap opens.
            var dayColor = new Dictionary<DateTime, string>();
            var dayText = new Dictionary<DateTime, List<string>>();
            var dayRequest = new Dictionary<DateTime, long>();
            var display = Model.AbsenceCalendarDisplay;
            if (display != null && display.ViewCells != null)
            {
                foreach (var cell in display.ViewCells)
                {
                    // A cell with LegendIndex -1 has nothing to show.
                    if (cell.LegendIndex == -1)
                        continue;

                    DateTime day = display.StartDate.Date.AddDays(cell.Offset);
                    if (day.Year != month.Year || day.Month != month.Month)
                        continue;

                    if (!dayColor.ContainsKey(day))
                    {
                        dayColor[day] = display.Legend?.FirstOrDefault(p => p.Index == cell.LegendIndex)?.Color;
                        dayText[day] = new List<string>();
                    }
                    if (cell.ShowDuration)
                    {
                        dayText[day].Add(Convert.ToInt32(cell.Duration).ToString());
                        if (cell.IsRequest && !dayRequest.ContainsKey(day))
                        {
                            dayRequest[day] = cell.RecordId;
                        }
                    }
                }
            }

            WriteLiteral("<html>\r\n<head>\r\n    <link");
            WriteLiteral(" rel=\"stylesheet\"");
            WriteLiteral(" href=\"style.css\"");
            WriteLiteral(" />\r\n    <script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"jquery331.txt\"");
            WriteLiteral("></script>\r\n    <script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"customjs.txt\"");
            WriteLiteral("></script>\r\n\r\n    <script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n                $(\'.pagecontent\').addClass(\'paddingbottom60\');\r\n            });\r\n\r\n        }\r\n\r\n        function CalendarData(name) {\r\n            return document.getElementById(\'CalendarId\').getAttribute(\'data-\' + name);\r\n        }\r\n\r\n        function EmployeeQuery(year) {\r\n            return \"employeeid=\" + CalendarData(\'employeeid\') + \"&year=\" + year + \"&employeename=\" + encodeURIComponent(CalendarData(\'employeename\'));\r\n        }\r\n\r\n        function OpenRequest(elm) {\r\n            var qs = EmployeeQuery(CalendarData(\'year\')) + \"&date=\" + CalendarData(\'date\') + \"&originid=\" + elm.getAttribute(\'data-originid\');\r\n            LandaLia.NavigateUri(\"hybrid:Absence_Calendar?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Absence_CalendarMonth(elm) {\r\n            var date = elm.getAttribute(\'data-date\');\r\n            var qs = EmployeeQuery(date.substring(0, 4)) + \"&date=\" + date;\r\n            LandaLia.NavigateUri(\"hybrid:Absence_Calendar?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Absence_ListView() {\r\n            var qs = EmployeeQuery(CalendarData(\'year\'));\r\n            LandaLia.NavigateUri(\"hybrid:Absence_ListView?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Absence_requests() {\r\n            var qs = \"employeeid=\" + CalendarData(\'employeeid\') + \"&year=\" + CalendarData(\'year\');\r\n            LandaLia.NavigateUri(\"hybrid:Absence_requests?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n        }\r\n\r\n        function GoBack() {\r\n            LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            Write(Html.Raw(Html_Helpers.MakeInputButton("", "Absence_requests", Translation_Functions.GetTranslation("Dashboard_Absence_requests"), "btn btnHeaderLeft", "onclick='Absence_requests();'", "")));
            WriteLiteral("\r\n                <div><h4>");
            Write(Translation_Functions.GetTranslation("Absence_Requests_History_Title"));
            WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");
            WriteLiteral(" class=\"pagecontent\"");
            WriteLiteral(">\r\n                <div");
            WriteLiteral(" data-role=\"content\"");
            WriteLiteral(" id=\"CalendarId\"");
            WriteLiteral(" data-employeeid=\"");
            Write(Model.EmployeeId);
            WriteLiteral("\"");
            WriteLiteral(" data-year=\"");
            Write(Model.Year);
            WriteLiteral("\"");
            WriteLiteral(" data-employeename=\"");
            Write(Model.EmployeeName);
            WriteLiteral("\"");
            WriteLiteral(" data-date=\"");
            Write(Model.Date);
            WriteLiteral("\"");
            WriteLiteral(">\r\n                    <center><h3>");
            Write(Model.EmployeeName);
            WriteLiteral(" - ");
            Write(Model.Year);
            WriteLiteral("</h3></center>\r\n");
            if (!string.IsNullOrEmpty(Model.ErrorMessage))
            {
                WriteLiteral("                    <div");
                WriteLiteral(" style=\"margin-top:10px;\"");
                WriteLiteral(">\r\n                        <center>\r\n");
                WriteLiteral("                            ");
                Write(Model.ErrorMessage);
                WriteLiteral("\r\n                        </center>\r\n                    </div>\r\n");
            }
            else
            {
                WriteLiteral("                    <table");
                WriteLiteral(" style=\"width:100%; text-align:center;\"");
                WriteLiteral(" id=\"Calendar_Table\"");
                WriteLiteral(">\r\n                        <tr>\r\n                            <td>");
                WriteLiteral("<input");
                WriteLiteral(" type=\"button\"");
                WriteLiteral(" class=\"btn\"");
                WriteLiteral(" value=\"&lt;\"");
                WriteLiteral(" data-date=\"");
                Write(previousMonth);
                WriteLiteral("\"");
                WriteLiteral(" onclick=\"Absence_CalendarMonth(this)\"");
                WriteLiteral(" /></td>\r\n                            <td");
                WriteLiteral(" colspan=\"5\"");
                WriteLiteral(" class=\"boldfont\"");
                WriteLiteral(">");
                Write(month.ToString("MM-yyyy"));
                WriteLiteral("</td>\r\n                            <td>");
                WriteLiteral("<input");
                WriteLiteral(" type=\"button\"");
                WriteLiteral(" class=\"btn\"");
                WriteLiteral(" value=\"&gt;\"");
                WriteLiteral(" data-date=\"");
                Write(nextMonth);
                WriteLiteral("\"");
                WriteLiteral(" onclick=\"Absence_CalendarMonth(this)\"");
                WriteLiteral(" /></td>\r\n                        </tr>\r\n                        <tr>\r\n");
                // Weeks start on Monday.
                for (int i = 0; i < 7; i++)
                {
                    WriteLiteral("                            <th>");
                    Write(Translation_Functions.GetTranslation(((DayOfWeek)((i + 1) % 7)).ToString()));
                    WriteLiteral("</th>\r\n");
                }
                WriteLiteral("                        </tr>\r\n");

                int leadingDays = ((int)month.DayOfWeek + 6) % 7;
                int daysInMonth = DateTime.DaysInMonth(month.Year, month.Month);
                int weeks = (leadingDays + daysInMonth + 6) / 7;
                for (int week = 0; week < weeks; week++)
                {
                    WriteLiteral("                        <tr>\r\n");
                    for (int weekday = 0; weekday < 7; weekday++)
                    {
                        int dayNumber = week * 7 + weekday - leadingDays + 1;
                        if (dayNumber < 1 || dayNumber > daysInMonth)
                        {
                            WriteLiteral("                            <td></td>\r\n");
                            continue;
                        }

                        DateTime day = new DateTime(month.Year, month.Month, dayNumber);
                        WriteLiteral("                            <td");
                        if (dayColor.ContainsKey(day))
                        {
                            WriteAttribute("style", " style=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", "background-color:", true), System.Tuple.Create<string, object, bool>("", dayColor[day], false) });
                        }
                        if (dayRequest.ContainsKey(day))
                        {
                            WriteLiteral(" data-originid=\"");
                            Write(dayRequest[day]);
                            WriteLiteral("\"");
                            WriteLiteral(" onclick=\"OpenRequest(this)\"");
                        }
                        WriteLiteral(">");
                        Write(dayNumber);
                        if (dayText.ContainsKey(day) && dayText[day].Count > 0)
                        {
                            WriteLiteral("<br /><span");
                            WriteLiteral(" class=\"boldfont\"");
                            WriteLiteral(">");
                            Write(string.Join(" ", dayText[day]));
                            WriteLiteral("</span>");
                        }
                        WriteLiteral("</td>\r\n");
                    }
                    WriteLiteral("                        </tr>\r\n");
                }
                WriteLiteral("                    </table>\r\n                    <hr />\r\n                    <table");
                WriteLiteral(" id=\"Legend_Table\"");
                WriteLiteral(">\r\n");
                Write(Html.Raw(Html_Helpers.Get_AbsenceLegendCalendarDisplayHtml()));
                WriteLiteral("                    </table>\r\n");
            }
            WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n        <div");
            WriteLiteral(" style=\"clear:both;\"");
            WriteLiteral("></div>\r\n        <div");
            WriteLiteral(" class=\"footer\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"footercontent\"");
            WriteLiteral(">\r\n                <input");
            WriteLiteral(" type=\"button\"");
            WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", Translation_Functions.GetTranslation("Absence_History_ListView_Title"), false) });
            WriteLiteral(" onclick=\"Absence_ListView();\"");
            WriteLiteral(" class=\"btnfooter btnfooterleft\"");
            WriteLiteral(" />\r\n                <input");
            WriteLiteral(" type=\"button\"");
            WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", Translation_Functions.GetTranslation("Absence_History_Calendar_Title"), false) });
            WriteLiteral(" disabled=\"disabled\"");
            WriteLiteral(" class=\"btnfooter btnfooterright disabled\"");
            WriteLiteral(" />\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
#pragma warning restore 1591
