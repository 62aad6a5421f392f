#pragma warning disable 1591

namespace LandaLia.Common.Views.Dashboard
{
    #line 1 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
    
    #line default
    #line hidden
    using System.Collections.Generic;
    
    #line 3 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
    using PortableRazor;
    
    #line default
    #line hidden
    
    #line 4 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
    using LandaLia.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 5 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
    using LandaLia.Common.Models.Dashboard;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Dashboard : PortableRazor.ViewBase
    {
public List<Dashboard_Item> Model { get; set; }
#line hidden

public override void Execute()
{





WriteLiteral("    <html>\r\n    <head>\r\n        <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"style.css\"");

WriteLiteral(" />\r\n        <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"jquery331.txt\"");

WriteLiteral("></script>\r\n        <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"customjs.txt\"");

WriteLiteral("></script>\r\n        <style>\r\n            .center {\r\n                text-align" +
": center;\r\n                width: 100%;\r\n                height: 90%;\r\n                " +
"margin-top: 70px;\r\n            }\r\n            \r\n        </style>\r\n        <" +
"script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n            // This javascript method calls C# by setting the browser\r\n          " +
"  // to a URL with a custom scheme that is registered in C#.\r\n            // All" +
" values are sent to C# as part of the querystring\r\n            if (typeof $ != \"" +
"undefined\") {\r\n\r\n                $(document).ready(function () {\r\n               " +
"     CenterItem();\r\n                    $(\'body\').bind(\'click\', function () {\r\n " +
"                       var value = $(\"#sidebarMenu\").css(\'transform\').split(\',\')" +
"[4];\r\n                        if (value == 0) {\r\n                            $(\'" +
"#openSidebarMenu\').trigger(\'click\');\r\n                        }\r\n                  " +
"  });\r\n\r\n                    var isiOS = (navigator.userAgent.match(/(iPad|iPhone|iPo" +
"d)/g) ? true : false);\r\n                    if (isiOS === true) {\r\n\r\n              " +
"          // Store -webkit-tap-highlight-color as this gets set to rgba(0, 0, 0" +
", 0) in the next part of the code\r\n                        var tempCSS = $(\'a\')." +
"css(\'-webkit-tap-highlight-color\');\r\n\r\n                        $(\'body\').css(\'cur" +
"sor\', \'po" +
"inter\')                               // Make iOS honour the click event o" +
"n body\r\n                            .css(\'-webkit-tap-highlight-color\', \'rgba(0," +
" 0, 0, 0)\');     // Stops content flashing when body is clicked\r\n\r\n                 " +
"       // Re-apply cached CSS\r\n                        $(\'a\').css(\'-webkit-tap-highli" +
"ght-color\', tempCSS);\r\n\r\n                    }\r\n\r\n                });\r\n\r\n            " +
"    $(window).resize(function () {\r\n                    CenterItem();\r\n         " +
"       });\r\n\r\n            }\r\n\r\n\r\n            function InvokeCSharpWithFormValues(e" +
"lm) {\r\n                LandaLia.NavigateUri(\"hybrid:\" + elm.id + \"?\");\r\n     " +
"       }\r\n\r\n            function Logout() {\r\n                LandaLia.NavigateUri(\"" +
"hybrid:logout\");\r\n            }\r\n\r\n            function GoBack() {\r\n                LandaLia.NavigateUri(\"" +
"hybrid:Dashboard\");\r\n            }\r\n\r\n            function OpenLink(linkuri) {\r\n    " +
"            var isiOS = (navigator.userAgent.match(/(iPad|iPhone|iPod)/g) ? true" +
" : false);\r\n                if (isiOS === true) {\r\n                    $(\'body\')" +
".trigger(\'click touchstart\');\r\n                }\r\n                LandaLia" +
".NavigateUri(\"hybrid:OpenLink?linkUri=\" + encodeURIComponent(linkuri));\r\n       " +
"     }\r\n\r\n            function CenterItem() {\r\n\r\n                var lisInRow = 0" +
";\r\n                $(\'.dashboardItem\').each(function () {\r\n                \tif ($" +
"(this).prev().length > 0) {\r\n                \t\tif ($(this).position().top != $(th" +
"is).prev().position().top) return false;\r\n                \t\tlisInRow++;\r\n        " +
"        \t}\r\n                \telse {\r\n                \t\tlisInRow++;\r\n                " +
"\t}\r\n                });\r\n                var rowWidth = lisInRow * $(\".dashboar" +
"dItem\").outerWidth(true);\r\n\r\n                var howmanytimes = $(window).width()" +
" / $(\".dashboardItem\").outerWidth(true);\r\n\r\n                $(\"#dashbaordItemCo" +
"ntainer\").css(\"width\", Math.floor(howmanytimes) * $(\".dashboardItem\").outerWidt" +
"h(true));\r\n\r\n            }\r\n           \r\n        </script>\r\n        <style");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(">\r\n\r\n\r\n            input[type=\"checkbox\"]:checked ~ #sidebarMenu {\r\n                " +
"transform: translateX(0);\r\n            }\r\n\r\n            input[type=checkbox] {\r" +
"\n                transition: all 0.3s;\r\n                box-sizing: border-box;" +
"\r\n                display: none;\r\n            }\r\n        </style>\r\n    </head>\r" +
"\n    <body>\r\n        <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

#line 107 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"

#line default
#line hidden
#line 107 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
Write(Html.Raw(Html_Helpers.MakeInputButton("", "Logout", Html_Helpers.GetTranslation("General_Logout"), "btn btnHeaderLeft", "onclick='Logout();'", "")));

#line default
#line hidden

WriteLiteral("\r\n                    <div><h4>");

#line 108 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
                        Write(Html_Helpers.GetTranslation("Dashboard_Title"));

#line default
#line hidden
WriteLiteral("</h4></div>\r\n                    <div>\r\n                        <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" class=\"openSidebarMenu\"");

WriteLiteral(" id=\"openSidebarMenu\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"openSidebarMenu\"");

WriteLiteral(" class=\"sidebarIconToggle\"");

WriteLiteral("></label>\r\n                        <div");

WriteLiteral(" id=\"sidebarMenu\"");

WriteLiteral(" class=\"hamburgermenu\"");

WriteLiteral(">\r\n                            <ul");

WriteLiteral(" class=\"sidebarMenuInner\"");

WriteLiteral(">\r\n                                <li");

WriteLiteral(" onclick=\"OpenLink(\'https://www.vendor.example/mobiele-applicatie/support/\');\"");

WriteLiteral("><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(">Support</a></li>\r\n                                <li");

WriteLiteral(" onclick=\"OpenLink(\'https://www.vendor.example/mobiele-applicatie/privacy-statement/" +
"\');\"");

WriteLiteral("><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(">Privacy</a></li>\r\n                            </ul>\r\n                        </d" +
"iv>\r\n                    </div>\r\n\r\n                </div>\r\n            </div>" +
"\r\n            <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n            <div");

WriteLiteral(" class=\"center\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" id=\"dashbaordItemContainer\"");

WriteLiteral(">\r\n");

#line 127 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
                     foreach (var item in Model)
                    {
                        

#line default
#line hidden

WriteLiteral("                        <div");

WriteAttribute("id", " id=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", item.ItemEnum, false)});

WriteLiteral(" class=\"dashboardItem\"");

WriteLiteral(" onclick=\"InvokeCSharpWithFormValues(this)\"");

WriteLiteral(">\r\n                            <img");

WriteAttribute("src", " src=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", item.ImageUrl, false)});

WriteAttribute("alt", " alt=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", item.ImageUrl, false)});

WriteLiteral(">\r\n                            <br>\r\n                            <span");

WriteLiteral(" style=\"font-weight: bold;\"");

WriteLiteral(">");

#line 132 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
                                                             Write(item.ItemName);

#line default
#line hidden
WriteLiteral("</span>\r\n                        </div>\r\n");

#line 134 "..\..\..\ApployedMobile.Common\Views\Dashboard\Dashboard.cshtml"
                    }
                

#line default
#line hidden

WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n    </body>\r\n</html>\r\n");

}
    }
}
#pragma warning restore 1591
