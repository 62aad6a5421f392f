namespace LandaLia.Common.Views.MyContacts
{
    using PortableRazor;
    using LandaLia.Shared;
    using LandaLia.Common.Helpers;
    using LandaLia.Common.Models.MyContacts;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class MyContacts : PortableRazor.ViewBase
    {
#line hidden
        
        #line 2 "../../Views/MyContacts/MyContacts.cshtml"
 public MyContacts_Models Model { get; set; }
        
        #line default
        #line hidden
        
        #line 4 "../../Views/MyContacts/MyContacts.cshtml"
 
    

        #line default
        #line hidden
        
        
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

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n   " +
"     // to a URL with a custom scheme that is registered in C#.\r\n        //" +
" All values are sent to C# as part of the querystring\r\n\r\n        if (typeof" +
" $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n\r\n  " +
"          });\r\n        }\r\n\r\n        function My_Contacts_Delete(element" +
") {\r\n            var qs = \"tablename=\" + $(element).data(\"tablename\") + \"&r" +
"ecordid=\" + $(element).data(\"recordid\") + \"&name=\" + $(element).data(\"name" +
"\");\r\n            LandaLia.NavigateUri(\"hybrid:My_Contacts_Delete?\" + " +
"encodeURIComponent(qs));\r\n        }\r\n\r\n        function My_Contacts_NewOr" +
"Edit(mycontactId) {\r\n            var qs = \"recordid=\" + mycontactId;\r\n      " +
"      LandaLia.NavigateUri(\"hybrid:My_Contacts_NewOrEdit?\" + encodeURIC" +
"omponent(qs));\r\n        }\r\n\r\n        function My_Contacts() {\r\n           " +
" LandaLia.NavigateUri(\"hybrid:My_Contacts\");\r\n        }\r\n\r\n        f" +
"unction Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashb" +
"oard\");\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");


#line 59 "../../Views/MyContacts/MyContacts.cshtml"
           Write(Html.Raw(Html_Helpers.MakeInputButton("", "Dashboard", Html_Helpers.GetTranslation("Dashboard_Title"),  "btn btnHeaderLeft", "onclick='Dashboard();'", "")));

#line default
#line hidden

WriteLiteral("\r\n                <div><h4>");

#line 60 "../../Views/MyContacts/MyContacts.cshtml"
                    Write(Html_Helpers.GetTranslation("Dashboard_My_contacts"));

#line default
#line hidden

WriteLiteral("</h4></div>\r\n            </div>\r\n            <form");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n");

#line 63 "../../Views/MyContacts/MyContacts.cshtml"
                      
#line default
#line hidden

#line 63 "../../Views/MyContacts/MyContacts.cshtml"
                       if (Model.DynamicPage.PageOverviewData != null)
                      {
                          

#line default
#line hidden

#line 65 "../../Views/MyContacts/MyContacts.cshtml"
                     Write(Html.Raw(Html_Helpers.BuildMyContactsPage(Model.DynamicPage)));

#line default
#line hidden

#line 65 "../../Views/MyContacts/MyContacts.cshtml"
                                                                  
                      }
                      else
                      {

#line default
#line hidden

WriteLiteral("                        <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                            <center>\r\n");

#line 70 "../../Views/MyContacts/MyContacts.cshtml"
                                 
#line default
#line hidden

#line 70 "../../Views/MyContacts/MyContacts.cshtml"
                                  if (!string.IsNullOrEmpty(Model.ErrorMessage))
                                  {
                                     

#line default
#line hidden

#line 72 "../../Views/MyContacts/MyContacts.cshtml"
                                Write(Model.ErrorMessage);

#line default
#line hidden

#line 72 "../../Views/MyContacts/MyContacts.cshtml"
                                                     
                                  }
                                  else
                                  {
                                     

#line default
#line hidden

#line 75 "../../Views/MyContacts/MyContacts.cshtml"
                                Write(Html_Helpers.GetTranslation("General_No_Data"));

#line default
#line hidden

#line 75 "../../Views/MyContacts/MyContacts.cshtml"
                                                     
                                  }

#line default
#line hidden

WriteLiteral("                            </center>\r\n                        </div>\r\n");

#line 78 "../../Views/MyContacts/MyContacts.cshtml"
                      }

#line default
#line hidden

WriteLiteral("                </div>\r\n            </form>\r\n        </div>\r\n    </div>\r\n " +
"   <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
