#pragma warning disable 1591
using LandaLia.Common.Functions;
using LandaLia.Common.Helpers;
using LandaLia.Common.Models.EmployeeDirectory;
using PortableRazor;
using System;

namespace LandaLia.Common.Views.EmployeeDirectory
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class EmployeeDirectory : PortableRazor.ViewBase
    {
#line hidden

        public LandaLia.Common.Models.EmployeeDirectory.EmployeeDirectory_Models Model { get; set; }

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
            WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        function OpenEmployee(elm) {\r\n            var qs = \"employeeid=\" + elm.getAttribute(\'data-employeeid\');\r\n            LandaLia.NavigateUri(\"hybrid:Employee_directory?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            Write(Html.Raw(Html_Helpers.MakeInputButton("", "Dashboard", Translation_Functions.GetTranslation("Dashboard_Title"), "btn btnHeaderLeft", "onclick='Dashboard();'", "")));
            WriteLiteral("\r\n                <div><h4>");
            Write(Translation_Functions.GetTranslation("Dashboard_Employee_directory"));
            WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");
            WriteLiteral(" class=\"pagecontent\"");
            WriteLiteral(">\r\n                <div");
            WriteLiteral(" data-role=\"content\"");
            WriteLiteral(" id=\"EmployeeDirectoryId\"");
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
            else if (Model.GroupedListItems != null && Model.GroupedListItems.Count > 0)
            {
                foreach (LandaLia.Common.Models.EmployeeDirectory.EmployeeDirectoryGroup_Item group in Model.GroupedListItems)
                {
                    WriteLiteral("                    <div");
                    WriteLiteral(" class=\"boldfont\"");
                    WriteLiteral(" style=\"padding-left: 10px; padding-top: 6px;\"");
                    WriteAttribute("id", " id=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", "Group_", true), System.Tuple.Create<string, object, bool>("", group.GroupName, false) });
                    WriteLiteral(">");
                    Write(group.GroupName);
                    WriteLiteral("</div>\r\n                    <hr />\r\n");
                    if (group.GroupItems != null)
                    {
                        foreach (LandaLia.Common.Models.EmployeeDirectory.EmployeeDirectory_Item item in group.GroupItems)
                        {
                            WriteLiteral("                    <div");
                            WriteLiteral(" data-employeeid=\"");
                            Write(item.EmployeeId);
                            WriteLiteral("\"");
                            WriteLiteral(" onclick=\"OpenEmployee(this)\"");
                            WriteLiteral(">\r\n                        <div");
                            WriteLiteral(" style=\"float: left; text-align: left; padding-left: 10px; padding-top: 3px;\"");
                            WriteLiteral(">\r\n                            <span>");
                            Write(item.Name);
                            WriteLiteral("</span>\r\n                        </div>\r\n                        <div");
                            WriteLiteral(" style=\"float: right; padding-top: 0px; padding-right: 10px;\"");
                            WriteLiteral(">\r\n                            <img");
                            WriteAttribute("src", " src=\"", "\"", new System.Tuple<string, object, bool>[] { System.Tuple.Create<string, object, bool>("", item.ImageURL, false) });
                            WriteLiteral(" width=\"24\"");
                            WriteLiteral(" height=\"24\"");
                            WriteLiteral(" />\r\n                        </div>\r\n                        <div");
                            WriteLiteral(" style=\"clear: both;\"");
                            WriteLiteral("></div>\r\n                    </div>\r\n                    <hr />\r\n");
                        }
                    }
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
            WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
#pragma warning restore 1591
