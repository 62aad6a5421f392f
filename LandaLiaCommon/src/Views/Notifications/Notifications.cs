#pragma warning disable 1591

namespace LandaLia.Common.Views.Notifications
{
    #line 1 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
    using PortableRazor;
    
    #line default
    #line hidden
    
    #line 4 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
    using LandaLia.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 5 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
    using LandaLia.Common.Models.Notifications;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Notifications : PortableRazor.ViewBase
    {
public Notifications_Models Model { get; set; }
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

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a U" +
"RL with a custom scheme that is registered in C#.\r\n        // All values are se" +
"nt to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined\") {\r\n" +
"\r\n            $(document).ready(function () {\r\n                OpenFirstItem()" +
";\r\n            });\r\n        }\r\n\r\n        function OpenFirstItem() {\r\n         " +
"   if ($(\'.notificationItem\').length > 0) {\r\n                var element = docu" +
"ment.getElementById(\'\' + $(\'.notificationItem div:first-child\').data(\'uniqueid" +
"\') + \'\');\r\n                $(element).show();\r\n            }\r\n        }\r\n\r\n    " +
"    function ShowAndHideDiv(elm) {\r\n            var element = document.getElemen" +
"tById(\'\' + $(elm).data(\'uniqueid\') + \'\');\r\n            $(element).toggle();\r\n  " +
"      }\r\n\r\n        function Notification_Action(elm) {\r\n            var qs = " +
"elm;\r\n            LandaLia.NavigateUri(\"hybrid:Notifications?action=\" + e" +
"ncodeURIComponent(qs));\r\n        }\r\n\r\n        function HideClosedDiv(elm) {\r\n" +
"            var element = document.getElementById(\'\' + elm + \'\');\r\n            " +
"$(element).remove();\r\n            OpenFirstItem();\r\n        }\r\n\r\n        functio" +
"n Dashboard() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n   " +
"     }\r\n\r\n        function GoBack() {\r\n            LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n" +
"        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

#line 81 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"

#line default
#line hidden
#line 81 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
Write(Html.Raw(Html_Helpers.MakeInputButton("", "Dashboard", Html_Helpers.GetTranslation("Dashboard_Title"), "btn btnHeaderLeft", "onclick='Dashboard();'", "")));

#line default
#line hidden

WriteLiteral("\r\n                <div><h4>");

#line 82 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                    Write(Html_Helpers.GetTranslation("Dashboard_Notifications"));

#line default
#line hidden
WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");

WriteLiteral(" id=\"form_Notifications\"");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n");

#line 85 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                    
                
#line default
#line hidden

#line 86 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                     if (Model.NotificationsItems != null && Model.NotificationsItems.Count > 0)
                    {
                    

#line default
#line hidden

#line 88 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                      
                        foreach (var notification in Model.NotificationsItems)
                        {
                        

#line default
#line hidden

WriteLiteral("                            <div");

WriteAttribute("id", " id=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", "Notification_", true), System.Tuple.Create<string, object, bool>("", notification.UniqueId, false)});

WriteLiteral(" class=\"notificationItem\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" style=\"font-weight: bold; padding: 10px 0px 10px 10px;\"");

WriteAttribute("class", " class=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", notification.ColorClass, false)});

WriteLiteral(" data-uniqueid=\"");

#line 92 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                                                                                                                                     Write(notification.UniqueId);

#line default
#line hidden

WriteLiteral("\"");

WriteLiteral(" onclick=\"ShowAndHideDiv(this);\"");

WriteLiteral(">\r\n                                    ");

#line 93 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                               Write(notification.Title);

#line default
#line hidden

WriteLiteral("\r\n                                </div>\r\n\r\n                                <div");

WriteAttribute("id", " id=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", notification.UniqueId, false)});

WriteLiteral(" style=\"display: none; margin-bottom:10px;\"");

WriteLiteral(">\r\n                                    <p");

WriteLiteral(" style=\"padding: 0 20px; color: black;\"");

WriteLiteral(">");

#line 96 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                                                          Write(notification.Message);

#line default
#line hidden

WriteLiteral("</p>\r\n                                    \r\n                                    <div");

WriteLiteral(" style=\"margin-top: 8px;\"");

WriteLiteral(">\r\n");

#line 98 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                         
                                            if (notification.IsApproveAndDetails)
                                            {
                                            

#line default
#line hidden

WriteLiteral("                                            <input");

WriteLiteral(" type=\"button\"");

WriteLiteral(" name=\"Approve\"");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", Html_Helpers.GetTranslation("General_Approve"), false)});

WriteAttribute("onclick", " onclick=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", "Notification_Action(\'Approve_", true), System.Tuple.Create<string, object, bool>("", notification.UniqueId, false), System.Tuple.Create<string, object, bool>("", "\')", true)});

WriteLiteral(" class=\"btn btnleft\"");

WriteLiteral(" />\r\n");

WriteLiteral("                                            <input");

WriteLiteral(" type=\"button\"");

WriteLiteral(" name=\"Details\"");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", Html_Helpers.GetTranslation("General_Details"), false)});

WriteAttribute("onclick", " onclick=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", "Notification_Action(\'Details_", true), System.Tuple.Create<string, object, bool>("", notification.UniqueId, false), System.Tuple.Create<string, object, bool>("", "&id=", true), System.Tuple.Create<string, object, bool>("", notification.EmployeeId, false), System.Tuple.Create<string, object, bool>("", "&originid=", true), System.Tuple.Create<string, object, bool>("", notification.OriginSeq, false), System.Tuple.Create<string, object, bool>("", "\')", true)});

WriteLiteral(" class=\"btn btnright\"");

WriteLiteral(" />\r\n");

#line 103 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                            }
                                            else
                                            {
                                            

#line default
#line hidden

WriteLiteral("                                            <input");

WriteLiteral(" type=\"button\"");

WriteLiteral(" name=\"Close\"");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", Html_Helpers.GetTranslation("General_Hide"), false)});

WriteAttribute("onclick", " onclick=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", "Notification_Action(\'Close_", true), System.Tuple.Create<string, object, bool>("", notification.UniqueId, false), System.Tuple.Create<string, object, bool>("", "\')", true)});

WriteLiteral(" class=\"btn btnleft\"");

WriteLiteral(" />\r\n");

#line 108 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                            }
                                        

#line default
#line hidden

WriteLiteral("                                        <div");

WriteLiteral(" style=\"clear: both;\"");

WriteLiteral("></div>\r\n                                    </div>\r\n                             " +
"   </div>\r\n                            </div>\r\n");

#line 114 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                        }
                        

#line default
#line hidden

#line 115 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                         
                    }
                    else
                    {
                        

#line default
#line hidden

WriteLiteral("                        <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                            <center>\r\n");

#line 118 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                
                                    
#line default
#line hidden

#line 119 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                     if (!string.IsNullOrEmpty(Model.ErrorMessage))
                                    {
                                        

#line default
#line hidden

#line 120 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                   Write(Model.ErrorMessage);

#line default
#line hidden

#line 120 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                                          
                                    }
                                    else
                                    {
                                        

#line default
#line hidden

#line 123 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                   Write(Html_Helpers.GetTranslation("General_No_Data"));

#line default
#line hidden

#line 123 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                                                                  
                                    }
                                

#line default
#line hidden

WriteLiteral("                            </center>\r\n                        </div>\r\n");

#line 126 "..\..\..\ApployedMobile.Common\Views\Notifications\Notifications.cshtml"
                    }
                

#line default
#line hidden

WriteLiteral("\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>" +
"\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

}
    }
}
#pragma warning restore 1591
