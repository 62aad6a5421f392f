#pragma warning disable 1591
using LandaLia.Common.Functions;
using LandaLia.Common.Models.Absence;
using PortableRazor;

namespace LandaLia.Common.Views.Absence
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Absence_ListView : PortableRazor.ViewBase
    {
#line hidden

        public LandaLia.Common.Models.Absence.Absence_ListView_Models Model { get; set; }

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
            WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n                $(\'.pagecontent\').addClass(\'paddingbottom60\');\r\n            });\r\n\r\n        }\r\n\r\n        function ListViewData(name) {\r\n            return document.getElementById(\'ListViewId\').getAttribute(\'data-\' + name);\r\n        }\r\n\r\n        function BaseQuery() {\r\n            return \"employeeid=\" + ListViewData(\'employeeid\') + \"&year=\" + ListViewData(\'year\') + \"&employeename=\" + encodeURIComponent(ListViewData(\'employeename\'));\r\n        }\r\n\r\n        function OpenRequest(elm) {\r\n            var qs = BaseQuery() + \"&originid=\" + elm.getAttribute(\'data-recordid\');\r\n            LandaLia.NavigateUri(\"hybrid:Absence_ListView?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Absence_Calendar() {\r\n            var qs = BaseQuery();\r\n            LandaLia.NavigateUri(\"hybrid:Absence_Calendar?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Absence_requests() {\r\n            var qs = \"employeeid=\" + ListViewData(\'employeeid\') + \"&year=\" + ListViewData(\'year\');\r\n            LandaLia.NavigateUri(\"hybrid:Absence_requests?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "Absence_requests", Translation_Functions.GetTranslation("Dashboard_Absence_requests"), "btn btnHeaderLeft", "onclick='Absence_requests();'", "")));
            WriteLiteral("\r\n                <div><h4>");
            Write(Translation_Functions.GetTranslation("Absence_Requests_History_Title"));
            WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");
            WriteLiteral(" class=\"pagecontent\"");
            WriteLiteral(">\r\n                <div");
            WriteLiteral(" data-role=\"content\"");
            WriteLiteral(" id=\"ListViewId\"");
            WriteLiteral(" data-employeeid=\"");
            Write(Model.EmployeeId);
            WriteLiteral("\"");
            WriteLiteral(" data-year=\"");
            Write(Model.Year);
            WriteLiteral("\"");
            WriteLiteral(" data-employeename=\"");
            Write(Model.EmployeeName);
            WriteLiteral("\"");
            WriteLiteral(">\r\n                    <center><h3>");
            Write(Model.EmployeeName);
            WriteLiteral(" - ");
            Write(Model.Year);
            WriteLiteral("</h3></center>\r\n                    <hr />\r\n");
            if (!string.IsNullOrEmpty(Model.ErrorMessage))
            {
                WriteLiteral("                    <div");
                WriteLiteral(" style=\"margin-top:10px;\"");
                WriteLiteral(">\r\n                        <center>\r\n");
                WriteLiteral("                            ");
                Write(Model.ErrorMessage);
                WriteLiteral("\r\n                        </center>\r\n                    </div>\r\n");
            }
            else if (Model.AbsenceListViewDisplay != null && Model.AbsenceListViewDisplay.Count > 0)
            {
                foreach (LandaLia.Common.Models.Absence.AbsenceListView_Item item in Model.AbsenceListViewDisplay)
                {
                    // A request ("1") shows its status; a registered absence ("0") has none to show.
                    bool isRequest = item.IsRequest != "0";

                    WriteLiteral("                    <div");
                    WriteLiteral(" class=\"smallerfont\"");
                    WriteLiteral(" data-recordid=\"");
                    Write(item.Recordid);
                    WriteLiteral("\"");
                    WriteLiteral(" data-isrequest=\"");
                    Write(item.IsRequest);
                    WriteLiteral("\"");
                    WriteLiteral(" onclick=\"OpenRequest(this)\"");
                    WriteLiteral(">\r\n                        <div");
                    WriteLiteral(" style=\"float: left; text-align: left; padding-left: 10px; padding-top: 3px;\"");
                    WriteLiteral(">\r\n                            <span");
                    WriteLiteral(" class=\"boldfont\"");
                    WriteLiteral(">");
                    Write(item.Name);
                    WriteLiteral("</span><br />\r\n                            <span>");
                    Write(item.StartDate);
                    if (!string.IsNullOrEmpty(item.EndDate) && item.EndDate != item.StartDate)
                    {
                        WriteLiteral(" - ");
                        Write(item.EndDate);
                    }
                    WriteLiteral("</span><br />\r\n                            <span>");
                    Write(item.Howlong);
                    WriteLiteral(" ");
                    Write(item.AbsenceUnits);
                    WriteLiteral("</span>\r\n");
                    if (isRequest && !string.IsNullOrEmpty(item.Status_Name))
                    {
                        WriteLiteral("                            <br /><span>");
                        Write(item.Status_Name);
                        WriteLiteral("</span>\r\n");
                    }
                    WriteLiteral("                        </div>\r\n                        <div");
                    WriteLiteral(" style=\"float: right; padding-top: 10px; padding-right: 10px;\"");
                    WriteLiteral(">\r\n                            <img");
                    WriteAttribute("src", " src=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", item.ImageURL, false) });
                    WriteLiteral(" width=\"24\"");
                    WriteLiteral(" height=\"24\"");
                    WriteLiteral(" />\r\n                        </div>\r\n                        <div");
                    WriteLiteral(" style=\"clear: both;\"");
                    WriteLiteral("></div>\r\n                    </div>\r\n                    <hr />\r\n");
                }
            }
            else
            {
                WriteLiteral("                    <div");
                WriteLiteral(" style=\"margin-top:10px;\"");
                WriteLiteral(">\r\n                        <center>\r\n");
                WriteLiteral("                            ");
                Write(Translation_Functions.GetTranslation("General_No_Data"));
                WriteLiteral("\r\n                        </center>\r\n                    </div>\r\n");
            }
            WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n        <div");
            WriteLiteral(" style=\"clear:both;\"");
            WriteLiteral("></div>\r\n        <div");
            WriteLiteral(" class=\"footer\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"footercontent\"");
            WriteLiteral(">\r\n                <input");
            WriteLiteral(" type=\"button\"");
            WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", Translation_Functions.GetTranslation("Absence_History_ListView_Title"), false) });
            WriteLiteral(" disabled=\"disabled\"");
            WriteLiteral(" class=\"btnfooter btnfooterleft disabled\"");
            WriteLiteral(" />\r\n                <input");
            WriteLiteral(" type=\"button\"");
            WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", Translation_Functions.GetTranslation("Absence_History_Calendar_Title"), false) });
            WriteLiteral(" onclick=\"Absence_Calendar();\"");
            WriteLiteral(" class=\"btnfooter btnfooterright\"");
            WriteLiteral(" />\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
#pragma warning restore 1591
