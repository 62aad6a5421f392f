using PortableRazor;
using LandaLia.Common.Helpers;



namespace LandaLia.Common.Views.Absence
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Absence_Calendar : ViewBase
    {
public LandaLia.Common.Models.Absence.Absence_Calendar_Models Model
{
    get;
    set;
}

        #line hidden

public override void Execute()
{
WriteLiteral("<html>\r\n<head>\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"style.css\"");

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"fullcalendar.min.css\"");

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"fullcalendar.print.min.css\"");

WriteLiteral(" media=\"print\"");

WriteLiteral(" />\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"jquery331.txt\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"customjs.txt\"");

WriteLiteral("></script>\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"moment.min.txt\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"fullcalendar.min.txt\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"locale-all.txt\"");

WriteLiteral("></script>\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n" +
"        // to a URL with a custom scheme that is registered in C#.\r\n" +
"        // All values are sent to C# as part of the querystring\r\n\r\n" +
"        if (typeof $ != \"undefined\") {\r\n\r\n" +
"            $(document).ready(function () {\r\n" +
"                DisplayCalendar();\r\n\r\n" +
"                $(\'.fc-today-button, .fc-prev-button, .fc-next-button\').bind(\'click\', function () {\r\n" +
"                    var moment = $(\'#calendar\').fullCalendar(\'getDate\');\r\n" +
"                    RefreshCalendarData(moment.format(\"YYYY-MM-DD\"));\r\n" +
"                });\r\n\r\n" +
"                $(\'.pagecontent\').addClass(\'paddingbottom60\');\r\n" +
"            });\r\n\r\n" +
"        }\r\n\r\n" +
"        function CalendarData(name) {\r\n" +
"            return document.getElementById(\'CalendarId\').getAttribute(\'data-\' + name);\r\n" +
"        }\r\n\r\n" +
"        function DisplayCalendar() {\r\n\r\n" +
"            $(\'#calendar\').fullCalendar({\r\n" +
"                defaultDate: CalendarData(\'date\'),\r\n" +
"                fixedWeekCount: false,\r\n" +
"                height: \'auto\',\r\n" +
"                header: {\r\n" +
"                    left: \'today\',\r\n" +
"                    center: \'title\',\r\n" +
"                    right: \'prev next\'\r\n" +
"                },\r\n" +
"                locale: jq.GetLanguage(),\r\n" +
"                firstDay: 1,\r\n" +
"                displayEventTime: false,\r\n" +
"                defaultView: \'month\',\r\n" +
"                eventSources: [\r\n" +
"                    { events: ");

Write(Html.Raw(Html_Helpers.Get_AbsenceCalendarJsonData()));

WriteLiteral(", textColor: \'black\' },\r\n" +
"                    { events: ");

Write(Html.Raw(Html_Helpers.Get_AbsenceCalendarBgColorOnlyJsonData()));

WriteLiteral(" }\r\n" +
"                ],\r\n" +
"                eventClick: function (event) {\r\n" +
"                    // a request opens from its own url\r\n" +
"                    if (event.url) {\r\n" +
"                        LandaLia.NavigateUri(event.url);\r\n" +
"                    }\r\n" +
"                    return false;\r\n" +
"                }\r\n" +
"            });\r\n\r\n" +
"        }\r\n\r\n" +
"        function RefreshCalendarData(date) {\r\n\r\n" +
"            jq.Get_AbsenceCalendarPrepareJsonData(CalendarData(\'employeeid\'), date, CalendarData(\'year\'), CalendarData(\'employeename\'));\r\n\r\n" +
"            $(\'#calendar\').fullCalendar(\'removeEventSources\');\r\n" +
"            $(\'#calendar\').fullCalendar(\'addEventSource\', { events: JSON.parse(jq.Get_AbsenceCalendarJsonData()), textColor: \'black\' });\r\n" +
"            $(\'#calendar\').fullCalendar(\'addEventSource\', { events: JSON.parse(jq.Get_AbsenceCalendarBgColorOnlyJsonData()) });\r\n" +
"        }\r\n\r\n" +
"        function Absence_ListView() {\r\n" +
"            var qs = \"employeeid=\" + CalendarData(\'employeeid\') + \"&year=\" + CalendarData(\'year\') + \"&employeename=\" + encodeURIComponent(CalendarData(\'employeename\'));\r\n" +
"            LandaLia.NavigateUri(\"hybrid:Absence_ListView?\" + encodeURIComponent(qs));\r\n" +
"        }\r\n\r\n" +
"        function Absence_requests() {\r\n" +
"            var qs = \"employeeid=\" + CalendarData(\'employeeid\') + \"&year=\" + CalendarData(\'year\');\r\n" +
"            LandaLia.NavigateUri(\"hybrid:Absence_requests?\" + encodeURIComponent(qs));\r\n" +
"        }\r\n\r\n" +
"    </script>\r\n\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           Write(Html.Raw(Html_Helpers.MakeInputButton("", "Absence_requests", Html_Helpers.GetTranslation("Dashboard_Absence_requests"), @"btn btnHeaderLeft", "onclick='Absence_requests();'", "")));

WriteLiteral("\r\n                <div><h4>");

                   Write(Html_Helpers.GetTranslation("Absence_Requests_History_Title"));

WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(" id=\"CalendarId\"");

WriteLiteral(" data-employeeid=\"");

Write(Model.EmployeeId);

WriteLiteral("\" data-year=\"");

Write(Model.Year);

WriteLiteral("\" data-employeename=\"");

Write(Model.EmployeeName);

WriteLiteral("\" data-date=\"");

Write(Model.Date);

WriteLiteral("\">\r\n                    <center><h3>");

Write(Model.EmployeeName);

WriteLiteral(" - ");

Write(Model.Year);

WriteLiteral("</h3></center>\r\n");

if (!string.IsNullOrEmpty(Model.ErrorMessage))
{
WriteLiteral("                    <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                        <center>");

Write(Model.ErrorMessage);

WriteLiteral("</center>\r\n                    </div>\r\n");
}
else
{
WriteLiteral("                    <div");

WriteLiteral(" id=\"calendar_container\"");

WriteLiteral(" style=\"font-size:0.7em;\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" id=\"calendar\"");

WriteLiteral("></div>\r\n                    </div>\r\n\r\n                    <table");

WriteLiteral(" id=\"LegendId\"");

WriteLiteral(" style=\"width: 100%; font-size:x-small; margin-top:5px;\"");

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

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", Html_Helpers.GetTranslation("Absence_History_ListView_Title"), false) });

WriteLiteral(" onclick=\"Absence_ListView();\"");

WriteLiteral(" class=\"btnfooter btnfooterleft\"");

WriteLiteral(" />\r\n                <input");

WriteLiteral(" type=\"button\"");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", Html_Helpers.GetTranslation("Absence_History_Calendar_Title"), false) });

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(" class=\"btnfooter btnfooterright disabled\"");

WriteLiteral(" />\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
