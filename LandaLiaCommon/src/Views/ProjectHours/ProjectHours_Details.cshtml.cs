namespace LandaLia.Common.Views.ProjectHours
{
    using System.Collections.Generic;
    using System.Linq;

    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class ProjectHours_Details : PortableRazor.ViewBase
    {
public LandaLia.Common.Models.ProjectHours.ProjectHours_Details_Models Model { get; set; }

        
        #line hidden
        
        public override void Execute()
        {
WriteLiteral("<html>\r\n<head>\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"style.css\"");

WriteLiteral(" />\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"jquery331.txt\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"customjs.txt\"");

WriteLiteral("></script>\r\n\r\n    <style");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(">\r\n        thead tr th {\r\n            padding-top: 5px;\r\n            padding-bottom: 5px;\r\n        }\r\n    </style>\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n            var tempvalue;\r\n            $(document).ready(function () {\r\n                $(\'.pagecontent\').addClass(\'paddingbottom60\');\r\n                var btnid = \'#SaveProjectDetailsId\';\r\n                CheckSetSaveButtonStatus(btnid);\r\n\r\n                SumHours();\r\n\r\n                $(\'[id^=\"DayLineValue_\"]\').bind(\"change keyup\", function () {\r\n                    SumHours();\r\n                });\r\n\r\n                SetSaveButtonStatus();\r\n\r\n                $(\".required\").each(function () {\r\n                    var element = $(this);\r\n                    element.bind(\'change keyup\', function () {\r\n                        CheckSetSaveButtonStatus(btnid);\r\n                    });\r\n                });\r\n\r\n                $(\'[id^=\"DayLineValue_\"]\').bind(\"focus\", function () {\r\n                    tempvalue = $(this).val();\r\n                    if (tempvalue == \"0\")\r\n                        $(this).val(\"\");\r\n                });\r\n\r\n                $(\'[id^=\"DayLineValue_\"]\').bind(\"focusout\", function () {\r\n                    if ($(this).val() == \"\")\r\n                        $(this).val(tempvalue);\r\n                    SumHours();\r\n                });\r\n\r\n            });\r\n        }\r\n\r\n        function SumHours() {\r\n            var day = 0;\r\n            $(\"#totalhoursused\").html(function () {\r\n                var a = 0;\r\n                if ($(\'.DayLineValueHtml\').length == 0) {\r\n                    $(\'[id^=\"DayLineValue_\"]\').each(function () {\r\n                        a += parseFloat($(this).val());\r\n                        if ($(this).val() != 0) {\r\n                            day = day + 1;\r\n                        }\r\n                    });\r\n                }\r\n                else {\r\n                    $(\'.DayLineValueHtml\').each(function () {\r\n                        a += parseFloat($(this).html());\r\n                        if ($(this).html() != 0) {\r\n                            day = day + 1;\r\n                        }\r\n                    });\r\n                }\r\n                return \"(\" + a.toFixed(2).toString().replace(\".\", \",\") + \")\";\r\n            });\r\n            $(\"#totaldaysused\").html(\"(\" + day + \")\");\r\n        }\r\n\r\n        function CheckSetSaveButtonStatus(btnid) {\r\n            var isValid = true;\r\n            $(\".required\").each(function () {\r\n                var element = $(this);\r\n                if (element.val() == \"\") {\r\n                    isValid = false;\r\n                }\r\n            });\r\n\r\n            if (isValid)\r\n                $(btnid).prop(\'disabled\', false).removeClass(\'disabled\');\r\n            else\r\n                $(btnid).prop(\'disabled\', true).addClass(\'disabled\');\r\n        }\r\n\r\n        function SetSaveButtonStatus() {\r\n            if ($(\'#ProjectId\').length > 0) {\r\n                if ($(\'#ProjectId\').val() != \"\" && $(\'#SubProjectId\').val() != \"-99\" && $(\'#ActivityId\').val() != \"-99\") {\r\n                    $(\'#SaveProjectDetailsId\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n                }\r\n                else {\r\n                    $(\'#SaveProjectDetailsId\').prop(\'disabled\', true).addClass(\'disabled\');\r\n                }\r\n            }\r\n        }\r\n\r\n        function ProjectHoursDetails_Save() {\r\n            var params = \"\";\r\n\r\n            $(\'[id^=\"DayLineId_\"]\').each(function () {\r\n                var getday = $(this).data(\'dayid\');\r\n                params += getday + \"_\";\r\n                params += $(this).data(\'recordid\');\r\n                params += \"_\" + $(\"#DayLineValue_\" + getday).val();\r\n                params += \"|\";\r\n            });\r\n\r\n            var qs = \"data=\" + params.slice(0, -1);\r\n\r\n            LandaLia.NavigateUri(\"hybrid:ProjectHoursDetails_SaveDayLine?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function RefreshProjectHoursSubProjectDDL() {\r\n            if ($(\'#ProjectId\').val() != \"\") {\r\n                var newdata = jq.RefreshProjectHoursSubProjectDDL(\'SubProjectId\', $(\'#ProjectId\').val(), $(\'#SubProjectId\').val());\r\n                $(\'#ProjectHours_SubProject_Container\').html(newdata);\r\n                $(\'#ActivityId\').val(\'-99\');\r\n            }\r\n            else {\r\n                var selectsub = document.getElementById(\'SubProjectId\');\r\n\r\n                for (i = selectsub.length - 1; i >= 0; i--) {\r\n                    if (selectsub.options[i].value != \'-99\') {\r\n                        selectsub.remove(i);\r\n                    }\r\n                }\r\n\r\n                var selectact = document.getElementById(\'ActivityId\');\r\n\r\n                for (i = selectact.length - 1; i >= 0; i--) {\r\n                    if (selectact.options[i].value != \'-99\') {\r\n                        selectact.remove(i);\r\n                    }\r\n                }\r\n\r\n                $(\'#SubProjectId, #ActivityId\').val(\'-99\');\r\n\r\n            }\r\n\r\n            SetSaveButtonStatus();\r\n        }\r\n\r\n        function RefreshProjectHoursActivityDDL() {\r\n            if ($(\'#ProjectId\').val() != \"\" && $(\'#SubProjectId\').val() != \"-99\") {\r\n                var newdata = jq.RefreshProjectHoursActivityDDL(\'ActivityId\', $(\'#ProjectId\').val(), $(\'#SubProjectId\').val(), $(\'#ActivityId\').val());\r\n                $(\'#ProjectHours_Activity_Container\').html(newdata);\r\n            }\r\n            else {\r\n                $(\'#ActivityId\').val(\'-99\');\r\n            }\r\n\r\n            if ($(\'#SubProjectId\').val() == \"-99\") {\r\n                var select = document.getElementById(\'ActivityId\');\r\n\r\n                for (i = select.length - 1; i >= 0; i--) {\r\n                    if (select.options[i].value != \'-99\') {\r\n                        select.remove(i);\r\n                    }\r\n                }\r\n            }\r\n\r\n            SetSaveButtonStatus();\r\n        }\r\n\r\n        function ProjectHoursDetails_SaveNew() {\r\n            var projectId = $(\'#ProjectId\').val();\r\n            var subprojectid = $(\'#SubProjectId\').val();\r\n            var activity = $(\'#ActivityId\').val();\r\n            var weekprojectid = $(\'#ProjectHourId\').val();\r\n            var employeeid = $(\'#EmployeeId\').val();\r\n\r\n            var qs = \"projectid=\" + projectId + \"&subprojectid=\" + subprojectid + \"&activityid=\" + activity + \"&projecthourid=\" + weekprojectid + \"&werknemerid=\" + employeeid;\r\n\r\n            LandaLia.NavigateUri(\"hybrid:ProjectHoursDetails_InsertNewLine?\" + encodeURIComponent(qs));\r\n\r\n        }\r\n\r\n        function GoBack() {\r\n            LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 215 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
      Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("backbtn", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Back_Button"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Back_Button"), "btn btnHeaderLeft", "onclick='GoBack();'", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                <div><h4>");

            
            #line 216 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                   Write(Model.EmployeeName);

            
            #line default
            #line hidden
WriteLiteral("</h4></div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"form_ProjectHoursDetails\"");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(" style=\"font-size:10pt;\"");

WriteLiteral(">\r\n");

            
            #line 219 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                
            
            #line default
            #line hidden
            
            #line 219 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                 if (!string.IsNullOrEmpty(Model.ErrorMessage))
                {

            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                        <center>\r\n");

WriteLiteral("                            ");

            
            #line 223 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                       Write(Model.ErrorMessage);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </center>\r\n                    </div>\r\n");

            
            #line 225 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                }
                else

                {

            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 229 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                   Write(Html.Hidden("ProjectHourId", Model.ProjectHourId));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 230 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                   Write(Html.Hidden("EmployeeId", Model.EmployeeId));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                        <div>\r\n");

            
            #line 233 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                            
            
            #line default
            #line hidden
            
            #line 233 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                             if (Model.IsNew)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <div>\r\n                                    <label>");

            
            #line 236 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                      Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Label_Project"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                    <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 238 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeDropDownBoxList_ProjectHours_GetProject(Model.Get_Project(), Model.ProjectId.ToString(), "ProjectId", "dropdownlistclass width100per", "onchange='RefreshProjectHoursSubProjectDDL();'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n");

WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <div>\r\n                                    <label>");

            
            #line 245 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                      Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Label_DeelProject"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                    <div");

WriteLiteral(" id=\"ProjectHours_SubProject_Container\"");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 247 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeDropDownBoxList_ProjectHours_GetSubProject(new Dictionary<string, string>(), Model.SubProjectId.ToString(), "SubProjectId", "dropdownlistclass width100per", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n");

WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <div>\r\n                                    <label>");

            
            #line 254 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                      Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Label_Activity"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                    <div");

WriteLiteral(" id=\"ProjectHours_Activity_Container\"");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 256 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeDropDownBoxList_ProjectHours_GetActivity(new Dictionary<string, string>(), Model.ActivityId.ToString(), "ActivityId", "dropdownlistclass width100per", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n");

            
            #line 259 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                            }

            
            #line default
            #line hidden
            
            #line 259 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                             else

                            {

            
            #line default
            #line hidden
WriteLiteral("                                <div>\r\n                                    <table");

WriteLiteral(" style=\"width:100%; font-size:0.9em;\"");

WriteLiteral(">\r\n                                        <tbody>\r\n                                            <tr>\r\n                                                <td");

WriteLiteral(" style=\"text-align:right; font-weight:bold;\"");

WriteLiteral(">");

            
            #line 264 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                       Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Label_Project"));

            
            #line default
            #line hidden
WriteLiteral(":</td>\r\n                                                <td");

WriteLiteral(" style=\"text-align:left;\"");

WriteLiteral(">");

            
            #line 265 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                     Write(Model.ProjectName);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                            </tr>\r\n                                            <tr>\r\n                                                <td");

WriteLiteral(" style=\"text-align:right; font-weight:bold;\"");

WriteLiteral(">");

            
            #line 268 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                       Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Label_DeelProject"));

            
            #line default
            #line hidden
WriteLiteral(":</td>\r\n                                                <td");

WriteLiteral(" style=\"text-align:left;\"");

WriteLiteral(">");

            
            #line 269 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                     Write(Model.SubProjectName);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                            </tr>\r\n                                            <tr>\r\n                                                <td");

WriteLiteral(" style=\"text-align:right; font-weight:bold;\"");

WriteLiteral(">");

            
            #line 272 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                       Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Label_Activity"));

            
            #line default
            #line hidden
WriteLiteral(":</td>\r\n                                                <td");

WriteLiteral(" style=\"text-align:left;\"");

WriteLiteral(">");

            
            #line 273 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                     Write(Model.ActivityName);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                            </tr>\r\n                                            <tr>\r\n                                                <td");

WriteLiteral(" style=\"text-align:right; font-weight:bold;\"");

WriteLiteral(">");

            
            #line 276 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                       Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Label_Week"));

            
            #line default
            #line hidden
WriteLiteral(":</td>\r\n                                                <td");

WriteLiteral(" style=\"text-align:left;\"");

WriteLiteral(">");

            
            #line 277 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                     Write(Model.Week.ToString());

            
            #line default
            #line hidden
WriteLiteral(" / ");

            
            #line 277 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                         Write(Model.Year.ToString());

            
            #line default
            #line hidden
WriteLiteral(" (");

            
            #line 277 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                                                      Write(Model.MondayOfTheWeek.ToString("dd-MM-yyyy"));

            
            #line default
            #line hidden
WriteLiteral(" > ");

            
            #line 277 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                                                                                            Write(Model.MondayOfTheWeek.AddDays(6).ToString("dd-MM-yyyy"));

            
            #line default
            #line hidden
WriteLiteral(")</td>\r\n                                            </tr>\r\n                                        </" +
"tbody>\r\n                                    </table>\r\n                                </div>\r\n");

WriteLiteral("                                <br />\r\n");

            
            #line 283 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </div>\r\n\r\n");

            
            #line 286 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                        
            
            #line default
            #line hidden
            
            #line 286 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                         if (!Model.IsNew)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n");

            
            #line 289 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                
            
            #line default
            #line hidden
            
            #line 289 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                 if (Model.DayLineValuesList != null)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                    <table");

WriteLiteral(" style=\"width:100%; text-align:center; border: 1px solid black; font-size:10pt;\"");

WriteLiteral(" class=\"projecthours_Table\"");

WriteLiteral(">\r\n                                        <thead>\r\n                                            " +
"");

WriteLiteral("\r\n                                            <tr>\r\n                                                " +
"<th><span");

WriteLiteral(" class=\"daysseven\"");

WriteLiteral(" style=\"display: inline-block; width:20px;\"");

WriteLiteral(">&nbsp;</span>&nbsp;<span");

WriteLiteral(" id=\"totaldaysused\"");

WriteLiteral("></span></th>\r\n                                                <th><span");

WriteLiteral(" class=\"totalicon\"");

WriteLiteral(" style=\"display: inline-block; width:20px;\"");

WriteLiteral(">&nbsp;</span>&nbsp;<span");

WriteLiteral(" id=\"totalhoursused\"");

WriteLiteral("></span></th>\r\n                                            </tr>\r\n                                 " +
"       </thead>\r\n                                        <tbody>\r\n");

            
            #line 309 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                            
            
            #line default
            #line hidden
            
            #line 309 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                              for (var i = 0; i < 7; i++)
                                            {
                                                var currentDay = Model.MondayOfTheWeek.AddDays(i);
                                                var dayLine = Model.DayLineValuesList.DayLineData.FirstOrDefault(p => p.DayDate == currentDay);


            
            #line default
            #line hidden
WriteLiteral("                                                <tr");

WriteLiteral(" id=\"DayLineId_");

            
            #line 314 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                                Write(i);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-dayid=\"");

            
            #line 314 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                                         Write(i);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-recordid=\"");

            
            #line 314 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                                                               Write(dayLine == null ? -1 : dayLine.DayRecordId);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" style=\"background-color:");

            
            #line 314 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                                                                                                                 Write(dayLine != null ? dayLine.AbsenceColour : "transparent");

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n                                                    <td");

WriteLiteral(" style=\"width:50%;\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                        ");

            
            #line 316 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                   Write(dayLine != null ? dayLine.DayName : LandaLia.Common.Helpers.Html_Helpers.GetAbbreviationDay(currentDay));

            
            #line default
            #line hidden
WriteLiteral(" ");

            
            #line 316 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                                                                          Write(currentDay.ToString("dd-MM"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                    </td>\r\n                              " +
"                      <td>\r\n");

            
            #line 319 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                        
            
            #line default
            #line hidden
            
            #line 319 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                         if (!Model.IsReadOnly)
                                                        {

            
            #line default
            #line hidden
WriteLiteral("                                                            ");

            
            #line 321 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputTextBoxNumeric(string.Format("DayLineValue_{0}", i), string.Format("{0}", dayLine != null ? dayLine.Value != 0 ? dayLine.Value : 0 : 0), "inputTextPass required textaligncenter", "", "", "width:30%;")));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 322 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                        }

            
            #line default
            #line hidden

            
            #line 323 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                         else

                                                        {
WriteLiteral("                                                        ");

            
            #line default
            #line hidden
WriteLiteral("                                                            <span");

WriteLiteral(" class=\"DayLineValueHtml\"");

WriteLiteral(">");

            
            #line 325 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                                                           Write(dayLine != null ? dayLine.Value : 0);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
            #line 326 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                                        }

            
            #line default
            #line hidden
WriteLiteral("                                                    </td>\r\n                                " +
"                </tr>\r\n");

            
            #line 329 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                            }

            
            #line default
            #line hidden
WriteLiteral("                                        </tbody>\r\n                                    </" +
"table>\r\n");

            
            #line 331 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                }

                                else

                                {

            
            #line default
            #line hidden
WriteLiteral("                                    <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                                        <center>\r\n");

WriteLiteral("                                            ");

            
            #line 336 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                       Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_No_Data"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </center>\r\n                                    </d" +
"iv>\r\n");

            
            #line 338 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                                }

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n");

            
            #line 341 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </div>\r\n");

            
            #line 343 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n");

            
            #line 347 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
            
            
            #line default
            #line hidden
            
            #line 347 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
             if (string.IsNullOrEmpty(Model.ErrorMessage))
            {

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"footer\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"footercontent\"");

WriteLiteral(">\r\n                    <center>\r\n");

            
            #line 351 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                          
            
            #line default
            #line hidden
            
            #line 351 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                           if (!Model.IsNew)
                          {

            
            #line default
            #line hidden
            
            #line 353 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                           if (!Model.IsReadOnly)
                            {

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 355 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("SaveProjectDetailsId", "SaveProjectDetails", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Button_Save_Text"), "btnfooter btnfootercenter", "onclick='ProjectHoursDetails_Save();'", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 356 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                            }

            
            #line default
            #line hidden
            
            #line 357 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                          }

                          else

                          {

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 361 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("SaveProjectDetailsId", "SaveProjectDetails", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ProjectHours_Button_Save_Text"), "btnfooter btnfootercenter", "onclick='ProjectHoursDetails_SaveNew();'", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 362 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
                          }

            
            #line default
            #line hidden
WriteLiteral("                    </center>\r\n                </div>\r\n            </div>\r\n");

            
            #line 366 "D:\Git\Telrilor_Web\Telrilor\PortableRazor\Views\ProjectHours\ProjectHours_Details.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
#pragma warning restore 1591
