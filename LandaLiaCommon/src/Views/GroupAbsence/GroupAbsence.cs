using System.Runtime.CompilerServices;
using PortableRazor;
using LandaLia.Common.Helpers;
using LandaLia.Common.Models;
using LandaLia.Common.Models.GroupAbsence;



namespace LandaLia.Common.Views.GroupAbsence
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class GroupAbsence : ViewBase
    {
public LandaLia.Common.Models.GroupAbsence.GroupAbsence_Models Model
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

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"scheduler.css\"");

WriteLiteral(" />\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"jquery331.txt\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"customjs.txt\"");

WriteLiteral("></script>\r\n\r\n    ");

WriteLiteral("\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"moment.min.txt\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"fullcalendar.min.txt\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"scheduler.min.txt\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"locale-all.txt\"");

WriteLiteral("></script>\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n        var calendarDate;\r\n\r\n        var ScreenHei" +
"ght;\r\n        var ScreenWidth;\r\n        // This javascript method calls C# by s" +
"etting the browser\r\n        // to a URL with a custom scheme that is registered " +
"in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n      " +
"  if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () " +
"{\r\n                ScreenHeight = $(window).height();\r\n                ScreenW" +
"idth = $(window).width();\r\n\r\n                calendarDate = new Date().toISOStrin" +
"g();\r\n                DisplayScheduler();\r\n                if (ScreenHeight > S" +
"creenWidth)\r\n                    ShowRotateDeviceMessage();\r\n\r\n                $(" +
"\".fc-today-button\").bind(\'click\', function () {\r\n                    calendarDa" +
"te = new Date().toISOString();\r\n                    RefreshCalendarData($(\'#Grou" +
"pAbsence\').val(), calendarDate);\r\n                });\r\n\r\n                $(\'." +
"fc-prev-button, .fc-next-button\').bind(\'click\', function () {\r\n                " +
"    var moment = $(\'#calendar\').fullCalendar(\'getDate\');\r\n                    c" +
"alendarDate = moment.format(\"YYYY-MM-DD\");\r\n                    RefreshCalendarD" +
"ata($(\'#GroupAbsence\').val(), calendarDate);\r\n                });\r\n            }" +
");\r\n\r\n            //$(window).resize(function () {\r\n            //    // This w" +
"ill execute whenever the window is resized\r\n            //    $(window).height()" +
"; // New height\r\n            //    $(window).width(); // New width\r\n            " +
"//    var oriheight = ScreenHeight;\r\n            //    ScreenHeight = ScreenWidth" +
";\r\n            //    ScreenWidth = oriheight;\r\n\r\n            //    //SetCalendarS" +
"ize();\r\n            //});\r\n\r\n        }\r\n\r\n        function ShowRotateDeviceMessage" +
"() {\r\n            var ua = navigator.userAgent.toLowerCase();\r\n            var i" +
"sAndroid = ua.indexOf(\"android\") > -1;\r\n            if (isAndroid) {\r\n          " +
"      jq.ShowDialog(jq.GetTranslation(\"General_Information_Title_Message\"), jq.Ge" +
"tTranslation(\"GroupAbsence_TurnScreen_Message\"));\r\n            }\r\n            els" +
"e {\r\n                alert(jq.GetTranslation(\"GroupAbsence_TurnScreen_Message\"));" +
"\r\n            }\r\n        }\r\n\r\n        function DisplayScheduler() {\r\n\r\n      " +
"      $(\'#calendar\').fullCalendar({\r\n                schedulerLicenseKey: \'YOUR-" +
"SCHEDULER-LICENSE-KEY\',\r\n                now: new Date(),\r\n                defaul" +
"tDate: calendarDate,\r\n                //editable: true,\r\n                //asp" +
"ectRatio: 1.35,\r\n                fixedWeekCount: false,\r\n                //cont" +
"entHeight: \'auto\',\r\n                longPressDelay: 0,\r\n                isTouch: f" +
"alse,\r\n                height: \'auto\',\r\n                scrollTime: \'00:00\',\r\n   " +
"             header: {\r\n                    left: \'today\',\r\n                " +
"    center: \'title\',\r\n                    right: \'prev next\'\r\n                }" +
",\r\n                locale: jq.GetLanguage(),\r\n                firstDay: 1,\r\n     " +
"           resourceOrder: \'title\',\r\n                eventOrder: \'title\',\r\n         " +
"       displayEventTime: false, // don\'t show the time column in list view\r\n      " +
"          defaultView: \'timelineMonth\',\r\n                //views: {\r\n           " +
"     //    timelineThreeDays: {\r\n                //        type: \'timeline\',\r\n  " +
"              //        duration: { days: 3 }\r\n                //    }\r\n         " +
"       //},\r\n                navLinks: false,\r\n                //resourceAreaWidt" +
"h: \'25%\',\r\n                resourceColumns: [\r\n                    {\r\n            " +
"            labelText: jq.GetTranslation(\"GroupAbsence_Person_Label\"),\r\n            " +
"            field: \'title\',\r\n                        width: \'auto\'\r\n                " +
"    }\r\n                ],\r\n                windowResize: function (view) {\r\n    " +
"                var oriheight = ScreenHeight;\r\n                    ScreenHeight =" +
" ScreenWidth;\r\n                    ScreenWidth = oriheight;\r\n                    S" +
"etCalendarSize();\r\n                },\r\n                //resourceLabelText: jq.GetT" +
"ranslation(\"GroupAbsence_Person_Label\"),\r\n                //resourceGroupField: " +
"\'building\',\r\n                resources: [],\r\n                eventSources: []\r\n\r\n" +
"                //eventClick: function (event) {\r\n                // opens event" +
"s in a popup window\r\n                //window.open(event.url, \'gcalevent\', \'width=" +
"700,height=600\');\r\n                //if (event.url) {\r\n                //    " +
"LandaLia.NavigateUri(event.url);\r\n                //    //location.href = event.url;" +
"\r\n                //    return false;\r\n                //}\r\n                //ret" +
"urn false;\r\n                //}\r\n                //,\r\n                //dayClick:" +
" function (date, jsEvent, view, resourceObj) {\r\n\r\n                //    Absence_re" +
"quests_DetailsByDate(resourceObj.id, date.Year, date.format());\r\n\r\n                " +
"//    //jq.alert(\'Clicked on: \' + date.format());\r\n                //    //jq.aler" +
"t(\'Resource ID: \' + resourceObj.id);\r\n                //    // change the day\'s" +
" background color just for fun\r\n                //    //$(this).css(\'background-" +
"color\', \'red\');\r\n\r\n                //}\r\n\r\n            });\r\n\r\n        }\r\n\r\n      " +
"  function Absence_requests_DetailsByDate(employeeid, year, date) {\r\n           " +
" var employeeid = employeeid;\r\n            var year = year;\r\n            var date" +
" = date;\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&year=\" + year + \"" +
"&date=\" + date + \"&originid=Absence_group_viewer\";\r\n            LandaLia.N" +
"avigateUri(\"hybrid:Absence_requests_DetailsByDate?\" + encodeURIComponent(qs));\r\n" +
"        }\r\n\r\n        function GetCalendarData(elm) {\r\n            if ($(elm).val" +
"() !== \"\") {\r\n                $(\'#calendarview\').attr(\'style\', \'visibility: hidd" +
"en;\');\r\n                RefreshCalendarData($(elm).val(), calendarDate);\r\n      " +
"          SetCalendarSize();\r\n                $(\'#calendarview\').attr(\'style\', " +
"\'visibility: visible;\');\r\n            } else\r\n                $(\'#calendarview\'" +
").attr(\'style\', \'visibility: hidden;\');\r\n        }\r\n\r\n        function RefreshCa" +
"lendarData(groupId, date) {\r\n              \r\n            jq.Get_AbsenceGroupCalen" +
"darPrepareJsonData(groupId, date);\r\n\r\n            var deleteitem = $(\'#calendar" +
"\').fullCalendar(\'getResources\');\r\n            $.each(deleteitem, function (i, it" +
"em) {\r\n                $(\'#calendar\').fullCalendar(\'removeResource\', item);\r\n     " +
"       });\r\n\r\n            var resource = JSON.parse(jq.Get_AbsenceGroupCalendarRe" +
"sourcesJsonData());\r\n            $.each(resource, function (i, item) {\r\n           " +
"     $(\'#calendar\').fullCalendar(\'addResource\', item, true);\r\n            });\r\n\r\n" +
"            var firstevent = {\r\n                events: JSON.parse(jq.Get_Absenc" +
"eGroupCalendarEventJsonData()),\r\n                textColor: \'black\' // an option" +
"!\r\n            };\r\n            $(\'#calendar\').fullCalendar(\'removeEventSources" +
"\');\r\n\r\n            $(\'#calendar\').fullCalendar(\'addEventSource\', firstevent);\r" +
"\n\r\n            if ($(\'#LegendId\').html() == \"\")\r\n                $(\'#LegendId\')" +
".html(jq.Get_AbsenceGroupLegendCalendarDisplayHtml());\r\n\r\n            \r\n            " +
"//SetCalendarSize();\r\n        }\r\n\r\n        function Se" +
"tCalendarSize()\r\n        {\r\n            $(\'#calendar\').fullCalendar(\'option\', " +
"\'height\', \'auto\');\r\n            $(\"#calendar_container, #calendarview\").css(\'he" +
"ight\', \'auto\');\r\n            if ($(\"#calendarview\").height() > ScreenHeight) {\r" +
"\n                $(\"#calendar_container\").css(\'height\', ScreenHeight - $(\"#LegendI" +
"d\").height() - 35);\r\n                $(\'#calendar\').fullCalendar(\'option\', \'heig" +
"ht\', ScreenHeight - $(\"#LegendId\").height() - 35);\r\n            }\r\n        }\r\n" +
"\r\n        function Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid" +
":Dashboard\");\r\n        }\r\n\r\n    </script>\r\n\r\n</head" +
">\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            #line 194 "..\..\Views\GroupAbsence\GroupAbsence.cshtml"
           Write(Html.Raw(Html_Helpers.MakeInputButton("", "Dashboard", Html_Helpers.GetTranslation("Dashboard_Title"), @"btn btnHeaderLeft", "onclick='Dashboard();'", "")));

            #line default
            #line hidden
WriteLiteral("\r\n                <div><h4>");

            #line 195 "..\..\Views\GroupAbsence\GroupAbsence.cshtml"
                   Write(Html_Helpers.GetTranslation("Dashboard_Absence_group_viewer"));

            #line default
            #line hidden

WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(" id=\"GroupAbsenceId\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                        <div>\r\n                            <label" +
" for=\"GroupAbsence\"");

WriteLiteral(">");

            #line 200 "..\..\Views\GroupAbsence\GroupAbsence.cshtml"
                                                    Write(Html_Helpers.GetTranslation("GroupAbsence_Label"));

            #line default
            #line hidden

WriteLiteral("</label>\r\n");

WriteLiteral("                            <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            #line 202 "..\..\Views\GroupAbsence\GroupAbsence.cshtml"
                                 Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_GroupAbsences(Model.Get_GroupAbsences(), Model.GroupId.ToString(), "GroupAbsence", "dropdownlistclass", "onchange='GetCalendarData(this);'")));

            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n    " +
"                </div>\r\n                    <hr />\r\n\r\n                    <div" +
" id=\"calendarview\"");

WriteLiteral(" style=\"visibility:hidden;\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" id=\"calendar_container\"");

WriteLiteral(" style=\"font-size:0.7em;\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" id=\"calendar\"");

WriteLiteral("></div>\r\n                        </div>\r\n                        \r\n          " +
"              <table");

WriteLiteral(" id=\"LegendId\"");

WriteLiteral(" style=\"width: 100%; font-size:x-small; margin-top:5px;\"");

WriteLiteral("></table>\r\n                    </div>\r\n                </div>\r\n          " +
"  </div>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
