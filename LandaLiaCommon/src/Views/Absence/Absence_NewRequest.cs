#pragma warning disable 1591

namespace LandaLia.Common.Views.Absence
{
    #line 4 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
     using LandaLia.Common.Helpers;
    
    #line default
    #line hidden
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.7.0.452")]
    public class Absence_NewRequest : PortableRazor.ViewBase
    {
#line 2 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
  
    public LandaLia.Common.Models.Absence.Absence_Request_Models Model { get; set; }

#line default
#line hidden
        
        public override void Execute()
        {
        WriteLiteral(
@"<html>
<head>
    <link rel=""stylesheet"" href=""style.css"" />
    <script type=""text/javascript"" src=""jquery331.txt""></script>
    <script type=""text/javascript"" src=""customjs.txt""></script>

    <script type=""text/javascript"">



        // This javascript method calls C# by setting the browser
        // to a URL with a custom scheme that is registered in C#.
        // All values are sent to C# as part of the querystring

        function SendFormValues(elm) {
            var qs = """";
            var elms = document.getElementById(""form_Submit"").elements;

            var checkBox = document.getElementById(""Deviate"");

            for (var i = 0; i < elms.length; i++) {
                if (elms[i].type !== 'checkbox') {
                    if (checkBox.checked) {
                        qs += ""&"" + elms[i].id + ""="" + encodeURIComponent(elms[i].value);
                    } else {
                        if (elms[i].id.indexOf(""DeviateId_"") < 0)
                            qs += ""&"" + elms[i].id + ""="" + encodeURIComponent(elms[i].value);
                    }
                }
            }

            qs += ""&oldstatus="" + $('#AbsenceId').data('oldstatus');
            if ($('#AbsenceId').data('absid') != """")
                qs += ""&absenceid="" + $('#AbsenceId').data('absid');

            if (elms.length > 0)
                qs = qs.substring(1);

            LandaLia.NavigateUri(""hybrid:"" + elm.id + ""?"" + encodeURIComponent(qs));
        }

        function SetStatusFromButton(picklistvalueseq) {
            $('#Status').val(picklistvalueseq);
            SendFormValues(SaveAbsenceNewRequ" +
"est_False);\r\n        }\r\n\r\n        function SelectDefaultValueBookingOrderPickList() {\r\n            var selectedValue = jq.SelectDefaultValueBookingOrderFromAllowancePickList($(\'#AllowanceRules\').val());\r\n            $(\'#BookingOrder\').val(selectedValue);\r\n            if ($(\'#AllowanceRules\').val() == \"\") {\r\n                $(\'#Deviate\').prop(\'disabled\', true).addClass(\'disabled\');\r\n            } else {\r\n                $(\'#Deviate\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n            }\r\n            DeviateClick(true);\r\n        }\r\n\r\n        function RefreshAllowanceRuleDropDownList() {\r\n            var newdata = jq.RefreshAllowanceRuleDropDownList(\'AllowanceRules\', $(\'#Employees\').val());\r\n            $(\'#AllowanceRulesContainer\').html(newdata);\r\n            $(\'#BookingOrder\').val(\"\");\r\n        }\r\n\r\n        function InitScreen() {\r\n            if ($(\'#AbsenceId\').data(\'isrequest\') == \"False\") {\r\n                DisabledAll();\r\n            }\r\n            else {\r\n                $(\'#Employees\').prop(\'disabled\', true).addClass(\'disa" +
"bled\');\r\n                if ($(\'#AbsenceId\').data(\'absid\') > 0) {\r\n                    //$(\'#Employees\').prop(\'disabled\', true).addClass(\'disabled\');\r\n\r\n                    if ($(\'#ReviewedBy\').val() != \"\") {\r\n                        $(\'select, input[type=\"checkbox\"]\').prop(\'disabled\', true).addClass(\'disabled\');\r\n                        $(\'input, textarea\').prop(\'readonly\', \'readonly\').addClass(\'disabled\');\r\n                        $(\'#backbtn, input[id*=\"SaveAbsenceNewRequest_\"], input[id*=\"btnrequesttransition\"]\').removeAttr(\'readonly\').removeClass(\'disabled\');\r\n                        $(\'#Status\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n                        $(\'.requiredField\').removeClass(\'requiredField\');\r\n                    }\r\n                }\r\n\r\n                if ($(\'#AbsenceId\').data(\'status\') == -1) {\r\n                    //$(\'#Employees\').prop(\'disabled\', true).addClass(\'disabled\');\r\n\r\n                    DisabledAll();\r\n                }\r\n            }\r\n        }\r\n\r\n        fun" +
"ction DisabledAll() {\r\n            $(\'select, input[type=\"checkbox\"], input[id*=\"SaveAbsenceNewRequest_\"]\').prop(\'disabled\', true).addClass(\'disabled\');\r\n            $(\'input, textarea\').prop(\'readonly\', \'readonly\').addClass(\'disabled\');\r\n            $(\'#backbtn\').removeAttr(\'readonly\').removeClass(\'disabled\');\r\n            $(\'.requiredField\').removeClass(\'requiredField\');\r\n        }\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n                var btnid = \'input[id*=\"SaveAbsenceNewRequest_\"]\';\r\n                CheckSetSaveButtonStatus(btnid);\r\n                InitScreen();\r\n\r\n                $(\".required\").each(function () {\r\n                    var element = $(this);\r\n                    element.bind(\'change keyup\', function () {\r\n                        CheckSetSaveButtonStatus(btnid);\r\n                    });\r\n                });\r\n\r\n                if ($(\'#AllowanceRules\').val() == \"\") {\r\n                    $(\'#Deviate\').pro" +
"p(\'disabled\', true).addClass(\'disabled\');\r\n                }\r\n                $(\'#StartDate\').bind(\'change\', function () {\r\n                    LandaLia.UpdateDateTextbox($(\"#StartDate\"), \"#StartDateText\");\r\n                });\r\n                $(\'#EndDate\').bind(\'change\', function () {\r\n                    LandaLia.UpdateDateTextbox($(\"#EndDate\"), \"#EndDateText\");\r\n                });\r\n\r\n                $(\'.pagecontent\').addClass(\'paddingbottom60\');\r\n            });\r\n\r\n            $(window).resize(function () {\r\n                // This will execute whenever the window is resized\r\n                $(window).height(); // New height\r\n                $(window).width(); // New width\r\n            });\r\n        }\r\n\r\n        function CheckSetSaveButtonStatus(btnid) {\r\n            var isValid = true;\r\n            $(\".required\").each(function () {\r\n                var element = $(this);\r\n                if (element.val() == \"\") {\r\n                " +
"    isValid = false;\r\n                }\r\n            });\r\n\r\n            if (isValid)\r\n                $(btnid).prop(\'disabled\', false).removeClass(\'disabled\');\r\n            else\r\n                $(btnid).prop(\'disabled\', true).addClass(\'disabled\');\r\n        }\r\n\r\n        function getDateDiff(date1, date2, interval) {\r\n            var second = 1000,\r\n                minute = second * 60,\r\n                hour = minute * 60,\r\n                day = hour * 24,\r\n                week = day * 7;\r\n            date1 = new Date(date1).getTime();\r\n            date2 = (date2 == \'now\') ? new Date().getTime() : new Date(date2).getTime();\r\n            var timediff = date2 - date1;\r\n            if (isNaN(timediff)) return NaN;\r\n            switch (interval) {\r\n                case \"years\":\r\n                    return date2.getFullYear() - date1.getFullYear();\r\n                case \"months\":\r\n                    return ((date2.getFullYear() * 12 + date2.g" +
"etMonth()) - (date1.getFullYear() * 12 + date1.getMonth()));\r\n                case \"weeks\":\r\n                    return Math.floor(timediff / week);\r\n                case \"days\":\r\n                    return Math.floor(timediff / day);\r\n                case \"hours\":\r\n                    return Math.floor(timediff / hour);\r\n                case \"minutes\":\r\n                    return Math.floor(timediff / minute);\r\n                case \"seconds\":\r\n                    return Math.floor(timediff / second);\r\n                default:\r\n                    return undefined;\r\n            }\r\n        }\r\n\r\n        //function setInputDate(_id){\r\n        //    var _dat = document.querySelector(_id);\r\n        //    var hoy = new Date(),\r\n        //        d = hoy.getDate(),\r\n        //        m = hoy.getMonth()+1,\r\n        //        y = hoy.getFullYear(),\r\n        //        data;\r\n\r\n        //    i" +
"f(d < 10){\r\n        //        d = \"0\"+d;\r\n        //    };\r\n        //    if(m < 10){\r\n        //        m = \"0\"+m;\r\n        //    };\r\n\r\n        //    data = y+\"-\"+m+\"-\"+d;\r\n        //    console.log(data);\r\n        //    _dat.value = data;\r\n        //};\r\n\r\n        function RefreshDeviateDate() {\r\n            if ($(\'#StartDate\').val() != \"\" && $(\'#EndDate\').val() != \"\") {\r\n                var amount = getDateDiff($(\"#StartDate\").val(), $(\"#EndDate\").val(), \'days\');\r\n                $(\'#deviateId\').html(\'\');\r\n                var str = jq.MakeAllowanceDeviationInputTextBoxList(\'DeviateId\',\r\n                    $(\"#StartDate\").val(),\r\n                    amount,\r\n                    $(\'#Employees\').val(),\r\n                    $(\'#AllowanceRules\').val(),\r\n                    \'inputTextPass\',\r\n                    \'onkeyup=\"LandaLia.CheckHoursinDay(this);\"\');\r\n\r\n                $(\'#" +
"deviateId\').append(str);\r\n            }\r\n        }\r\n\r\n        function DeviateClick(mustRefresh) {\r\n            if ($(\'#StartDate\').val() >= $(\'#EndDate\').val()) {\r\n                $(\'#EndDate\').val($(\'#StartDate\').val());\r\n                LandaLia.UpdateDateTextbox($(\"#StartDate\"), \"#EndDateText\");\r\n                LandaLia.UpdateDateTextbox($(\"#EndDate\"), \"#StartDateText\");\r\n            }\r\n\r\n            var checkBox = document.getElementById(\"Deviate\");\r\n\r\n            if (mustRefresh || $(\"#deviateId div\").length == 0) {\r\n                RefreshDeviateDate();\r\n            }\r\n            // If the checkbox is checked, display the output text\r\n            if (checkBox.checked == true) {\r\n                $(\'#deviateId\').show();\r\n            } else {\r\n                //$(\'#deviateId\').html(\'\');\r\n                $(\'#deviateId\').hide();\r\n            }\r\n        }\r\n\r\n        function UpdatePickedDates(datum)\r\n        {\r\n            check = LandaLia.SetAndChec" +
"kDate(\"StartDateCombined\", \"StartDate\");\r\n            if (check == \"0\")\r\n            {\r\n                return;\r\n            }\r\n            check = LandaLia.SetAndCheckDate(\"EndDateCombined\", \"EndDate\"); \r\n            if (check == 0)\r\n            {\r\n                return;\r\n            }\r\n\r\n            if (datum==\"EndDate\")\r\n            {\r\n                startdatum = $(\'#StartDate\').val();\r\n                einddatum = $(\'#EndDate\').val();\r\n                if (einddatum < startdatum)\r\n                {\r\n                    alert(jq.GetTranslation(\"Dynamic_DateBefore\"));\r\n                    return;\r\n                }\r\n            }\r\n\r\n            DeviateClick(true);\r\n\r\n            LandaLia.UpdateDatePicker(\"EndDateCombined\", \"EndDate\");\r\n        }\r\n\r\n        function Absence_requests() {\r\n            var qs = \"employeeid=\" + $(\'#Employees\').val(");
            WriteLiteral(") + \"&year=\" + $(\'#AbsenceId\').data(\'year\');\r\n            LandaLia.NavigateUri(\"hybrid:Absence_requests?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function GoBack() {\r\n            LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n        }\r\n\r\n        function ChangeLocation(newUrl) {\r\n            LandaLia.NavigateUri(newUrl);\r\n        }\r\n\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div data-role=\"page\" data-theme=\"b\">\r\n        <div class=\"header\">\r\n            <div class=\"headercontent\">\r\n");
        
        #line 327 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                  
                    if (string.IsNullOrEmpty(Model.AbsenceId))
                    {
                    
        
        #line default
        #line hidden
        
        #line 330 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                Write(Html.Raw(Html_Helpers.MakeInputButton("", Html_Helpers.GetTranslation("Dashboard_Absence_requests"), Html_Helpers.GetTranslation("Dashboard_Absence_requests"), "btn btnHeaderLeft", "onclick='Absence_requests();'", "")));

        
        #line default
        #line hidden
        WriteLiteral("                    <div><h4>");
        
        #line 331 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                       Write(Html_Helpers.GetTranslation("Absence_Requests_NewRequest"));

        
        #line default
        #line hidden
        WriteLiteral("</h4></div>\r\n");
        
        #line 332 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                    }
                    else
                    {
                    
        
        #line default
        #line hidden
        
        #line 335 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                Write(Html.Raw(Html_Helpers.MakeInputButton("backbtn", Html_Helpers.GetTranslation("General_Back_Button"), Html_Helpers.GetTranslation("General_Back_Button"), "btn btnHeaderLeft", "onclick='GoBack();'", "")));

        
        #line default
        #line hidden
        WriteLiteral("                    <div><h4>");
        
        #line 336 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                       Write(Html_Helpers.GetTranslation("Absence_Requests_Details_Title"));

        
        #line default
        #line hidden
        WriteLiteral("</h4></div>\r\n");
        
        #line 337 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                    }

        
        #line default
        #line hidden
        WriteLiteral("            </div>\r\n            <form id=\"form_Submit\" class=\"pagecontent\">\r\n     " +
"           <div data-role=\"content\" id=\"AbsenceId\" data-absid=\"");
        
        #line 340 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                                          Write(Model.AbsenceId);

        
        #line default
        #line hidden
        WriteLiteral("\" data-year=\"");
        
        #line 340 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                                                                                       Write(Model.Year);

        
        #line default
        #line hidden
        WriteLiteral("\" data-oldstatus=\"");
        
        #line 340 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                                                                                                            Write(Model.OldStatus);

        
        #line default
        #line hidden
        WriteLiteral("\" data-isrequest=\"");
        
        #line 340 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                                                                                                                                   Write(Model.IsRequest);

        
        #line default
        #line hidden
        WriteLiteral("\" style=\"color: black;\">\r\n                    <div>\r\n                        <div class" +
"=\"absencerequestleftsideform\">\r\n                            <label for=\"Employees\">");
        
        #line 343 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                               Write(Html_Helpers.GetTranslation("Absence_Label_Employee"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div class=\"margintop5\">\r\n");
        
        #line 345 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                          
                            string currentEmpId = Model.EmployeeId.ToString();
                
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 347 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_Employees(Model.Get_MyEmployees(), currentEmpId, "Employees", "dropdownlistclass width100per", "onchange='RefreshAllowanceRuleDropDownList();'")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n               " +
"         <div class=\"absencerequestrightsideform\">\r\n                            <label for=\"AllowanceRules\" class=\"requiredField\">");
        
        #line 351 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                                                                Write(Html_Helpers.GetTranslation("Absence_NewRequests_AllowanceRules_Label"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div id=\"AllowanceRulesContainer\" class=\"margintop5\">\r\n");
        WriteLiteral("                                ");
        
        #line 355 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_AllowanceRules(Model.Get_AllowanceRules(), Model.AllowanceRuleId, "AllowanceRules", "dropdownlistclass required width100per", "onchange='SelectDefaultValueBookingOrderPickList();'")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n           " +
"             <div style=\"clear:both;\"></div>\r\n                    </div>\r\n                " +
"    <hr />\r\n                    <div>\r\n                        <div class=\"absencer" +
"equestleftsideform\">\r\n                            <label for=\"StartDate\" class=" +
"\"requiredField\">");
        
        #line 365 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                               Write(Html_Helpers.GetTranslation("Label_StartDate"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div class=\"margintop5\">\r\n");
        
        #line 367 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                    string NewRequestStartDate = Convert.ToDateTime(Model.StartDate).ToString("dd-MM-yyyy");
                        
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 369 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeInputDate("StartDate", Model.StartDate, "dropdownlistclass required outsidewindowposition", "onchange='DeviateClick(true);'")));

        
        #line default
        #line hidden
        WriteLiteral(" \r\n");
        
        #line 370 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                if (Html_Helpers.IsIOS14Plus())
                                {
                        
        
        #line default
        #line hidden
        
        #line 372 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                   Write(Html.Raw(Html_Helpers.MakeInputDateBox("StartDateCombined", NewRequestStartDate, "dropdownlistclass width100per", "onchange='UpdatePickedDates(\"StartDate\")'", "readonly='readonly'", "", "")));

        
        #line default
        #line hidden
        
        #line 373 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                }
                                else
                                {
                        
        
        #line default
        #line hidden
        
        #line 376 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                   Write(Html.Raw(Html_Helpers.MakeInputTextBox("StartDateText", NewRequestStartDate, "inputTextPass width100per", "onclick='LandaLia.SetDateTextbox(\"#StartDate\");'", "readonly='readonly'", "", "")));

        
        #line default
        #line hidden
        
        #line 377 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                }
                        
        
        #line default
        #line hidden
        WriteLiteral("                            </div>\r\n                        </div>\r\n                " +
"        <div class=\"absencerequestrightsideform\">\r\n                            <lab" +
"el for=\"EndDate\" class=\"requiredField\">");
        
        #line 381 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                             Write(Html_Helpers.GetTranslation("Label_EndDate"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div class=\"margintop5\">\r\n");
        
        #line 383 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                    string EndDateRequest = Convert.ToDateTime(Model.EndDate).ToString("dd-MM-yyyy");
                        
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 385 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeInputDate("EndDate", Model.EndDate, "dropdownlistclass required outsidewindowposition", "onchange='DeviateClick(true);'")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n");
        
        #line 386 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                if (Html_Helpers.IsIOS14Plus())
                                { 
                        
        
        #line default
        #line hidden
        
        #line 388 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                   Write(Html.Raw(Html_Helpers.MakeInputDateBox("EndDateCombined", EndDateRequest, "dropdownlistclass width100per", "onchange='UpdatePickedDates(\"EndDate\");'", "readonly='readonly'", "", "")));

        
        #line default
        #line hidden
        
        #line 389 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                   
                                }
                                else
                                {
                        
        
        #line default
        #line hidden
        
        #line 393 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                   Write(Html.Raw(Html_Helpers.MakeInputTextBox("EndDateText", EndDateRequest, "inputTextPass width100per", "onclick='LandaLia.SetDateTextbox(\"#EndDate\");'", "readonly='readonly'", "", "")));

        
        #line default
        #line hidden
        
        #line 394 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                }
                        
        
        #line default
        #line hidden
        WriteLiteral("                            </div>\r\n                        </div>\r\n           " +
"             <div style=\"clear:both;\"></div>\r\n                    </div>\r\n                " +
"    <hr />\r\n                    <div>\r\n                        <div style=\"margin:0" +
" 10px;\">\r\n                            <label for=\"Notes\">");
        
        #line 401 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                        Write(Html_Helpers.GetTranslation("Absence_NewRequests_AllowanceRules_Notes_Label"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div class=\"margintop5\">\r\n");
        
        #line 403 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                    string currentNotes = Model.Notes;
                        
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 405 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeTextArea("Notes", currentNotes, "textareaclass width100per", "4", "")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n           " +
"         </div>\r\n                    <hr />\r\n                    <div>\r\n          " +
"              <div class=\"absencerequestleftsideform\">\r\n                            " +
"<label for=\"Reason\">");
        
        #line 413 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                          Write(Html_Helpers.GetTranslation("Absence_NewRequests_AllowanceRules_Reason_Label"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div class=\"margintop5\">\r\n");
        
        #line 415 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                    string CurrentReason = Model.ReasonId;
                        
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 417 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_PickListValues(Model.Get_PickListValues("verlofaanvragen", "reden"), CurrentReason, "Reason", "dropdownlistclass width100per", "")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n           " +
"             <div class=\"absencerequestrightsideform\">\r\n                            " +
"<label for=\"BookingOrder\" class=\"requiredField\">");
        
        #line 421 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                                     Write(Html_Helpers.GetTranslation("Absence_NewRequests_AllowanceRules_BookingOrder_Label"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div class=\"margintop5\">\r\n");
        
        #line 423 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                    string CurrentBookingOrder = Model.BookingOrderId;
                        
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 425 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_PickListValues(Model.Get_PickListValues("verlofaanvragen", "opnamevolgorde"), CurrentBookingOrder, "BookingOrder", "dropdownlistclass required width100per", "")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n           " +
"             <div style=\"clear:both;\"></div>\r\n                    </div>\r\n                " +
"    <hr />\r\n                    <div>\r\n                        <div class=\"absencer" +
"equestleftsideform\">\r\n                            <label for=\"ReviewedBy\">");
        
        #line 433 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                               Write(Html_Helpers.GetTranslation("Absence_NewRequests_AllowanceRules_ReviewedBy_Label"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div class=\"margintop5\">\r\n");
        
        #line 435 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                    string reviewedBy = Model.ReviewedBy;
                        
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 437 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeInputTextBox("ReviewedBy", reviewedBy, "inputTextPass width100per", "", "readonly='readonly'", "", "")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n           " +
"             <div class=\"absencerequestrightsideform\">\r\n                            " +
"<label for=\"Status\" class=\"\">");
        
        #line 441 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                       Write(Html_Helpers.GetTranslation("Absence_NewRequests_AllowanceRules_Status_Label"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            <div class=\"margintop5\">\r\n");
        
        #line 443 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                    string Statusdescription = Model.StatusValue;
                        
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 445 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeInputTextBox("CurrentStatus", Statusdescription, "inputTextPass width100per", "", "readonly='readonly'", "", "")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n           " +
"             <div style=\"clear:both;\"></div>\r\n                    </div>\r\n           " +
"         <div class=\"margintop5 marginbottom5\">\r\n");
        
        #line 450 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                      
                        if (!string.IsNullOrEmpty(Model.AbsenceId))
                        {
                        
        
        #line default
        #line hidden
        
        #line 453 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                       Write(Html.Raw(Html_Helpers.MakeButtonList_AbsenceAllowanceStatus(Model.Get_AllowanceStatus(), Model.Status, "Status", "dropdownlistclass required width100per", "")));

        
        #line default
        #line hidden
        
        #line 454 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                        }
                        else
                        {
            
        
        #line default
        #line hidden
        WriteLiteral("                            <div style=\"visibility: hidden;\">\r\n");
        WriteLiteral("                            ");
        
        #line 458 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                   Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_PickListValues(Model.Get_PickListValues("verlofaanvragen", "status"), Model.Status, "Status", "dropdownlistclass width100per", "")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n");
        
        #line 460 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                        }
                
        
        #line default
        #line hidden
        WriteLiteral("                    </div>\r\n                    <hr />\r\n                    " +
"<div>\r\n                        <div style=\"width: 100%;\">\r\n                   " +
"         <div style=\"float: left;\" class=\"labelforcheckboxclass\">\r\n            " +
"                    <label for=\"Deviate\">");
        
        #line 464 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                                   Write(Html_Helpers.GetTranslation("Absence_NewRequests_AllowanceRules_Deviate_Label"));

        
        #line default
        #line hidden
        WriteLiteral("</label>\r\n                            </div>\r\n                            <div" +
" style=\"float:left;\">\r\n");
        
        #line 466 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                                
                                    bool CurrentDeviate = Model.Deviate;
                        
        
        #line default
        #line hidden
        WriteLiteral("                                ");
        
        #line 468 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeCheckbox("Deviate", CurrentDeviate, "checkboxclass", "onclick='DeviateClick(false);'", "", "")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                            </div>\r\n                            <div style=\"cle" +
"ar:both;\"></div>\r\n\r\n                        </div>\r\n                        <hr />\r\n" +
"                        ");
        WriteLiteral("<div id=\"deviateId\">\r\n");
        
        #line 474 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                              
                            if (Model.RequestHours != null && Model.RequestHours.Count > 0)
                            {
                
        
        #line default
        #line hidden
        
        #line 477 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
           Write(Html.Raw(Html_Helpers.MakeAllowanceDeviationInputTextBoxList("DeviateId", Model.StartDate, Model.RequestHours.Count - 1, Model.EmployeeId.ToString(), Model.AllowanceRuleId, Model.RequestHours, "inputTextPass", "onkeyup=\"LandaLia.CheckHoursinDay(this);\"")));

        
        #line default
        #line hidden
        
        #line 478 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                            }
                        
        
        #line default
        #line hidden
        WriteLiteral("                        </div>\r\n\r\n                        ");
        WriteLiteral("\r\n\r\n                    </div>\r\n                </div>\r\n            </form>\r" +
"\n        </div>\r\n        <div class=\"footer\">\r\n            <div class=\"footercont" +
"ent\">\r\n                <center>\r\n");
        
        #line 493 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
                         
                        string valueid_savebutton = "SaveAbsenceNewRequest_" + Model.IsNewRequest.ToString();
                
        
        #line default
        #line hidden
        WriteLiteral("                    ");
        
        #line 495 "..\..\Common\Views\Absence\Absence_NewRequest.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton(valueid_savebutton, valueid_savebutton, Html_Helpers.GetTranslation("General_Save"), "btnfooter btnfootercenter", "onclick='SendFormValues(this);'", "")));

        
        #line default
        #line hidden
        WriteLiteral("\r\n                </center>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"modal\"><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
#pragma warning restore 1591
