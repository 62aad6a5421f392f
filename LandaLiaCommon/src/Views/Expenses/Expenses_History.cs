using System;
using System.Collections.Generic;
using System.Linq;

using PortableRazor;
using System.IO;

namespace LandaLia.Common.Views.Expenses
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Expenses_History : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.Expenses.Expenses_History_Models Model
        {
            get;
            set;
        }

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
            WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n\r\n            });\r\n        }\r\n\r\n        function Expenses_Detail(elm) {\r\n            var recordid = $(elm).data(\"recordid\");\r\n\r\n            var qs = \"employeeid=\" + $(\'#ListViewId\').data(\"employeeid\") + \"&originid=\" + recordid;\r\n            LandaLia.NavigateUri(\"hybrid:Declaratie_module?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Declaratie_module() {\r\n            var employeeid = $(\'#ListViewId\').data(\"employeeid\");\r\n\r\n            var qs = \"employeeid=\" + employeeid;\r\n            LandaLia.NavigateUri(\"hybrid:Declaratie_module?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Declaratie_module"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Declaratie_module"), "btn btnHeaderLeft", "onclick='Declaratie_module();'", "")));
            WriteLiteral("\r\n                <div><h4>");
            Write(Model.EmployeeName);
            WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");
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
                WriteLiteral(" data-role=\"content\"");
                WriteLiteral(" id=\"ListViewId\"");
                WriteLiteral(" data-employeeid=\"");
                Write(Model.EmployeeId);
                WriteLiteral("\"");
                WriteLiteral(">\r\n");
                if (Model.ExpenseEmployeeItem != null && Model.ExpenseEmployeeItem.Count > 0)
                {
                    foreach (LandaLia.Common.Models.Expenses.Expenses_Employee_Item expense in Model.ExpenseEmployeeItem)
                    {
                        List<string> states = new List<string>();
                        states.Add("24");
                        states.Add("25");
                        states.Add("26");
                        states.Add("28");

                        string statusboldfont = "";

                        if (states.Contains(expense.Status.ToString()))
                        {
                            statusboldfont = "boldfont";
                        }
                        WriteLiteral("                                <div");
                        WriteAttribute("class", " class=\"", "\"", new Tuple<string, Object, bool>[] { Tuple.Create<string, Object, bool>("", "smallerfont", true), Tuple.Create<string, Object, bool>(" ", statusboldfont, false) });
                        WriteLiteral(" onclick=\"Expenses_Detail(this)\"");
                        WriteLiteral(" data-recordid=\"");
                        Write(expense.ExpenseId);
                        WriteLiteral("\"");
                        WriteLiteral(">\r\n                                    <div");
                        WriteLiteral(" style=\"float: left; text-align: left; padding-left: 10px;\"");
                        WriteLiteral(">\r\n                                        <span>");
                        Write(!string.IsNullOrEmpty(expense.OwnReference) ? expense.OwnReference : LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expense_History_No_Reference"));
                        WriteLiteral("</span>\r\n                                        <br />\r\n                                        <span>");
                        Write(expense.Status_Name);
                        WriteLiteral("</span>\r\n                                    </div>\r\n                                    <div");
                        WriteLiteral(" style=\"float: right; padding-top: 5px; padding-right: 10px;\"");
                        WriteLiteral(">\r\n                                        <img");
                        WriteAttribute("src", " src=\"", "\"", new Tuple<string, Object, bool>[] { Tuple.Create<string, Object, bool>("", expense.ImageURL, false) });
                        WriteLiteral(" width=\"24\"");
                        WriteLiteral(" height=\"24\"");
                        WriteLiteral(" />\r\n                                    </div>\r\n                                    <div");
                        WriteLiteral(" style=\"float: right; text-align: right; padding-right: 10px; padding-top:10px;\"");
                        WriteLiteral(">\r\n                                        <span>€ ");
                        Write(expense.TotalAmountAsString);
                        WriteLiteral("</span>\r\n                                    </div>\r\n                                    <div");
                        WriteLiteral(" style=\"clear: both;\"");
                        WriteLiteral("></div>\r\n                                </div>\r\n");
                        WriteLiteral("                                <hr />\r\n");
                    }
                }
                else
                {
                    WriteLiteral("                            <div");
                    WriteLiteral(" style=\"margin-top:10px;\"");
                    WriteLiteral(">\r\n                                <center>\r\n");
                    WriteLiteral("                                    ");
                    Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_No_Data"));
                    WriteLiteral("\r\n                                </center>\r\n                            </div>\r\n");
                }
                WriteLiteral("                    </div>\r\n");
            }
            WriteLiteral("            </div>\r\n        </div>\r\n    </div>\r\n    <div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
