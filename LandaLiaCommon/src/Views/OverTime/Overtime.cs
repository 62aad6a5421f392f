namespace LandaLia.Common.Views.OverTime
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class OverTime : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.OverTime.OverTime_Models Model { get; set; }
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

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n\r\n            });\r\n        }\r\n\r\n        function ReloadPage(elm) {\r\n\r\n            var employeeId = $(elm).val();\r\n            var qs = \"employeeid=\" + employeeId;\r\n\r\n            LandaLia.NavigateUri(\"hybrid:Overtime_requests?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function OverTime_Delete(element) {\r\n            var qs = \"tablename=\" + $(element).data(\"tablename\") + \"&recordid=\" + $(element).data(\"recordid\") + \"&name=\" + $(element).data(\"name\");\r\n            LandaLia.NavigateUri(\"hybrid:OverTime_Delete?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function OverTime_NewOrEdit(recordId) {\r\n            var employeeId = $('#Employees').val();\r\n            var qs = \"recordid=\" + recordId + \"&employeeid=\" + employeeId;\r\n\r\n            LandaLia.NavigateUri(\"hybrid:OverTime_NewOrEdit?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function OverTime() {\r\n            LandaLia.NavigateUri(\"hybrid:Overtime_requests?\");\r\n        }\r\n\r\n        function Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");


            
            #line 86 "..\..\Views\OverTime\OverTime.cshtml"
                Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "Dashboard", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Title"), "btn btnHeaderLeft", "onclick='Dashboard();'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                <div><h4>");

            
            #line 87 "..\..\Views\OverTime\OverTime.cshtml"
                    Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Overtime_requests"));

            
            #line default
            #line hidden
WriteLiteral("</h4></div>\r\n            </div>\r\n            <form");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n");

            
            #line 90 "..\..\Views\OverTime\OverTime.cshtml"
                    
            
            #line default
            #line hidden
            
            #line 90 "..\..\Views\OverTime\OverTime.cshtml"
                     if (Model.DynamicPage.PageOverviewData != null)
                    {

            
            #line default
            #line hidden
            
            #line 92 "..\..\Views\OverTime\OverTime.cshtml"
                    Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.BuildMyContactsPage(Model.DynamicPage)));

            
            #line default
            #line hidden
            
            #line 92 "..\..\Views\OverTime\OverTime.cshtml"
                                                                                                  
                    }
                    else
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                            <center>\r\n");

            
            #line 97 "..\..\Views\OverTime\OverTime.cshtml"
                                 if (!string.IsNullOrEmpty(Model.ErrorMessage))
                                {

            
            #line default
            #line hidden
            
            #line 99 "..\..\Views\OverTime\OverTime.cshtml"
                            Write(Model.ErrorMessage);

            
            #line default
            #line hidden
            
            #line 100 "..\..\Views\OverTime\OverTime.cshtml"
                        }
                        else
                        {

            
            #line default
            #line hidden
            
            #line 102 "..\..\Views\OverTime\OverTime.cshtml"
                            Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_No_Data"));

            
            #line default
            #line hidden
            
            #line 103 "..\..\Views\OverTime\OverTime.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                            </center>\r\n                        </div>\r\n");

            
            #line 106 "..\..\Views\OverTime\OverTime.cshtml"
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
