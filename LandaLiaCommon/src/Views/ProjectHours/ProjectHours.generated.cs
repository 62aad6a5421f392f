namespace LandaLia.Common.Views.ProjectHours
{
	using PortableRazor;
	using LandaLia.Common.Models.ProjectHours;
    using LandaLia.Common.Helpers;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.3.0.281")]
	public class ProjectHours : ViewBase
	{
#line hidden
public LandaLia.Common.Models.ProjectHours.ProjectHours_Models Model { get; set; }
public override void Execute()
{
WriteLiteral("<html>\r\n<head>\r\n    <meta");

WriteLiteral(" name=\"viewport\"");

WriteLiteral(" content=\"width=device-width, user-scalable=no, initial-scale=1\"");

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"style.css\"");

WriteLiteral(" />\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"jquery331.txt\"");

WriteLiteral("></");

WriteLiteral("script");

WriteLiteral(">\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"customjs.txt\"");

WriteLiteral("></");

WriteLiteral("script");

WriteLiteral(">\r\n    <style");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(">\r\n        label {\r\n            font-size: 10pt;\r\n        }\r\n\r\n        thead tr th {\r\n            padding-top: 5px;\r\n            padding-bottom: 5px;\r\n        }\r\n\r\n        .NewProjectPopup-content label {\r\n            margin-top: 6px;\r\n            font-size: 7pt;\r\n        }\r\n    </style>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a" +
" URL with a custom scheme that is registered in C#.\r\n        // All values are" +
" sent to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined" +
"\") {\r\n\r\n            $(document).ready(function () {\r\n                $(\'.pag" +
"econtent\').addClass(\'paddingbottom60\');\r\n                //if ($(\'#CanView\')." +
"val() == \"False\") {\r\n                //    $(\'#ShowNoViewPermission\').show();" +
"\r\n                //    $(\'#MainPage\').hide();\r\n                //}\r\n\r\n         " +
"       if ($(\'#CanUpdate\').val() == \"False\") {\r\n                    $(\'#Project" +
"Hours_AddNewRuleBtnId, #SaveProjectId\').prop(\'disabled\', true).addClass(\'disabl" +
"ed\');\r\n                }\r\n                else {\r\n                    $(\'#Projec" +
"tHours_AddNewRuleBtnId, #SaveProjectId\').prop(\'disabled\', false).removeClass(\'d" +
"isabled\');\r\n                }\r\n\r\n                //if ($(\'#CanChangeStatus\').val" +
"() == \"True\") {\r\n                //    $(\'#SaveProjectId\').prop(\'disabled\', fals" +
"e).removeClass(\'disabled\');\r\n                //}\r\n            });\r\n        }\r\n\r" +
"\n        function RefreshProjectHoursTable() {\r\n            var employeeid = d" +
"ocument.getElementById(\'Employees\').value;\r\n            var year = document.g" +
"etElementById(\'Year\').value;\r\n            var week = document.getElementById(" +
"\'Week\').value;\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&year=\" + " +
"year + \"&week=\" + week;\r\n\r\n            LandaLia.NavigateUri(\"hybrid:Week_" +
"registratie_module?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        functio" +
"n ProjectHours_ShowCreateWeek() {\r\n            $(\'#NewProject\').show();\r\n        " +
"}\r\n\r\n        function ProjectHours_CreateWeek() {\r\n            var employeeid = " +
"document.getElementById(\'Employees\').value;\r\n            var year = document.ge" +
"tElementById(\'AvailableYears\').value;\r\n            var week = document.getEleme" +
"ntById(\'AvailableWeeks\').value;\r\n\r\n            var copyfromexisting = document.g" +
"etElementById(\"CopyFromExisting\");\r\n            var qs = \"employeeid=\" + employ" +
"eeid + \"&year=\" + year + \"&week=\" + week + \"&copyfromexisting=\" + copyfromexisting" +
".checked;\r\n\r\n            if (copyfromexisting.checked) {\r\n                var c" +
"opyfromyear = document.getElementById(\'CopyFromYears\').value;\r\n                " +
"var copyfromweek = document.getElementById(\'CopyFromWeeks\').value;\r\n            " +
"    qs += \"&copyfromyear=\" + copyfromyear + \"&copyfromweek=\" + copyfromweek;\r\n   " +
"         }\r\n\r\n            LandaLia.NavigateUri(\"hybrid:ProjectHours_Creat" +
"eWeek?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function ProjectHours" +
"_Save() {\r\n            var employeeid = document.getElementById(\'Employees\').va" +
"lue;\r\n            var year = document.getElementById(\'Year\').value;\r\n            v" +
"ar week = document.getElementById(\'Week\').value;\r\n\r\n            var recordId = d" +
"ocument.getElementById(\'ProjectHoursId\').value;\r\n            var newStatus = do" +
"cument.getElementById(\'Status\').value;\r\n            var notes = document.getEl" +
"ementById(\'Notes\').value;\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&" +
"year=\" + year + \"&week=\" + week + \"&recordId=\" + recordId + \"&newStatus=\" + newStat" +
"us + \"&notes=\" + encodeURIComponent(notes);\r\n\r\n            LandaLia.NavigateUri(\"hybrid:Proj" +
"ectHours_SaveProject?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n\r\n        fu" +
"nction SetStatusFromButton(picklistvalueseq) {\r\n            $(\'#Status\').val(pick" +
"listvalueseq);\r\n            ProjectHours_Save(SaveProjectId);\r\n        }\r\n\r\n\r\n    " +
"    function OpenProjectDetails(elm) {\r\n            var employee = document.get" +
"ElementById(\'Employees\');\r\n\r\n            var employeeid = employee.value;\r\n    " +
"        var employeename = employee.options[employee.selectedIndex].text;\r\n     " +
"       var projectHourId = document.getElementById(\'ProjectHoursId\').value;\r\n    " +
"        var year = document.getElementById(\'Year\').value;\r\n            var week" +
" = document.getElementById(\'Week\').value;\r\n            var projectid = $(elm).da" +
"ta(\'projectid\');\r\n            var subprojectid = $(elm).data(\'subprojectid\');\r\n  " +
"          var activityid = $(elm).data(\'activityid\');\r\n            var iseditable" +
" = $(\'#CanUpdate\').val();\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"" +
"&employeename=\" + employeename + \"&projectHourId=\" + projectHourId + \"&projectid" +
"=\" + projectid + \"&subprojectid=\" + subprojectid + \"&activityid=\" + activityid + \"" +
"&year=\" + year + \"&week=\" + week + \"&iseditable=\" + iseditable;\r\n\r\n            L" +
"andaLia.NavigateUri(\"hybrid:ProjectHours_Details?\" + encodeURIComponent(q" +
"s));\r\n        }\r\n\r\n        function ProjectHours_CreateRule() {\r\n            v" +
"ar employee = document.getElementById(\'Employees\');\r\n\r\n            var employ" +
"eeid = employee.value;\r\n            var employeename = employee.options[employee." +
"selectedIndex].text;\r\n            var projectHourId = document.getElementById(\'P" +
"rojectHoursId\').value;\r\n            var year = document.getElementById(\'Year\').val" +
"ue;\r\n            var week = document.getElementById(\'Week\').value;\r\n            " +
"var projectid = -1;\r\n            var subprojectid = -1;\r\n            var activ" +
"ityid = -1;\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&employeename" +
"=\" + employeename + \"&projectHourId=\" + projectHourId + \"&projectid=\" + projecti" +
"d + \"&subprojectid=\" + subprojectid + \"&activityid=\" + activityid + \"&year=\" + ye" +
"ar + \"&week=\" + week + \"&iseditable=True\";\r\n\r\n            LandaLia.Navig" +
"ateUri(\"hybrid:ProjectHours_Details?\" + encodeURIComponent(qs));\r\n        }\r\n" +
"\r\n        function RefreshProjectHoursDisplayAvailableWeeksDDL() {\r\n         " +
"   if ($(\'#AvailableYears\').val() != \"\") {\r\n                var newdata = jq.Ref" +
"reshProjectHoursDisplayAvailableWeeksDDL(\'AvailableWeeks\', $(\'#AvailableYears" +
"\').val(), 0, $(\'#Employees\').val());\r\n                $(\'#ProjectHours_Available" +
"Weeks_Container\').html(newdata);\r\n            }\r\n        }\r\n\r\n        functio" +
"n RefreshProjectHoursDisplayWeeksDDL() {\r\n            if ($(\'#CopyFromYears\').v" +
"al() != \"\") {\r\n                var newdata = jq.RefreshProjectHoursDisplayWeeksD" +
"DL(\'CopyFromWeeks\', $(\'#CopyFromYears\').val(), 0, $(\'#Employees\').val());\r\n   " +
"             $(\'#ProjectHours_Weeks_Container\').html(newdata);\r\n            }\r" +
"\n        }\r\n\r\n        function ToggleCopyFrom() {\r\n            $(\'#CopyFrom\').to" +
"ggle();\r\n        }\r\n\r\n        function Dashboard() {\r\n            LandaLia" +
".NavigateUri(\"hybrid:Dashboard\");\r\n        }\r\n\r\n        function GoBack() {\r" +
"\n            LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n        }\r\n\r\n    </scr" +
"ipt>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

 if (!Model.FromNotification)
                {
                   

Write(Html.Raw(Html_Helpers.MakeInputButton("", Html_Helpers.GetTranslation("Dashboard_Title"), Html_Helpers.GetTranslation("Dashboard_Title"), "btn btnHeaderLeft", "onclick='Dashboard();'", "")));

                
}
                else
                {
                  

Write(Html.Raw(Html_Helpers.MakeInputButton("backbtn", Html_Helpers.GetTranslation("General_Back_Button"), Html_Helpers.GetTranslation("General_Back_Button"), "btn btnHeaderLeft", "onclick='GoBack();'", "")));

                
}

WriteLiteral("                <div><h4>");

Write(Html_Helpers.GetTranslation("Dashboard_Week_registratie_module"));

WriteLiteral("</h4></div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"form_ProjectHours\"");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n");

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
                    

WriteLiteral("                    <div");

WriteLiteral(" id=\"MainPage\"");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(" style=\"font-size:11pt;\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                            <label>");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Employee"));

WriteLiteral("</label>\r\n                            <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_Employees(Model.Get_MyEmployees(), Model.EmployeeId.ToString(), "Employees", "dropdownlistclass width100per", "onchange='RefreshProjectHoursTable();'")));

WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n                        <br />\r\n" +
"                        <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" style=\"width: 50%; float: left;\"");

WriteLiteral(">\r\n                                <label>");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Year"));

WriteLiteral("</label>\r\n                                <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_ProjectHours_DisplayYears(Model.Get_ExistingYears(), Model.Year.ToString(), "Year", "dropdownlistclass width100per", "onchange='RefreshProjectHoursTable();'", "")));

WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n       " +
"                     <div");

WriteLiteral(" style=\"width: 45%; float: right; text-align:left;\"");

WriteLiteral(">\r\n                                <label>");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Week"));

WriteLiteral("</label>\r\n                                <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_ProjectHours_DisplayWeeks(Model.Get_ExistingWeeks(), Model.Week.ToString(), "Week", "dropdownlistclass width100per", "onchange='RefreshProjectHoursTable();'", "")));

WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n     " +
"                       <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                        </div>\r\n                        <br />\r\n");

WriteLiteral("                        ");

Write(Html.Hidden("CanUpdate", Model.SecurityStatuses.CanUpdate));

WriteLiteral("\r\n");

WriteLiteral("                        ");

Write(Html.Hidden("CanChangeStatus", Model.SecurityStatuses.CanChangeStatus));

WriteLiteral("\r\n                        ");

WriteLiteral("\r\n                        <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"Notes\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Notes"));

WriteLiteral("</label>\r\n                            <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Raw(Html_Helpers.MakeTextArea("Notes", Model.Notes, "textareaclass width100per", "4", "")));

WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n                 " +
"       <br />\r\n                        <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                            <label>");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Status"));

WriteLiteral("</label>\r\n                            <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Raw(Html_Helpers.MakeInputTextBox("CurrentStatus", Model.StatusValue, "inputTextPass width100per", "", "readonly='readonly'", "", "")));

WriteLiteral("\r\n                                ");

WriteLiteral("\r\n                            </div>\r\n                            <div>\r\n");

WriteLiteral("                                ");

Write(Html.Raw(Html_Helpers.MakeButtonList_Get_ProjectHoursStatus(Model.Get_Status(), Model.CurrentStatus.ToString(), "Status", "dropdownlistclass width100per required", "")));

WriteLiteral("                                                " + "\r\n                " +
"            </div>\r\n                        </div>\r\n                        " +
"<hr />\r\n\r\n                        <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n");

 if (Model.WeekLinesOverviewList != null)
                            {

Write(Html.Hidden("ProjectHoursId", Model.WeekLinesOverviewList.ProjectHourId));

WriteLiteral("                                <table");

WriteLiteral(" style=\"width:100%; text-align:center; border: 1px solid black; font-size: 10" +
"pt;\"");

WriteLiteral(" class=\"projecthours_Table\"");

WriteLiteral(">\r\n                                    <thead>\r\n                                    " +
"    <tr>\r\n                                            <th");

WriteLiteral(" style=\"width:28%;\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Project"));

WriteLiteral("</th>\r\n                                            <th");

WriteLiteral(" style=\"width:28%;\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_DeelProject"));

WriteLiteral("</th>\r\n                                            <th");

WriteLiteral(" style=\"width:28%;\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Activity"));

WriteLiteral("</th>\r\n                                            <th");

WriteLiteral(" style=\"width:8%;\"");

WriteLiteral(" class=\"daysseven\"");

WriteLiteral("></th>\r\n                                            <th");

WriteLiteral(" style=\"width:8%;\"");

WriteLiteral(" class=\"totalicon\"");

WriteLiteral("></th>\r\n                                        </tr>\r\n                             " +
"       </thead>\r\n                                    <tbody");

WriteLiteral(" style=\"font-size: 9pt;\"");

WriteLiteral(">\r\n");

 foreach (var line in Model.WeekLinesOverviewList.ProjectLines)
                                        {
                                            

WriteLiteral("                                            <tr");

WriteLiteral(" data-projectid=\"");

Write(line.ProjectId);

WriteLiteral("\"");

WriteLiteral(" data-subprojectid=\"");

Write(line.SubProjectId);

WriteLiteral("\"");

WriteLiteral(" data-activityid=\"");

Write(line.ActivityId);

WriteLiteral("\"");

WriteLiteral(" onclick=\"OpenProjectDetails(this)\"");

WriteLiteral(">\r\n                                                <td>\r\n");

WriteLiteral("                                                    ");

Write(line.ProjectName);

WriteLiteral("\r\n                                                </td>\r\n                " +
"                                <td>\r\n");

WriteLiteral("                                                    ");

Write(line.SubProjectName);

WriteLiteral("\r\n                                                </td>\r\n                " +
"                                <td>\r\n");

WriteLiteral("                                                    ");

Write(line.ActivityName);

WriteLiteral("\r\n                                                </td>\r\n                " +
"                                <td>\r\n");

WriteLiteral("                                                    ");

Write(line.AffectedDays);

WriteLiteral("\r\n                                                </td>\r\n");

 var totalText = Html_Helpers.ConvertDoubleAsString(line.TotalHours);
                                                if (line.TotalValue != 0)
                                                { totalText = Html_Helpers.ConvertDoubleAsString(line.TotalValue); }



WriteLiteral("\r\n                                                <td>\r\n");

WriteLiteral("                                                    ");

Write(totalText);

WriteLiteral("\r\n                                                </td>\r\n                " +
"                            </tr>\r\n");

 }

WriteLiteral("                                    </tbody>\r\n                                </" +
"table>\r\n");

Write(Html.Raw(Html_Helpers.MakeInputButton("ProjectHours_AddNewRuleBtnId", "", Html_Helpers.GetTranslation("ProjectHours_NewRule"), "btnfooter floatleft widthauto", "onclick='ProjectHours_CreateRule();'", "margin:5px 0px 10px 0px;")));

WriteLiteral("                                " + "<table");

WriteLiteral(" style=\"width:100%; border: 1px solid black;font-size: 10pt\"");

WriteLiteral(" class=\"projecthours_Table\"");

WriteLiteral(">\r\n                                    <tbody>\r\n                                    " +
"    <tr>\r\n                                            <td");

WriteLiteral(" class=\"textalignleft\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_TotalRegisteredHours"));

WriteLiteral("\r\n                                            </td>\r\n                        " +
"                    <td");

WriteLiteral(" class=\"textaligncenter\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

Write(Html_Helpers.ConvertDoubleAsString(Model.WeekLinesOverviewList.TotalRegisteredHours));

WriteLiteral("\r\n                                            </td>\r\n                        " +
"                </tr>\r\n                                        <tr>\r\n              " +
"                              <td");

WriteLiteral(" class=\"textalignleft\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_ContractualHours"));

WriteLiteral("\r\n                                            </td>\r\n                        " +
"                    <td");

WriteLiteral(" class=\"textaligncenter\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

Write(Html_Helpers.ConvertDoubleAsString(Model.WeekLinesOverviewList.ContractualHours));

WriteLiteral("\r\n                                            </td>\r\n                        " +
"                </tr>\r\n                                        <tr>\r\n              " +
"                              <td");

WriteLiteral(" class=\"textalignleft\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Difference"));

WriteLiteral("\r\n                                            </td>\r\n                        " +
"                    <td");

WriteLiteral(" class=\"textaligncenter\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

Write(Html_Helpers.ConvertDoubleAsString(Model.WeekLinesOverviewList.Difference));

WriteLiteral("\r\n                                            </td>\r\n                        " +
"                </tr>\r\n                                    </tbody>\r\n                " +
"                </table>\r\n");

}
                            else
                            {
                                

WriteLiteral("                                <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                                    <center>\r\n");

WriteLiteral("                                        ");

Write(Html_Helpers.GetTranslation("General_No_Data"));

WriteLiteral("\r\n                                    </center>\r\n         " +
"                       </div>\r\n");

}

WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");

}

WriteLiteral("                ");

WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n");

 if (string.IsNullOrEmpty(Model.ErrorMessage))
        {
            

WriteLiteral("            <div");

WriteLiteral(" class=\"footer\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"footercontent\"");

WriteLiteral(">\r\n                    <center>\r\n");

WriteLiteral("                        ");

Write(Html.Raw(Html_Helpers.MakeInputButton("ShowCreateWeekId", "ShowCreateWeek", Html_Helpers.GetTranslation("ProjectHours_Button_CreateWeek_Text"), "btnfooter btnfooterleft", "onclick='ProjectHours_ShowCreateWeek();'", "")));

WriteLiteral("\r\n");

WriteLiteral("                        ");

Write(Html.Raw(Html_Helpers.MakeInputButton("SaveProjectId", "SaveProject", Html_Helpers.GetTranslation("ProjectHours_Button_Save_Text"), "btnfooter btnfootercenter", "onclick='ProjectHours_Save();'", "")));

WriteLiteral("\r\n                    </center>\r\n                </div>\r\n            </div>\r\n");

}

WriteLiteral("\r\n        <div");

WriteLiteral(" id=\"NewProject\"");

WriteLiteral(" class=\"NewProjectPopup\"");

WriteLiteral(">\r\n            <!-- Modal content -->\r\n            <div");

WriteLiteral(" class=\"NewProjectPopup-content\"");

WriteLiteral(" style=\"font-size: 7pt;\"");

WriteLiteral(">\r\n                <div>\r\n                    <span>");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_Title_Text"));

WriteLiteral("</span>\r\n                </div>\r\n                <div>\r\n                    <label");

WriteLiteral(" class=\"labelaligninput\"");

WriteLiteral(" style=\"width:60%; float:left;\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_NewYear_Text"));

WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" class=\"margintop5 labelnextinput\"");

WriteLiteral(" style=\"float:right;\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_ProjectHours_DisplayYears(Model.Get_AvailableYears(), Model.AvailableYear.ToString(), "AvailableYears", "dropdownlistclass width100px fontsize1em", "onchange='RefreshProjectHoursDisplayAvailableWeeksDDL();'", "font-size: 0.9em;")));

WriteLiteral("\r\n                    </div>\r\n                    <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                </div>\r\n                <div>\r\n                    <label");

WriteLiteral(" class=\"labelaligninput\"");

WriteLiteral(" style=\"float:left;\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_NewWeek_Text"));

WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" id=\"ProjectHours_AvailableWeeks_Container\"");

WriteLiteral(" class=\"margintop5 labelnextinput\"");

WriteLiteral(" style=\"float:right;\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_ProjectHours_DisplayWeeks(Model.Get_AvailableWeeks("", ""), Model.AvailableWeek.ToString(), "AvailableWeeks", "dropdownlistclass width100px fontsize1em", "", "font-size: 0.9em;")));

WriteLiteral("\r\n                    </div>\r\n                    <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                </div>\r\n                <br />\r\n                <div>" +
"\r\n                    <div");

WriteLiteral(" style=\"float:left;\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

Write(Html.Raw(Html_Helpers.MakeCheckbox("CopyFromExisting", false, "checkboxclass", "onclick='ToggleCopyFrom();'", "", "")));

WriteLiteral("\r\n                    </div>\r\n                    <label");

WriteLiteral(" style=\"float:left; padding-top:8px; padding-left:5px;\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_CopyWeek_Text"));

WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                </div>\r\n                <div");

WriteLiteral(" id=\"CopyFrom\"");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(">\r\n                    <div>\r\n                        <label");

WriteLiteral(" class=\"labelaligninput\"");

WriteLiteral(" style=\"float:left;\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_NewFromYear_Text"));

WriteLiteral("</label>\r\n                        <div");

WriteLiteral(" class=\"margintop5 labelnextinput\"");

WriteLiteral(" style=\"float:right;\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_ProjectHours_DisplayYears(Model.Get_ExistingYears(), Model.Year.ToString(), "CopyFromYears", "dropdownlistclass width100px fontsize1em", "onchange='RefreshProjectHoursDisplayWeeksDDL();'", "font-size: 0.9em;")));

WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <div>\r\n                     " +
"   <label");

WriteLiteral(" class=\"labelaligninput\"");

WriteLiteral(" style=\"float:left;\"");

WriteLiteral(">");

Write(Html_Helpers.GetTranslation("ProjectHours_Label_NewFromWeek_Text"));

WriteLiteral("</label>\r\n                        <div");

WriteLiteral(" id=\"ProjectHours_Weeks_Container\"");

WriteLiteral(" class=\"margintop5 labelnextinput\"");

WriteLiteral(" style=\"float:right;\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_ProjectHours_DisplayWeeks(Model.Get_DisplayWeeks("", ""), Model.Week.ToString(), "CopyFromWeeks", "dropdownlistclass width100px fontsize1em", "", "font-size: 0.9em;")));

WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                    </div>\r\n                </div>\r\n                " +
"<br />\r\n                <br />\r\n                <div>\r\n");

WriteLiteral("                    ");

Write(Html.Raw(Html_Helpers.MakeInputButton("Createbtn", "Createbtn", Html_Helpers.GetTranslation("ProjectHours_Button_Create_Text"), "btnfooter btnpopupleft", "onclick='ProjectHours_CreateWeek();'", "")));

WriteLiteral("\r\n                    &nbsp;\r\n");

WriteLiteral("                    ");

Write(Html.Raw(Html_Helpers.MakeInputButton("Closebtn", "Closebtn", Html_Helpers.GetTranslation("ProjectHours_Button_Close_Text"), "btnfooter btnpopupleft", "onclick='Javascript:$(\"#NewProject\").hide();'", "")));

WriteLiteral("\r\n                </div>\r\n            </div>\r\n\r\n        </div>\r\n\r\n    </div>\r" +
"\n\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

}
}
}
#pragma warning restore 1591
