namespace LandaLia.Common.Views.OverTime
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.8.0.260")]
    public class OverTime_Edit : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.OverTime.OverTime_Edit_Models Model { get; set; }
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

WriteLiteral("></script>\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        function SendFormValues(elm) {\r\n                var qs = \"\";\r\n                var elms = elm.form.elements;\r\n\r\n                for (var i = 0; i < elms.length; i++) {\r\n                    if (elms[i].id != \"\" && elms[i].id !== \'OverTime_Save\' && elms[i].id !== \'OverTime_Delete\' && elms[i].id !== \'Employees\') {\r\n                        if (elms[i].type !== \'checkbox\')\r\n                            qs += \"&\" + elms[i].id + \"=\" + encodeURIComponent(elms[i].value);\r\n                        else {\r\n                            if (elms[i].type === \'checkbox\' && elms[i].checked)\r\n                                qs += \"&\" + elms[i].id + \"=true\";\r\n                            else\r\n                                qs += \"&\" + elms[i].id + \"=false\";\r\n                        }\r\n                    }\r\n                }\r\n                var employeeId = $(\'#Employees\').data(\'employeeid\');\r\n                qs += \"&employeeid=\" + employeeId;\r\n\r\n                if (elms.length > 0)\r\n                    qs = qs.substring(1);\r\n\r\n                LandaLia.NavigateUri(\"hybrid:\" + elm.name + \"?\" + encodeURIComponent(qs));\r\n            \r\n        }\r\n\r\n\r\n        function SetStatusFromButton(picklistvalueseq) {\r\n            $(\'#dtLong_status\').val(picklistvalueseq);\r\n            SendFormValues(OverTime_Save);\r\n        }\r\n\r\n        \r\n        if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n                CheckSetSaveButtonStatus();\r\n                InitScreen();\r\n\r\n                $(\".required\").each(function () {\r\n                    var element = $(this);\r\n                    element.bind(\'change keyup\', function () {\r\n                        CheckSetSaveButtonStatus();\r\n                    });\r\n                });\r\n\r\n                //if ($(window).height() < $(window).width())\r\n                //    $(\'#PageContentDiv\').addClass(\'paddingbottom60\');\r\n            });\r\n\r\n            $(window).resize(function () {\r\n                // This will execute whenever the window is resized\r\n                $(window).height(); // New height\r\n                $(window).width(); // New width\r\n            });\r\n        }\r\n\r\n        function InitScreen() {\r\n            if ($(\'#PageContentDiv\').data(\'identifierid\') > 0) {\r\n                $(\'#Employees\').prop(\'disabled\', true).addClass(\'disabled\');\r\n\r\n                if ($(\'#dtString_behandelddoor\').val() != undefined && $(\'#dtString_behandelddoor\').val() != \"\") {\r\n                    $(\'select, input[type=\"checkbox\"]\').prop(\'disabled\', true).addClass(\'disabled\');\r\n                    $(\'input, textarea\').prop(\'readonly\', \'readonly\').addClass(\'disabled\');\r\n                    $(\'#backbtn, input[id*=\"OverTime_Save\"], input[id*=\"OverTime_Delete\"]\').removeAttr(\'readonly\').removeClass(\'disabled\');\r\n                    //$(\'#dtLong_status\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n                    $(\'.requiredField\').removeClass(\'requiredField\');\r\n                }\r\n            }\r\n\r\n            if ($(\'#dtLong_status\').val() != 294)\r\n            {\r\n                $(\'.requiredField\').removeClass(\'requiredField\');\r\n            }\r\n\r\n            //if ($(\'#dtLong_status\').val() < 0) {\r\n            //    $(\'#Employees\').prop(\'disabled\', true).addClass(\'disabled\');\r\n\r\n            //    $(\'select, input[type=\"checkbox\"], input[id*=\"OverTime_Save\"], input[id*=\"OverTime_Delete\"]\').prop(\'disabled\', true).addClass(\'disabled\');\r\n            //    $(\'input, textarea\').prop(\'readonly\', \'readonly\').addClass(\'disabled\');\r\n            //    $(\'#backbtn\').removeAttr(\'readonly\').removeClass(\'disabled\');\r\n            //    $(\'.requiredField\').removeClass(\'requiredField\');\r\n            //}\r\n            \r\n        }\r\n\r\n        function Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n        }\r\n\r\n        function OverTime() {\r\n\r\n            var employeeId = $(\'#Employees\').data(\'employeeid\');\r\n\r\n            var qs = \"employeeid=\" + employeeId;\r\n            LandaLia.NavigateUri(\"hybrid:OverTime_requests?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Delete() {\r\n            var qs = \"tablename=\" + $(\"#tablename\").val() + \"&recordid=\" + $(\'#PageContentDiv\').data(\'identifierid\') + \"&statusid=\" + $(\'#dtLong_status\').val();\r\n            LandaLia.NavigateUri(\"hybrid:OverTime_Delete?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function GoBack() {\r\n            LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n        }\r\n\r\n        function CheckSetSaveButtonStatus() {\r\n            var btnid = \'input[id*=\"OverTime_Save\"]\';\r\n            var isValid = true;\r\n            $(\".required\").each(function () {\r\n                var element = $(this);\r\n                if (element.val() == \"\") {\r\n                    isValid = false;\r\n                }\r\n            });\r\n\r\n            if (isValid)\r\n                $(btnid).prop(\'disabled\', false).removeClass(\'disabled\');\r\n            else\r\n                $(btnid).prop(\'disabled\', true).addClass(\'disabled\');\r\n        }\r\n\r\n        function UpdatePickedDates()\r\n        {\r\n            var btnid = \'input[id*=\"OverTime_Save\"]\';\r\n            var check = LandaLia.SetAndCheckDate(\"dtDate_aanvraagdatumTextCombined\", \"dtDate_aanvraagdatum\");\r\n            \r\n            if (check == 1) {\r\n                $(btnid).prop(\'disabled\', false).removeClass(\'disabled\');\r\n            }\r\n            else {\r\n                $(btnid).prop(\'disabled\', true).addClass(\'disabled\');\r\n            }\r\n            \r\n        }\r\n        \r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

            
            #line 126 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                
            
            #line default
            #line hidden
            
            #line 126 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                 if (string.IsNullOrEmpty(Model.IdentifierId.ToString()))
                {

            
            #line default
            #line hidden
            
            #line 128 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Overtime_requests"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Overtime_requests"), "btn btnHeaderLeft", "onclick=\'OverTime();\'")));

            
            #line default
            #line hidden
WriteLiteral("                    <div><h4>");

            
            #line 129 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                        Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("OverTime_Details_Title"));

            
            #line default
            #line hidden
WriteLiteral("</h4></div>\r\n");

            
            #line 130 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                }
                else
                {

            
            #line default
            #line hidden
            
            #line 132 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("backbtn", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Back_Button"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Back_Button"), "btn btnHeaderLeft", "onclick=\'GoBack();\'")));

            
            #line default
            #line hidden
WriteLiteral("                    <div><h4>");

            
            #line 133 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                        Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("OverTime_Details_Title"));

            
            #line default
            #line hidden
WriteLiteral("</h4></div>\r\n");

            
            #line 134 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n            <form");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(" id=\"PageContentDiv\"");

WriteLiteral(" data-identifierid=\"");

            
            #line 136 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                Write(Model.IdentifierId);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n");

            
            #line 137 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                    
            
            #line default
            #line hidden
            
            #line 137 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                     if (!string.IsNullOrEmpty(Model.ErrorMessage))
                    {

            
            #line default
            #line hidden
            
            #line 139 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                Write(Model.ErrorMessage);

            
            #line default
            #line hidden
            
            #line 140 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                    }
                    else
                    {

            
            #line default
            #line hidden
            
            #line 142 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.BuildMyContactsPage(Model.DynamicPage)));

            
            #line default
            #line hidden
            
            #line 142 "..\..\Views\OverTime\OverTimeEdit.cshtml"
                                                                                                  
                    }

            
            #line default
            #line hidden
WriteLiteral("                </div>\r\n            </form>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
#pragma warning restore 1591
