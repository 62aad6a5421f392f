using LandaLia.Common.Helpers;
using LandaLia.Common.Models.Absence;
using PortableRazor;
using System;
using System.IO;

namespace LandaLia.Common.Views.Absence
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Absence : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.Absence.Absence_Models Model { get; set; }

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
            WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n                $(\'.pagecontent\').addClass(\'paddingbottom60\');\r\n            });\r\n\r\n            $(window).resize(function () {\r\n                // This will execute whenever the window is resized\r\n                $(window).height(); // New height\r\n                $(window).width(); // New width\r\n            });\r\n\r\n        }\r\n\r\n        function RefreshAllowanceTable() {\r\n            var employeeid = document.getElementById(\'Employees\').value;\r\n            var year = document.getElementById(\'Year\').value;\r\n            var qs = \"employeeid=\" + employeeid + \"&year=\" + year;\r\n            LandaLia.NavigateUri(\"hybrid:Absence_requests?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function OpenAllowanceDetails(elm) {\r\n            var employee = document.getElementById(\"Employees\");\r\n\r\n            var employeeid = employee.value;\r\n            var year = document.getElementById(\'Year\').value;\r\n            var employeename = employee.options[employee.selectedIndex].text;\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&year=\" + year + \"&openallowancedetailsid=\" + elm.id + \"&employeename=\" + employeename;\r\n            LandaLia.NavigateUri(\"hybrid:Absence_requests_Details?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Absence_requests_NewRequest() {\r\n            var employeeid = document.getElementById(\'Employees\').value;\r\n            var year = document.getElementById(\'Year\').value;\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&year=\" + year;\r\n            LandaLia.NavigateUri(\"hybrid:Absence_requests_NewRequest?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Absence_ListView() {\r\n            var employee = document.getElementById(\"Employees\");\r\n\r\n            var employeeid = document.getElementById(\'Employees\').value;\r\n            var year = document.getElementById(\'Year\').value;\r\n            var employeename = \"\";\r\n            if (employee.selectedIndex > -1) {\r\n                employeename = employee.options[employee.selectedIndex].text;\r\n            }\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&year=\" + year + \"&employeename=\" + employeename;\r\n            LandaLia.NavigateUri(\"hybrid:Absence_ListView?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Absence_History() {\r\n            var employee = document.getElementById(\"Employees\");\r\n\r\n            var employeeid = document.getElementById(\'Employees\').value;\r\n            var year = document.getElementById(\'Year\').value;\r\n            var employeename = \"\";\r\n            if (employee.selectedIndex > -1) {\r\n                employeename = employee.options[employee.selectedIndex].text;\r\n            }\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&year=\" + year + \"&employeename=\" + employeename;\r\n            LandaLia.NavigateUri(\"hybrid:Absence_History?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            Write(Html.Raw(Html_Helpers.MakeInputButton("", Html_Helpers.GetTranslation("Dashboard_Title"), Html_Helpers.GetTranslation("Dashboard_Title"), "btn btnHeaderLeft", "onclick=\'Dashboard();\'", "")));
            WriteLiteral("\r\n                <div><h4>");
            Write(Html_Helpers.GetTranslation("Dashboard_Absence_requests"));
            WriteLiteral("</h4></div>\r\n            </div>\r\n\r\n            <div");
            WriteLiteral(" id=\"form_Absence\"");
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
                WriteLiteral(">\r\n                        <div");
                WriteLiteral(" style=\"color: black;\"");
                WriteLiteral(">\r\n                            <div");
                WriteLiteral(" style=\"width: 70%; float: left;\"");
                WriteLiteral(">\r\n                                <label>");
                Write(Html_Helpers.GetTranslation("Absence_Label_Employee"));
                WriteLiteral("</label>\r\n                                <div");
                WriteLiteral(" class=\"margintop5\"");
                WriteLiteral(">\r\n");
                WriteLiteral("                                    ");
                Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_Employees(Model.Get_MyEmployees(), Model.EmployeeId.ToString(), "Employees", "dropdownlistclass", "onchange=\'RefreshAllowanceTable()\'")));
                WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n                            <div");
                WriteLiteral(" style=\"width: 30%; float: left;\"");
                WriteLiteral(">\r\n                                <label>");
                Write(Html_Helpers.GetTranslation("Absence_Label_Year"));
                WriteLiteral("</label>\r\n                                <div");
                WriteLiteral(" class=\"margintop5\"");
                WriteLiteral(">\r\n");
                WriteLiteral("                                    ");
                Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_Absence_DisplayYears(Model.Get_DisplayYears(), Model.Year.ToString(), "Year", "dropdownlistclass width100per", "onchange=\'RefreshAllowanceTable()\'")));
                WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n                            <div");
                WriteLiteral(" style=\"clear:both;\"");
                WriteLiteral("></div>\r\n                        </div>\r\n                        <hr />\r\n\r\n                        <div");
                WriteLiteral(" style=\"color: black;\"");
                WriteLiteral(">\r\n");
                if (Model.Listing != null && Model.Listing.Count > 0)
                {
                    WriteLiteral("                                <table");
                    WriteLiteral(" style=\"width:100%\"");
                    WriteLiteral(" id=\"Absence_Table\"");
                    WriteLiteral(">\r\n");
                    foreach (LandaLia.Common.Models.Absence.AbsenceAllowances_Item allowance in Model.Listing)
                    {
                        WriteLiteral("                                        <tr");
                        WriteAttribute("id", " id=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", allowance.AbsenceAllowanceId, false), });
                        WriteAttribute("style", " style=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", "color:", true), System.Tuple.Create<string, object, bool>("", allowance.Color, false), });
                        WriteLiteral(" onclick=\"OpenAllowanceDetails(this)\"");
                        WriteLiteral(">\r\n                                            <td>\r\n");
                        WriteLiteral("                                                ");
                        Write(allowance.Name);
                        WriteLiteral("\r\n                                            </td>\r\n                                            <td");
                        WriteLiteral(" style=\"text-align: right;\"");
                        WriteLiteral(">\r\n");
                        WriteLiteral("                                                ");
                        Write(allowance.Saldo);
                        WriteLiteral(" ");
                        Write(allowance.AbsenceUnits);
                        WriteLiteral("\r\n                                            </td>\r\n                                        </tr>\r\n");
                    }
                    WriteLiteral("                                </table>\r\n");
                }
                else
                {
                    WriteLiteral("                                <div");
                    WriteLiteral(" style=\"margin-top:10px;\"");
                    WriteLiteral(">\r\n                                    <center>\r\n");
                    WriteLiteral("                                        ");
                    Write(Html_Helpers.GetTranslation("General_No_Data"));
                    WriteLiteral("\r\n                                    </center>\r\n                                </div>\r\n");
                }

                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
            }

            WriteLiteral("            </div>\r\n        </div>\r\n        <div");
            WriteLiteral(" style=\"clear:both;\"");
            WriteLiteral("></div>\r\n");
            if (string.IsNullOrEmpty(Model.ErrorMessage))
            {
                WriteLiteral("            <div");
                WriteLiteral(" class=\"footer\"");
                WriteLiteral(">\r\n                <div");
                WriteLiteral(" class=\"footercontent\"");
                WriteLiteral(">\r\n\r\n                    <input");
                WriteLiteral(" type=\"button\"");
                WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", Html_Helpers.GetTranslation("Absence_Requests_NewRequest"), false), });
                WriteLiteral(" onclick=\"Absence_requests_NewRequest();\"");
                WriteLiteral(" class=\"btnfooter btnfooterleft\"");
                WriteLiteral(" />\r\n                    <input");
                WriteLiteral(" type=\"button\"");
                WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", Html_Helpers.GetTranslation("General_History_Button"), false), });
                WriteLiteral(" onclick=\"Absence_History();\"");
                WriteLiteral(" class=\"btnfooter btnfooterright\"");
                WriteLiteral(" />\r\n\r\n                </div>\r\n            </div>\r\n");
            }
            WriteLiteral("    </div>\r\n    <div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
