using System;

namespace LandaLia.Common.Views.Expenses
{
    using System;
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.4.0.309")]
    public class Expenses : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.Expenses.Expenses_Models Model { get; set; }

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

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a" +
" URL with a custom scheme that is registered in C#.\r\n        // All values are se" +
"nt to C# as part of the querystring\r\n        function RefreshDeclaratieTable()" +
" {\r\n            var employeeid = document.getElementById(\'Employees\').value;\r\n\r" +
"\n            var qs = \"employeeid=\" + employeeid;\r\n            LandaLia." +
"NavigateUri(\"hybrid:Declaratie_module?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n" +
"        function Declaratie_module_NewOrEdit(isNew) {\r\n            var expenser" +
"uleid = \"\";\r\n            if (isNew !== \"\")\r\n                expenseruleid = isNe" +
"w;\r\n\r\n            var employeeid = $(\'#Employees\').val();\r\n            if ($(\"#E" +
"mployees\").attr(\'type\') === \"text\") {\r\n                employeeid = $(\'#Expen" +
"seId\').data(\'employeeid\')\r\n            }\r\n            var expenseid = $(\'#Expen" +
"seId\').data(\'expenseid\');\r\n            var originid = $(\'#ExpenseId\').data(\'orig" +
"inid\');\r\n            var iseditable = $(\'#ExpenseId\').data(\'iseditable\');\r\n\r\n       " +
"     if (expenseid == undefined)\r\n                expenseid = \"0\";\r\n           " +
" if (originid == undefined)\r\n                originid = \"\";\r\n            if (ise" +
"ditable == undefined)\r\n                iseditable = \"\";\r\n\r\n            var qs " +
"= \"employeeid=\" + employeeid + \"&expenseid=\" + expenseid + \"&expenseruleid=\" +" +
" expenseruleid + \"&originid=\" + originid + \"&iseditable=\" + iseditable;\r\n        " +
"    LandaLia.NavigateUri(\"hybrid:Declaratie_module_NewOrEdit?\" + encodeURI" +
"Component(qs));\r\n        }\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n  " +
"          $(document).ready(function () {\r\n                var btnid = \'input[i" +
"d*=\"SaveExpensebtnId\"]\';\r\n                CheckSetSaveButtonStatus(btnid);\r\n\r" +
"\n                $(\".required\").each(function () {\r\n                    var e" +
"lement = $(this);\r\n                    element.bind(\'change keyup\', function () {" +
"\r\n                        CheckSetSaveButtonStatus(btnid);\r\n                  " +
"  });\r\n                });\r\n\r\n                var isEditable = $(\'#ExpenseId\').d" +
"ata(\'iseditable\');\r\n                if (isEditable == \"False\") {\r\n                  " +
"  $(\'#OwnReference, #Notes, #ExpenseAddNewRuleBtnId, #Status, #SaveExpensebtnId" +
"\').prop(\'disabled\', true).addClass(\'disabled\');\r\n                }\r\n\r\n              " +
"  var canChangeStatus = $(\'#ExpenseId\').data(\'canchangestatus\');\r\n               " +
" if (canChangeStatus == \"True\") {\r\n                    $(\'#Status, #SaveExpenseb" +
"tnId\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n                }\r\n\r\n    " +
"            if (isEditable == \"False\" && canChangeStatus == \"False\") {\r\n         " +
"           $(\'.requiredField\').removeClass(\'requiredField\');\r\n                }\r" +
"\n\r\n                //Check if footer exist\r\n                //Get windows size\r" +
"\n                //Get page size\r\n                //substratc windown - page - " +
"footer\r\n                //add padding to page\r\n                $(\'.pagecontent" +
"\').addClass(\'paddingbottom60\');\r\n            });\r\n\r\n            $(window).resiz" +
"e(function () {\r\n                // This will execute whenever the window is re" +
"sized\r\n                $(window).height(); // New height\r\n                $(win" +
"dow).width(); // New width\r\n            });\r\n        }\r\n\r\n        function CheckS" +
"etSaveButtonStatus(btnid) {\r\n            var isValid = true;\r\n            $(\".r" +
"equired\").each(function () {\r\n                var element = $(this);\r\n          " +
"      if (element.val() == \"\") {\r\n                    isValid = false;\r\n       " +
"         }\r\n            });\r\n\r\n            if (isValid)\r\n                $(bt" +
"nid).prop(\'disabled\', false).removeClass(\'disabled\');\r\n            else\r\n       " +
"         $(btnid).prop(\'disabled\', true).addClass(\'disabled\');\r\n        }\r\n\r\n       " +
" function Declaratie_module() {\r\n            var Status = $(\'#Status\').val();\r\n" +
"            if (Status != 24) {\r\n                var employeeid = document.getEl" +
"ementById(\'Employees\').value;\r\n                if ($(\"#Employees\").attr(\'type\') =" +
"== \"text\") {\r\n                    employeeid = $(\'#ExpenseId\').data(\'employeeid" +
"\')\r\n                }\r\n                var expenseid = $(\'#ExpenseId\').data(\'ex" +
"penseid\');\r\n\r\n                var qs = \"employeeid=\" + employeeid + \"&originid=\"" +
" + expenseid;\r\n                LandaLia.NavigateUri(\"hybrid:Declaratie_mod" +
"ule?\" + encodeURIComponent(qs));\r\n            }\r\n        }\r\n\r\n        function De" +
"claratie_module_Save() {\r\n            var employeeid = document.getElementById(" +
"\'Employees\').value;\r\n            if ($(\"#Employees\").attr(\'type\') === \"text\") {\r\n " +
"               employeeid = $(\'#ExpenseId\').data(\'employeeid\')\r\n            }\r" +
"\n            //var employeeid = document.getElementById(\'Employees\').value;\r\n   " +
"         var Status = $(\'#Status\').val();\r\n            var OwnReference = $(\'#" +
"OwnReference\').val();\r\n            var Notes = $(\'#Notes\').val();\r\n            va" +
"r originid = $(\'#ExpenseId\').data(\'originid\');\r\n            var expenseid = $(\'#" +
"ExpenseId\').data(\'expenseid\');\r\n\r\n            var qs = \"employeeid=\" + employee" +
"id + \"&status=\" + Status + \"&ownreference=\" + encodeURIComponent(OwnReference) + \"&notes=\" + encodeURIComponent(Notes) " +
"+ \"&originid=\" + originid + \"&expenseid=\" + expenseid;\r\n            LandaLia" +
".NavigateUri(\"hybrid:Declaratie_module_Save?\" + encodeURIComponent(qs));\r\n  " +
"      }\r\n\r\n        function SetStatusFromButton(picklistvalueseq) {\r\n           " +
" $(\'#Status\').val(picklistvalueseq);\r\n            Declaratie_module_Save(SaveExp" +
"ensebtnId);\r\n        }\r\n\r\n        function Declaratie_module_Ticket() {\r\n      " +
"      var employeeid = document.getElementById(\'Employees\').value;\r\n            " +
"if ($(\"#Employees\").attr(\'type\') === \"text\") {\r\n                employeeid = $(\'" +
"#ExpenseId\').data(\'employeeid\')\r\n            }\r\n            //var employeeid = d" +
"ocument.getElementById(\'Employees\').value;\r\n            //var employeeid = $(" +
"\'#ExpenseId\').data(\'employeeid\');\r\n            var expenseid = $(\'#ExpenseId\').d" +
"ata(\'expenseid\');\r\n            var originid = $(\'#ExpenseId\').data(\'originid\');" +
"\r\n            var iseditable = $(\'#ExpenseId\').data(\'iseditable\');\r\n\r\n         " +
"   var qs = \"employeeid=\" + employeeid + \"&expenseid=\" + expenseid + \"&originid" +
"=\" + originid + \"&iseditable=\" + iseditable;\r\n            LandaLia.Naviga" +
"teUri(\"hybrid:Declaratie_module_Ticket?\" + encodeURIComponent(qs));\r\n        }" +
"\r\n\r\n        function Declaratie_module_History() {\r\n            var employeei" +
"d = document.getElementById(\'Employees\').value;\r\n            if ($(\"#Employees" +
"\").attr(\'type\') === \"text\") {\r\n                employeeid = $(\'#ExpenseId\').da" +
"ta(\'employeeid\')\r\n            }\r\n\r\n            var qs = \"employeeid=\" + employe" +
"eid;\r\n            LandaLia.NavigateUri(\"hybrid:Declaratie_module_History" +
"?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function GoBack() {\r\n     " +
"       LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n        }\r\n\r\n        funct" +
"ion Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashboard\");\r" +
"\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

            
            #line 203 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                

            
            #line default
            #line hidden
            
            #line 203 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                 if (string.IsNullOrEmpty(Model.OriginId))
                {
                    

            
            #line default
            #line hidden
            
            #line 205 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
               Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Title"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Title"), "btn btnHeaderLeft", "onclick='Dashboard();'")));

            
            #line default
            #line hidden
            
            #line 205 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                                                                                                                                                                                      
                }
                else
                {
                    

            
            #line default
            #line hidden
            
            #line 208 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
               Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("backbtn", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Back_Button"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Back_Button"), "btn btnHeaderLeft", "onclick='GoBack();'")));

            
            #line default
            #line hidden
            
            #line 208 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                                                                                                                                                                           
                }

            
            #line default
            #line hidden
WriteLiteral("                <div><h4>");

            
            #line 210 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                    Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Declaratie_module"));

            
            #line default
            #line hidden
WriteLiteral("</h4></div>\r\n            </div>\r\n\r\n\r\n            <div");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n");

            
            #line 214 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                

            
            #line default
            #line hidden
            
            #line 214 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                 if (!string.IsNullOrEmpty(Model.ErrorMessage))
                {

            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                        <center>\r\n");

WriteLiteral("                            ");

            
            #line 218 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                       Write(Model.ErrorMessage);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </center>\r\n                    </div>\r\n");

            
            #line 221 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                }
                else
                {

            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(" style=\"font-size:smaller;\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" class=\"labelaligninput\"");

WriteLiteral(">");

            
            #line 225 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                       Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_Label_Employee"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                            <span");

WriteLiteral(" class=\"labelnextinput\"");

WriteLiteral(">\r\n");

            
            #line 227 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                

            
            #line default
            #line hidden
            
            #line 227 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                 if (string.IsNullOrEmpty(Model.OriginId))
                                {
                                    

            
            #line default
            #line hidden
            
            #line 229 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                               Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeDropDownBoxList_Employees(Model.Get_MyEmployees(), Model.EmployeeId.ToString(), "Employees", "dropdownlistclass paddingtopbot5 width100per", "onchange='RefreshDeclaratieTable();'")));

            
            #line default
            #line hidden
            
            #line 229 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                                                                                                                                        
                                }
                                else
                                {
                                    

            
            #line default
            #line hidden
            
            #line 232 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                               Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputTextBox_Employee(Model.Get_MyEmployees(), "Employees", Model.EmployeeId.ToString(), "employeeid", "inputTextPass width100per disabled", "", "readonly='readonly'")));

            
            #line default
            #line hidden
            
            #line 232 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                                                                                                                                                            
                                }

            
            #line default
            #line hidden
WriteLiteral("                            </span>\r\n                        </div>\r\n                        <hr />\r\n                        <div");

WriteLiteral(" style=\"color: black; padding: 20px; border: 1px solid gray; background-color: #F" +
"0F8FF; min-height: 200px; border-radius: 5px;\"");

WriteLiteral(">\r\n");

            
            #line 237 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                            

            
            #line default
            #line hidden
            
            #line 237 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                             if (Model.ExpenseEmployeeItem != null && Model.ExpenseEmployeeItem.Count > 0)
                            {
                                foreach (var item in Model.ExpenseEmployeeItem)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                    <div");

WriteLiteral(" id=\"ExpenseId\"");

WriteLiteral(" data-expenseid=\"");

            
            #line 242 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                     Write(item.ExpenseId);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-originid=\"");

            
            #line 242 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                             Write(Model.OriginId);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-iseditable=\"");

            
            #line 242 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                                                               Write(Model.IsEditable);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-employeeid=\"");

            
            #line 242 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                                                                                             Write(Model.EmployeeId);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-canchangestatus=\"");

            
            #line 242 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                                                                                                                                    Write(Model.CanChangeStatus);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n                                        <div>\r\n                                " +
"            <label");

WriteLiteral(" for=\"OwnReference\"");

WriteLiteral(" class=\"labelaligninput\"");

WriteLiteral(">");

            
            #line 244 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                          Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_OwnReference_Label"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                            <div");

WriteLiteral(" class=\"margintop5 labelnextinput\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 246 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                           Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputTextBox("OwnReference", item.OwnReference, "inputTextPass width100per")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </div>\r\n                       " +
"                 </div>\r\n                                    </div>\r\n");

WriteLiteral("                                    <hr />\r\n");

WriteLiteral("                                    <div>\r\n                                " +
"        <div>\r\n                                            <label");

WriteLiteral(" for=\"Notes\"");

WriteLiteral(">");

            
            #line 257 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                            Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_Notes_Label"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                            <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 259 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                           Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeTextArea("Notes", item.Notes, "textareaclass width100per", "4")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </div>\r\n                       " +
"                 </div>\r\n                                    </div>\r\n");

WriteLiteral("                                    <hr />\r\n");

WriteLiteral("                                    <div>\r\n                                " +
"        <div");

WriteLiteral(" style=\"display: inline;\"");

WriteLiteral(">\r\n                                            <label>");

            
            #line 268 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                              Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_TotalAmount_Label"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                            <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(" style=\"float: right;\"");

WriteLiteral(">€ ");

            
            #line 269 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                       Write(item.TotalAmountAsString.ToString());

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </div>\r\n                    " +
"                </div>\r\n");

WriteLiteral("                                    <hr />\r\n");

WriteLiteral("                                    <div>\r\n                                " +
"        <div>\r\n                                            <label>");

            
            #line 275 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                              Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_AmountofDeclaration_Label"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                            <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(" style=\"float: right;\"");

WriteLiteral(">");

            
            #line 276 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                       Write(item.AmountofDeclaration.ToString());

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </div>\r\n                    " +
"                    <div");

WriteLiteral(" style=\"background-color: white; min-height: 50px; margin-top: 5px; padding-" +
"top: 8px;\"");

WriteLiteral(">\r\n");

            
            #line 279 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                            

            
            #line default
            #line hidden
            
            #line 279 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                             if (Model.ExpenseLinesList != null && Model.ExpenseLinesList.Count > 0)
                                            {
                                                foreach (var expenseLine in Model.ExpenseLinesList)
                                                {

            
            #line default
            #line hidden
WriteLiteral("                                                    <div");

WriteLiteral(" class=\"smallerfont\"");

WriteAttribute("onclick", " onclick=\"", "\"", new Tuple<string, object, bool>[] {
Tuple.Create<string, object, bool>("", "Declaratie_module_NewOrEdit(\'", true),
Tuple.Create<string, object, bool>("", expenseLine.ExpenseRulesId, false),
Tuple.Create<string, object, bool>("", "\')", true) });

WriteLiteral(">\r\n                                                        <div");

WriteLiteral(" style=\"float: left; text-align: left; padding-left: 10px; padding-top: 3px;\"");

WriteLiteral(">\r\n                                                            <span>");

            
            #line 286 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                             Write(expenseLine.Date);

            
            #line default
            #line hidden
WriteLiteral(" : ");

            
            #line 286 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                            Write(expenseLine.Type);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                                        </div>\r\n     " +
"                                                   <div");

WriteLiteral(" style=\"float: right; padding-right: 10px;\"");

WriteLiteral(">\r\n                                                            <img");

WriteAttribute("src", " src=\"", "\"", new Tuple<string, object, bool>[] {
Tuple.Create<string, object, bool>("", expenseLine.ImageURL, false) });

WriteLiteral(" width=\"20\"");

WriteLiteral(" height=\"20\"");

WriteLiteral(" />\r\n                                                        </div>\r\n         " +
"                                               <div");

WriteLiteral(" style=\"float: right; text-align: right; padding-right: 10px; padding-top: 3" +
"px;\"");

WriteLiteral(">\r\n                                                            <span>€ ");

            
            #line 291 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                Write(expenseLine.RealValue);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                                        </div>\r\n       " +
"                                                 <div");

WriteLiteral(" style=\"clear: both;\"");

WriteLiteral("></div>\r\n                                                    </div>\r\n");

WriteLiteral("                                                    <hr />\r\n");

            
            #line 295 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                }
                                            }

            
            #line default
            #line hidden
WriteLiteral("                                        </div>\r\n\r\n                             " +
"       </div>\r\n");

WriteLiteral("                                    <hr />\r\n");

WriteLiteral("                                    <div>\r\n                                " +
"        <div>\r\n                                            ");

            
            #line 305 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("ExpenseAddNewRuleBtnId", "", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_NewRule"), "btnfooter floatleft widthauto", "onclick='Declaratie_module_NewOrEdit(\"\");'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                                            ");

            
            #line 307 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_Ticket"), "btnfooter floatright widthauto", "onclick='Declaratie_module_Ticket();'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n                           " +
"             <div");

WriteLiteral(" style=\"clear: both;\"");

WriteLiteral("></div>\r\n                                        <br />\r\n                     " +
"                   <div>\r\n                                            <div>\r\n       " +
"                                         <label");

WriteLiteral(" class=\"labelaligninput requiredField\"");

WriteLiteral(">");

            
            #line 311 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                            Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_Status_Label"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                                <span");

WriteLiteral(" class=\"labelnextinput\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                    ");

            
            #line 313 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                               Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputTextBox("CurrentStatus", Model.StatusValue, "inputTextPass width100per", "", "readonly='readonly'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                </span>\r\n                     " +
"                       </div>\r\n                                        </div>\r\n  " +
"                                      <br/>\r\n                                   " +
"     <div>\r\n");

WriteLiteral("                                            ");

            
            #line 320 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeButtonList_Get_ExpenseStatus(Model.Get_ExpenseStatus(), item.Status.ToString(), "Status", "dropdownlistclass width100per required", "")));

            
            #line default
            #line hidden
WriteLiteral("                                                \r\n                             " +
"           </div>\r\n\r\n                                    </div>\r\n");

            
            #line 323 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                }
                            }
                            else
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <center>\r\n");

WriteLiteral("                                    ");

            
            #line 327 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                               Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_No_Data_Text")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    <br /><br />\r\n");

WriteLiteral("                                    ");

            
            #line 329 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                               Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_NewRule"), "btn", "onclick='Declaratie_module_NewOrEdit(\"\");'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </center>\r\n");

            
            #line 331 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </div>\r\n                    </div>\r\n");

            
            #line 334 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n\r\n        </div>\r\n\r\n");

            
            #line 338 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
            

            
            #line default
            #line hidden
            
            #line 338 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
             if (string.IsNullOrEmpty(Model.ErrorMessage))
            {

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"footer\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"footercontent\"");

WriteLiteral(">\r\n                    <center>\r\n");

            
            #line 342 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                          

            
            #line default
            #line hidden
            
            #line 342 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                           if (Model.ExpenseEmployeeItem != null && Model.ExpenseEmployeeItem.Count > 0)
                          {
                            

            
            #line default
            #line hidden
            
            #line 344 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("SaveExpensebtnId", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Save"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Save"), "btnfooter btnfootercenter", "onclick='Declaratie_module_Save();'")));

            
            #line default
            #line hidden
            
            #line 344 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                                                                                                                                                                                                                                    
                          }
                        

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 346 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("HistoryButtonId", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_History_Button"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_History_Button"), "btnfooter btnfooterright", "onclick='Declaratie_module_History();'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </center>\r\n                </div>\r\n            </div>\r\n" +
"");

            
            #line 350 "..\..\..\ApployedMobile.Common\Views\Expenses\Expenses.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
#pragma warning restore 1591
