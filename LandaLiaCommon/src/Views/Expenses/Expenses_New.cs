namespace LandaLia.Common.Views.Expenses
{
    using System;
    using LandaLia.Common.Helpers;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.8.0.260")]
    public class Expenses_New : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.Expenses.Expenses_New_Models Model { get; set; }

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

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to" +
" a URL with a custom scheme that is registered in C#.\r\n        // All values " +
"are sent to C# as part of the querystring\r\n\r\n        function SendFormValues(" +
"elm) {\r\n            var qs = \"\";\r\n            var elms = document.getElementByI" +
"d(\"form_Submit\").elements;\r\n\r\n            for (var i = 0; i < elms.length; i+" +
"+) {\r\n                qs += \"&\" + elms[i].id + \"=\" + encodeURIComponent(elms[i].value);\r\n            }\r" +
"\n\r\n            //Add the same for ExpenseRuleId\r\n            if ($(\'#ExpenseId\')" +
".data(\'expenseid\') != \"\")\r\n                qs += \"&ExpenseId=\" + $(\'#ExpenseId\')." +
"data(\'expenseid\');\r\n            if ($(\'#ExpenseId\').data(\'expenseruleid\') != \"\")" +
"\r\n                qs += \"&ExpenseRuleId=\" + $(\'#ExpenseId\').data(\'expenseruleid\');" +
"\r\n            if ($(\'#ExpenseId\').data(\'originid\') != \"\")\r\n                qs +=" +
" \"&originid=\" + $(\'#ExpenseId\').data(\'originid\');\r\n\r\n            if (elms.leng" +
"th > 0)\r\n                qs = qs.substring(1);\r\n\r\n            LandaLia.Na" +
"vigateUri(\"hybrid:\" + elm.id + \"?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n " +
"       if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(functio" +
"n () {\r\n\r\n                var btnid = \'input[id*=\"SaveExpenseNewOrEdit_\"]\';\r\n " +
"               CheckSetSaveButtonStatus(btnid);\r\n\r\n                if ($(windo" +
"w).height() > $(window).width())\r\n                    $(\'.pagecontent\').addClass" +
"(\'paddingbottom60\');\r\n\r\n                InitScreen();\r\n\r\n                $(\".require" +
"d\").each(function () {\r\n                    var element = $(this);\r\n             " +
"       element.bind(\'change keyup\', function () {\r\n                        CheckS" +
"etSaveButtonStatus(btnid);\r\n                    });\r\n                });\r\n\r\n       " +
"         $(\'#Date\').bind(\'change\', function () {\r\n                    LandaLia" +
".UpdateDateTextbox($(\"#Date\"), \"#DateText\");\r\n                });\r\n\r\n        " +
"        $(\'.pagecontent\').addClass(\'paddingbottom60\');\r\n            });\r\n\r\n     " +
"       $(window).resize(function () {\r\n                // This will execute whe" +
"never the window is resized\r\n                $(window).height(); // New height\r" +
"\n                $(window).width(); // New width\r\n            });\r\n        }\r\n\r\n   " +
"     function InitScreen() {\r\n            if ($(\'#ExpenseId\').data(\'expenseruleid\')" +
" > 0) {\r\n                $(\'select, input[type=\"checkbox\"], input[id*=\"SaveExpense" +
"NewOrEdit_\"]\').prop(\'disabled\', true).addClass(\'disabled\');\r\n                $(\'i" +
"nput, textarea\').prop(\'readonly\', \'readonly\').addClass(\'disabled\');\r\n            " +
"    $(\'#backbtn, #newrule, #delrule, #defaultbtn\').removeAttr(\'readonly\').removeCl" +
"ass(\'disabled\');\r\n                $(\'.requiredField\').removeClass(\'requiredField\');\r" +
"\n            }\r\n        }\r\n\r\n        function CheckSetSaveButtonStatus(btnid" +
") {\r\n            var isValid = true;\r\n            $(\".required\").each(function" +
" () {\r\n                var element = $(this);\r\n                if (element.val()" +
" == \"\") {\r\n                    isValid = false;\r\n                }\r\n            });" +
"\r\n\r\n            d = $(\'#Date\').val();\r\n            validDate = jq.ValidateDate" +
"(d);\r\n            if ((isValid)  && (validDate == true))\r\n            {\r\n       " +
"         $(btnid).prop(\'disabled\', false).removeClass(\'disabled\');\r\n            }\r" +
"\n            else\r\n            {\r\n                $(btnid).prop(\'disabled\', true)" +
".addClass(\'disabled\');\r\n            }\r\n        }\r\n\r\n        function Declaratie_m" +
"odule_NewOrEdit(isNew) {\r\n            var expenseruleid = \"\";\r\n            if (" +
"isNew !== \"\")\r\n                expenseruleid = isNew;\r\n\r\n            var employ" +
"eeid = $(\'#Employees\').data(\'employeeid\');\r\n\t\t\tvar expenseid = $(\'#ExpenseId" +
"\').data(\'expenseid\');\r\n\t\t\tvar originid = $(\'#ExpenseId\').data(\'originid\');\r\n" +
"\r\n            if (expenseid == undefined)\r\n                expenseid = \"0\";\r\n\r\n\t\t" +
"\tvar qs = \"employeeid=\" + employeeid + \"&expenseid=\" + expenseid + \"&expenserul" +
"eid=\" + expenseruleid + \"&originid=\" + originid;\r\n            LandaLia.Na" +
"vigateUri(\"hybrid:Declaratie_module_NewOrEdit?\" + encodeURIComponent(qs));\r\n     " +
"   }\r\n\r\n        function RefreshExpenseTypeDropDownList() {\r\n            if " +
"($(\'#Date\').val() != \"\") {\r\n                LandaLia.UpdateDateTextbox($" +
"(\"#Date\"), \"#DateText\");\r\n                var newdata = jq.RefreshExpenseTypeD" +
"ropDownList(\'Type\', $(\'#Date\').val(), $(\'#Type\').val());\r\n                $(" +
"\'#ExpenseTypeContainer\').html(newdata);\r\n            }\r\n        }\r\n\r\n        f" +
"unction Declaratie_module_DeleteRule(RecordId) {\r\n            var qs = \"recordi" +
"d=\" + RecordId;\r\n            LandaLia.NavigateUri(\"hybrid:DeclaratieRule_" +
"module_Delete?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Dec" +
"laratie_module() {\r\n            var qs = \"employeeid=\" + $(\'#Employees\').data(" +
"\'employeeid\');\r\n            LandaLia.NavigateUri(\"hybrid:Declaratie_modul" +
"e?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function GoBack() {\r\n   " +
"         LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n        }\r\n\r\n        fu" +
"nction UpdatePickedDates()\r\n        {\r\n            LandaLia.SetAndCheckDa" +
"te(\"DateTextCombined\", \"Date\");\r\n            var btnid = \'input[id*=\"SaveExpe" +
"nseNewOrEdit_\"]\';\r\n            CheckSetSaveButtonStatus(btnid);\r\n        }\r\n\r\n\r\n   " +
" </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

            
            #line 156 "..\..\Views\Expenses\Expenses_New.cshtml"
                
            
            #line default
            #line hidden
            
            #line 156 "..\..\Views\Expenses\Expenses_New.cshtml"
                 if (string.IsNullOrEmpty(Model.OriginId))
                {
                    
            
            #line default
            #line hidden
            
            #line 158 "..\..\Views\Expenses\Expenses_New.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton("defaultbtn", Html_Helpers.GetTranslation("Dashboard_Declaratie_module"), Html_Helpers.GetTranslation("Dashboard_Declaratie_module"), "btn btnHeaderLeft", "onclick='Declaratie_module();'", "")));

            
            #line default
            #line hidden
            
            #line 159 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                                                                                                                                                         ;
                }
                else
                {
                    
            
            #line default
            #line hidden
            
            #line 162 "..\..\Views\Expenses\Expenses_New.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton("backbtn", Html_Helpers.GetTranslation("General_Back_Button"), Html_Helpers.GetTranslation("General_Back_Button"), "btn btnHeaderLeft", "onclick='GoBack();'", "")));

            
            #line default
            #line hidden
            
            #line 163 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                                                                                                                                                        ;
                }
                

WriteLiteral("                <div>\r\n                    <h4>\r\n");

            
            #line 166 "..\..\Views\Expenses\Expenses_New.cshtml"
                         if (Model.ExpenseRuleId > 0)
                        {
                            
            
            #line default
            #line hidden
            
            #line 168 "..\..\Views\Expenses\Expenses_New.cshtml"
                       Write(Html_Helpers.GetTranslation("ExpensesRule_Requests_NewRequest_Editing"));

            
            #line default
            #line hidden
            
            #line 168 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                                    ;
                        }
                        else
                        {
                            
            
            #line default
            #line hidden
            
            #line 171 "..\..\Views\Expenses\Expenses_New.cshtml"
                       Write(Html_Helpers.GetTranslation("ExpensesRule_Requests_NewRequest"));

            
            #line default
            #line hidden
            
            #line 171 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                          ;
                        }
                        

WriteLiteral("                    </h4>\r\n                </div>\r\n            </div>\r" +
"\n            <form");

WriteLiteral(" id=\"form_Submit\"");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(" id=\"ExpenseId\"");

WriteLiteral(" data-expenseid=\"");

            
            #line 176 "..\..\Views\Expenses\Expenses_New.cshtml"
                                               Write(Model.ExpenseId);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-expenseruleid=\"");

            
            #line 176 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                          Write(Model.ExpenseRuleId);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-originid=\"");

            
            #line 176 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                                  Write(Model.OriginId);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"margintop10\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"Employees\"");

WriteLiteral(">");

            
            #line 178 "..\..\Views\Expenses\Expenses_New.cshtml"
                                           Write(Html_Helpers.GetTranslation("Expenses_Label_Employee"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                        <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 180 "..\..\Views\Expenses\Expenses_New.cshtml"
                       Write(Html.Raw(Html_Helpers.MakeInputTextBox_Employee(Model.Get_MyEmployees(), "Employees", Model.EmployeeId.ToString(), "employeeid", "inputTextPass width100per disabled", "", "readonly='readonly'", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n");

WriteLiteral("                    <div");

WriteLiteral(" class=\"margintop10\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"Date\"");

WriteLiteral(" class=\"requiredField\"");

WriteLiteral(">");

            
            #line 186 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                Write(Html_Helpers.GetTranslation("Expenses_New_Label_Date"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                        <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 188 "..\..\Views\Expenses\Expenses_New.cshtml"
                       Write(Html.Raw(Html_Helpers.MakeInputDate("Date", Model.Date, "dropdownlistclass required outsidewindowposition", "onchange='RefreshExpenseTypeDropDownList();'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 189 "..\..\Views\Expenses\Expenses_New.cshtml"
                                  
                                if (Html_Helpers.IsIOS14Plus())
                                {
                                    
            
            #line default
            #line hidden
            
            #line 191 "..\..\Views\Expenses\Expenses_New.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputDateBox("DateTextCombined", Convert.ToDateTime(Model.Date).ToString("dd-MM-yyyy"), "dropdownlistclass width100per", "onchange='UpdatePickedDates()'", "readonly='readonly'", "", "")));

            
            #line default
            #line hidden
            
            #line 191 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                                                                                                                                                                   ;
                                }
                                else
                                {
                                    
            
            #line default
            #line hidden
            
            #line 194 "..\..\Views\Expenses\Expenses_New.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputTextBox("DateText", Convert.ToDateTime(Model.Date).ToString("dd-MM-yyyy"), "inputTextPass width100per", "onclick='LandaLia.SetDateTextbox(\"#Date\");'", "readonly='readonly'", "", "")));

            
            #line default
            #line hidden
            
            #line 194 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                                                                                                                                                                                                                                             ;
                                }
                            
WriteLiteral("                        </div>\r\n                    </div>\r\n\r\n" +
"                    <div");

WriteLiteral(" class=\"margintop10\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"ExpenseDefinitionId\"");

WriteLiteral(" class=\"requiredField\"");

WriteLiteral(">");

            
            #line 198 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                          Write(Html_Helpers.GetTranslation("Expenses_New_Label_Type"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                        <div");

WriteLiteral(" id=\"ExpenseTypeContainer\"");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 200 "..\..\Views\Expenses\Expenses_New.cshtml"
                       Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_ExpenseType(Model.Get_ExpenseType(""), Model.ExpenseDefinitionId.ToString(), "Type", "dropdownlistclass required width100per", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n");

WriteLiteral("                    <div");

WriteLiteral(" class=\"margintop10\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"Notes\"");

WriteLiteral(" class=\"requiredField\"");

WriteLiteral(">");

            
            #line 205 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                            Write(Html_Helpers.GetTranslation("Expenses_New_Label_Notes"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                        <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 207 "..\..\Views\Expenses\Expenses_New.cshtml"
                       Write(Html.Raw(Html_Helpers.MakeTextArea("Notes", Model.Notes, "textareaclass required width100per", "4", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n");

WriteLiteral("                    <div");

WriteLiteral(" class=\"margintop10\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"width: 45%; float: left;\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"Value\"");

WriteLiteral(" class=\"requiredField\"");

WriteLiteral(">");

            
            #line 211 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                Write(Html_Helpers.GetTranslation("Expenses_New_Label_Value"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                            <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 213 "..\..\Views\Expenses\Expenses_New.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeInputTextBoxNumeric("Value", Model.Value, "inputTextPass required width100per", "", "", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n  " +
"                      <div");

WriteLiteral(" style=\"width: 50%; float: right;\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"VATamount\"");

WriteLiteral(">");

            
            #line 216 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                      Write(Html_Helpers.GetTranslation("Expenses_New_Label_VATamount"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                            <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 218 "..\..\Views\Expenses\Expenses_New.cshtml"
                           Write(Html.Raw(Html_Helpers.MakeInputTextBoxNumeric("VATamount", Model.VATamount, "inputTextPass width100per", "", "", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n                        </div>\r" +
"\n                        <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <br />\r\n                    ");

WriteLiteral("\r\n\r\n                </div>\r\n            </form>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"footer\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"footercontent\"");

WriteLiteral(">\r\n");

            
            #line 229 "..\..\Views\Expenses\Expenses_New.cshtml"
                
            
            #line default
            #line hidden
            
            #line 229 "..\..\Views\Expenses\Expenses_New.cshtml"
                 if (!Model.IsNewRequest && Model.IsEditable)
                {
                    
            
            #line default
            #line hidden
            
            #line 231 "..\..\Views\Expenses\Expenses_New.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton("newrule", "", Html_Helpers.GetTranslation("Expenses_NewRule"), "btnfooter btnfooterleft", "onclick='Declaratie_module_NewOrEdit(\"\");'", "")));

            
            #line default
            #line hidden
            
            #line 231 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                                                                                                                              
                    
            
            #line default
            #line hidden
            
            #line 232 "..\..\Views\Expenses\Expenses_New.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton("delrule", "", Html_Helpers.GetTranslation("Expenses_DeleteRule"), "btnfooter btnfooterright", "onclick='Declaratie_module_DeleteRule(\"" + Model.ExpenseRuleId + "\");'", "")));

            
            #line default
            #line hidden
            
            #line 232 "..\..\Views\Expenses\Expenses_New.cshtml"
                                                                                                                                                                   ;
                }
                else
                {
                    
            
            #line default
            #line hidden

WriteLiteral("                    <center>\r\n");

WriteLiteral("                        ");

            
            #line 236 "..\..\Views\Expenses\Expenses_New.cshtml"
                   Write(Html.Raw(Html_Helpers.MakeInputButton("SaveExpenseNewOrEdit_" + Model.IsNewRequest.ToString(), "SaveExpenseNewOrEdit_" + Model.IsNewRequest.ToString(), Html_Helpers.GetTranslation("General_Save"), "btnfooter btnfootercenter", "onclick='SendFormValues(this);'", "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </center>\r\n");

            
            #line 240 "..\..\Views\Expenses\Expenses_New.cshtml"
                        
                }
                

WriteLiteral("            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
