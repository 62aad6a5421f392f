using LandaLia.Common.Helpers;
using LandaLia.Common.Models.Absence;
using PortableRazor;

namespace LandaLia.Common.Views.Absence
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.4.0.309")]
    public class Absence_Details : PortableRazor.ViewBase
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
            WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        function Absence_requests() {\r\n            var qs = \"employeeid=\" + $(\'#AbsenceAllowancesDetailsId\').data(\'employeeid\') + \"&year=\" + $(\'#AbsenceAllowancesDetailsId\').data(\'year\');\r\n            LandaLia.NavigateUri(\"hybrid:Absence_requests?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            Write(Html.Raw(Html_Helpers.MakeInputButton("", Html_Helpers.GetTranslation("Dashboard_Absence_requests"), Html_Helpers.GetTranslation("Dashboard_Absence_requests"), "btn btnHeaderLeft", "onclick=\'Absence_requests();\'", "")));
            WriteLiteral("\r\n                <div><h4>");
            Write(Html_Helpers.GetTranslation("Absence_Requests_Details_Title"));
            WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");
            WriteLiteral(" id=\"form_Absence\"");
            WriteLiteral(" class=\"pagecontent\"");
            WriteLiteral(">\r\n                <div");
            WriteLiteral(" data-role=\"content\"");
            WriteLiteral(" id=\"AbsenceAllowancesDetailsId\"");
            WriteLiteral(" data-employeeid=\"");
            Write(Model.EmployeeId);
            WriteLiteral("\"");
            WriteLiteral(" data-year=\"");
            Write(Model.Year);
            WriteLiteral("\"");
            WriteLiteral(">\r\n                    <center>\r\n");
            if (Model.AbsenceAllowancesDetailsList != null)
            {
                WriteLiteral("                            <div");
                WriteLiteral(" style=\"background-color: #F0F8FF; border: 1px solid darkgray; margin: 0px 10px;\"");
                WriteLiteral(">\r\n\r\n                                <h2>");
                Write(Model.EmployeeName);
                WriteLiteral(" - ");
                Write(Model.Year);
                WriteLiteral("</h2>\r\n                                <table>\r\n");

                foreach (var item in Model.AbsenceAllowancesDetailsList)
                {
                    WriteLiteral("                                        <tr");
                    WriteLiteral(" class=\"paddingtopbottom5\"");
                    WriteLiteral(">\r\n                                            <td>");
                    Write(Html_Helpers.GetTranslation("AbsenceDetails_Name"));
                    WriteLiteral("</td>\r\n                                            <td>: ");
                    Write(item.Name);
                    WriteLiteral("</td>\r\n                                        </tr>\r\n");
                    WriteLiteral("                                        <tr");
                    WriteLiteral(" class=\"paddingtopbottom5\"");
                    WriteLiteral(">\r\n                                            <td>");
                    Write(Html_Helpers.GetTranslation("AbsenceDetails_TotalAmount"));
                    WriteLiteral("</td>\r\n                                            <td>: ");
                    Write(item.TotalAmount);
                    WriteLiteral("</td>\r\n                                        </tr>\r\n");
                    WriteLiteral("                                        <tr");
                    WriteLiteral(" class=\"paddingtopbottom5\"");
                    WriteLiteral(">\r\n                                            <td>");
                    Write(Html_Helpers.GetTranslation("AbsenceDetails_Used"));
                    WriteLiteral("</td>\r\n                                            <td>: ");
                    Write(item.Used);
                    WriteLiteral("</td>\r\n                                        </tr>\r\n");
                    WriteLiteral("                                        <tr");
                    WriteLiteral(" class=\"paddingtopbottom5\"");
                    WriteLiteral(">\r\n                                            <td>");
                    Write(Html_Helpers.GetTranslation("AbsenceDetails_Mutation"));
                    WriteLiteral("</td>\r\n                                            <td>: ");
                    Write(item.Mutation);
                    WriteLiteral("</td>\r\n                                        </tr>\r\n");
                    WriteLiteral("                                        <tr");
                    WriteLiteral(" class=\"paddingtopbottom5\"");
                    WriteLiteral(">\r\n                                            <td>");
                    Write(Html_Helpers.GetTranslation("AbsenceDetails_TakenFromLastYear"));
                    WriteLiteral("</td>\r\n                                            <td>: ");
                    Write(item.TakenFromLastYear);
                    WriteLiteral("</td>\r\n                                        </tr>\r\n");
                    WriteLiteral("                                        <tr");
                    WriteLiteral(" class=\"paddingtopbottom5\"");
                    WriteLiteral(">\r\n                                            <td>");
                    Write(Html_Helpers.GetTranslation("AbsenceDetails_Lost"));
                    WriteLiteral("</td>\r\n                                            <td>: ");
                    Write(item.Lost);
                    WriteLiteral("</td>\r\n                                        </tr>\r\n");
                    WriteLiteral("                                        <tr");
                    WriteLiteral(" class=\"paddingtopbottom5\"");
                    WriteLiteral(">\r\n                                            <td>");
                    Write(Html_Helpers.GetTranslation("AbsenceDetails_Saldo"));
                    WriteLiteral("</td>\r\n                                            <td>: ");
                    Write(item.Saldo);
                    WriteLiteral("</td>\r\n                                        </tr>\r\n");
                }

                WriteLiteral("                                </table>\r\n\r\n                                <br />\r\n                            </div>\r\n");
            }
            else
            {
                WriteLiteral("                            <div");
                WriteLiteral(" style=\"margin-top:10px;\"");
                WriteLiteral(">\r\n                                <center>\r\n");
                if (!string.IsNullOrEmpty(Model.ErrorMessage))
                {
                    Write(Model.ErrorMessage);
                }
                else
                {
                    Write(Html_Helpers.GetTranslation("General_No_Data"));
                }

                WriteLiteral("                                </center>\r\n                            </div>\r\n");
            }

            WriteLiteral("                    </center>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
