using System;

namespace LandaLia.Common.Views.EmployeeDirectory
{
    using System;
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class EmployeeDirectory_Details : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.EmployeeDirectory.EmployeeDirectory_Details_Item Model { get; set; }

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
"nt to C# as part of the querystring\r\n\r\n        function Employee_directory() {" +
"\r\n            LandaLia.NavigateUri(\"hybrid:Employee_directory?\");\r\n      " +
"  }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 33 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
           Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "Employee_directory", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Dashboard_Employee_directory"), "btn btnHeaderLeft", "onclick='Employee_directory();'")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                <div><h4>");

            
            #line 34 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                    Write(Model?.FullName);

            
            #line default
            #line hidden
WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"smallerfont\"");

WriteLiteral(">\r\n");

            
            #line 38 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                      

            
            #line default
            #line hidden
            
            #line 38 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                       if (Model != null)
                      {
                        

            
            #line default
            #line hidden
WriteLiteral("                            <br />\r\n");

WriteLiteral("                            <div>\r\n                                <center" +
">\r\n");

            
            #line 43 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                      

            
            #line default
            #line hidden
            
            #line 43 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                       if (!string.IsNullOrEmpty(Model.Photo))
                                      {

            
            #line default
            #line hidden
WriteLiteral("                                        <img");

WriteAttribute("src", " src=\"", "\"", new Tuple<string, object, bool>[] {
Tuple.Create<string, object, bool>("", "data:image/png;base64,", true),
Tuple.Create<string, object, bool>(" ", Model.Photo, false) });

WriteLiteral(" class=\"borderradius5\"");

WriteLiteral(" />\r\n");

            
            #line 46 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                      }
                                      else
                                      {

            
            #line default
            #line hidden
WriteLiteral("                                        <img");

WriteAttribute("src", " src=\"", "\"", new Tuple<string, object, bool>[] {
Tuple.Create<string, object, bool>("", Model.ImageUrl, false) });

WriteAttribute("alt", " alt=\"", "\"", new Tuple<string, object, bool>[] {
Tuple.Create<string, object, bool>("", Model.ImageUrl, false) });

WriteLiteral(" width=\"120\"");

WriteLiteral(" height=\"120\"");

WriteLiteral(" class=\"borderradius5\"");

WriteLiteral(" />\r\n");

            
            #line 49 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                      }

            
            #line default
            #line hidden
WriteLiteral("                                </center>\r\n                            </div>"+
"\r\n");

WriteLiteral("                            <br />\r\n");

WriteLiteral("                            <hr />\r\n");

WriteLiteral("                            <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                <label>");

            
            #line 55 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                  Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("EmployeeDirectory_Details_Name_Label"));

            
            #line default
            #line hidden
WriteLiteral(" :</label>\r\n                                <span>");

            
            #line 56 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                 Write(Model.Name);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                            </div>\r\n");

WriteLiteral("                            <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                <label>");

            
            #line 59 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                  Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("EmployeeDirectory_Details_Department_Label"));

            
            #line default
            #line hidden
WriteLiteral(" :</label>\r\n                                <span>");

            
            #line 60 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                 Write(Model.Department);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                            </div>\r\n");

WriteLiteral("                            <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                <label>");

            
            #line 63 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                  Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("EmployeeDirectory_Details_Mobile_Label"));

            
            #line default
            #line hidden
WriteLiteral(" :</label>\r\n");

            
            #line 64 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                

            
            #line default
            #line hidden
            
            #line 64 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                 if (!string.IsNullOrEmpty(Model.Business_Telephone))
                                {

            
            #line default
            #line hidden
WriteLiteral("                                    <a");

WriteAttribute("href", " href=\"", "\"", new Tuple<string, object, bool>[] {
Tuple.Create<string, object, bool>("", "tel:", true),
Tuple.Create<string, object, bool>("", Model.Business_Telephone, false) });

WriteLiteral(">");

            
            #line 65 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                                                                         Write(Model.Business_Telephone);

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");

            
            #line 66 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                }

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n");

WriteLiteral("                            <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                <label>");

            
            #line 70 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                  Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("EmployeeDirectory_Details_Email_Label"));

            
            #line default
            #line hidden
WriteLiteral(" :</label>\r\n");

            
            #line 71 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                

            
            #line default
            #line hidden
            
            #line 71 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                 if (!string.IsNullOrEmpty(Model.Business_Email))
                                {

            
            #line default
            #line hidden
WriteLiteral("                                    <a");

WriteAttribute("href", " href=\"", "\"", new Tuple<string, object, bool>[] {
Tuple.Create<string, object, bool>("", "mailto:", true),
Tuple.Create<string, object, bool>("", Model.Business_Email, false) });

WriteLiteral(">");

            
            #line 72 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                                                                       Write(Model.Business_Email);

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");

            
            #line 73 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                                }

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n");

WriteLiteral("                            <br />\r\n");

            
            #line 77 "..\..\..\ApployedMobile.Common\Views\EmployeeDirectory\EmployeeDirectory_Details.cshtml"
                      }

            
            #line default
            #line hidden
WriteLiteral("                    </div>\r\n                </div>\r\n            </div>\r\n      " +
"  </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
#pragma warning restore 1591
