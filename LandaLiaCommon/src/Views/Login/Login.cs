using System.Runtime.CompilerServices;
using PortableRazor;
using LandaLia.Common.Helpers;
using LandaLia.Common.Models;
using LandaLia.Common.Models.Login;




using Plugin.DeviceInfo;

namespace LandaLia.Common.Views.Login
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.4.0.307")]
    public class Login : ViewBase
    {
public LandaLia.Common.Models.Login.Login_Models Model
{
    get;
    set;
}

        #line hidden

public override void Execute()
{
WriteLiteral("<html>\r\n<head>\r\n    <meta");

WriteLiteral(" name=\"viewport\"");

WriteLiteral(" content=\"width=device-width, user-scalable=no, initial-scale=1\"");

WriteLiteral(" />\r\n\r\n    <link");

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

WriteLiteral(">\r\n        //var s = document.createElement(\'script\');\r\n        //s.innerHTML =" +
" window.jq.GetJquery();\r\n        //document.head.appendChild(s);\r\n\r\n        if" +
" (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n" +
"                CenterItem();\r\n            });\r\n\r\n            $(window).resiz" +
"e(function () {\r\n                CenterItem();\r\n            });\r\n            \r" +
"\n        }\r\n\r\n        //check if jquery is loaded now...\r\n        //if(typeo" +
"f $ != \"undefined\") {\r\n        //    $(document).ready(function() {\r\n       " +
" //        $.mobile.loadingMessage = false;\r\n        //    });\r\n\r\n        //" +
"}\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        /" +
"/ to a URL with a custom scheme that is registered in C#.\r\n        // All valu" +
"es are sent to C# as part of the querystring\r\n        function SubmitLogin(elm) " +
"{\r\n            SetLabelText(\"\");\r\n\r\n            var qs = \"\";\r\n            var" +
" elms = elm.form.elements;\r\n\r\n            for (var i = 0; i < elms.length; i++" +
") {\r\n                if (elms[i].name == \"RememberMe\")\r\n                    el" +
"ms[i].value = $(\'#RememberMe\').is(\":checked\");\r\n\r\n                if (elms[i]" +
".name != \"\")\r\n                    qs += \"&\" + elms[i].name + \"=\" + jq.Base64En" +
"code(elms[i].value);\r\n            }\r\n\r\n            if (elms.length > 0)\r\n " +
"               qs = qs.substring(1);\r\n\r\n            LandaLia.NavigateUri(" +
"\"hybrid:\" + elm.name + \"?\" + encodeURIComponent(qs));\r\n\r\n        }\r\n\r\n      " +
"  function TogglePassWordVisible() {\r\n            if ($(\"#Password\").attr(\'ty" +
"pe\') === \"password\") {\r\n                $(\"#Password\").prop(\'type\', \'text\');\r" +
"\n            } else {\r\n                $(\"#Password\").prop(\'type\', \'password\')" +
";\r\n            }\r\n        }\r\n\r\n        // This javascript method is called from" +
" C#\r\n        function SetLabelText(text) {\r\n            $(\'#errormessage\').html" +
"(text);\r\n        }\r\n\r\n        function CenterItem() {\r\n            if ($(win" +
"dow).width() >= $(window).height()) {\r\n                $(\"#form_Login\").css(\"mar" +
"gin-left\", \"0px\");\r\n                $(\"#form_Login\").css({ top: (($(window).h" +
"eight() - $(\"#form_Login\").outerHeight(true)) / 2), left: (($(window).width() - " +
"$(\"#form_Login\").outerWidth(true)) / 2) });\r\n            }\r\n            else {\r" +
"\n                $(\"#form_Login\").css(\"margin-left\", \"-5px\");\r\n                $" +
"(\"#form_Login\").css({ top: (($(window).height() - $(\"#form_Login\").outerHeight(" +
"true) - $(\".headercontent\").height()) / 2), left: (($(window).width() - $(\"#form_" +
"Login\").outerWidth(true)) / 2) });\r\n            }\r\n        }\r\n\r\n    </scrip" +
"t>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"loginheadercontent\"");

WriteLiteral("></div>\r\n            </div>\r\n            <form");

WriteLiteral(" id=\"form_Login\"");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(" style=\"width:80%\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            #line 102 "..\..\Views\Login\Login.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputTextBox(@"Username", Model.Username, @"inputTextPassPad8 width100per", "", "", Html_Helpers.GetTranslation("Login_Username"), "")));

            #line default
            #line hidden
WriteLiteral("\r\n                    <br /><br />\r\n                    <div");

WriteLiteral(" class=\"divinput\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            #line 104 "..\..\Views\Login\Login.cshtml"
                   Write(Html.Raw(Html_Helpers.MakeInputPasswordTextBox(@"Password", Model.Password, @"inputTextPassPad8 width100per", "", "", Html_Helpers.GetTranslation("Login_Password"), "float: left;")));

            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

            #line 105 "..\..\Views\Login\Login.cshtml"
                   Write(Html.Raw(Html_Helpers.MakeInputButton("", "", "", "inputTextPassPad8 SpyButton", "onclick='TogglePassWordVisible();'", "")));

            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                    <br /><br /><br />\r\n       " +
"             <div");

WriteLiteral(" style=\"color: black; text-align: left;\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"float:left\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            #line 108 "..\..\Views\Login\Login.cshtml"
                       Write(Html.Raw(Html_Helpers.MakeCheckbox("RememberMe", Model.RememberMe, "checkboxclass", "", "", "")));

            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteLiteral(" style=\"float: left;\"");

WriteLiteral(" class=\"labelforcheckboxclass\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"RememberMe\"");

WriteLiteral(">");

            #line 110 "..\..\Views\Login\Login.cshtml"
                                                    Write(Html_Helpers.GetTranslation("Login_RememberMe_Label"));

            #line default
            #line hidden

WriteLiteral("</label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <br /><br />\r\n");

WriteLiteral("                    ");

            #line 114 "..\..\Views\Login\Login.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton("", "Login", Html_Helpers.GetTranslation("Login_Button_Text"), @"btn_Big width100per", "onclick='SubmitLogin(this);'", "")));

            #line default
            #line hidden
WriteLiteral("\r\n                    <br /><br />\r\n                    <div");

WriteLiteral(" class=\"divinput\"");

WriteLiteral(">\r\n                        <center>\r\n                            <label" +
" id=\"errormessage\"");

WriteLiteral(" class=\"error\"");

WriteLiteral(">");

            #line 118 "..\..\Views\Login\Login.cshtml"
                                                                          Write(Model.ErrorMessage);

            #line default
            #line hidden

WriteLiteral("</label>\r\n                        </center>\r\n                    </div>\r\n                " +
"</div>\r\n            </form>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\t");

        }
    }
}
