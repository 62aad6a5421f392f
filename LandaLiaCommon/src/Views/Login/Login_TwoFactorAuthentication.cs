using System.Dynamic;
using LandaLia.Common.Helpers;
using PortableRazor;
using LandaLia.Common.Models;

namespace LandaLia.Common.Views.Login
{
    #line hidden
    using System.Dynamic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Login_TwoFactorAuthentication : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.Login.TFA_Models Model
        { 
            get;
            set;
        }
        public override void Execute()
        {
            WriteLiteral("<html>\r\n<head>\r\n\t<meta");
            WriteLiteral(" name=\"viewport\"");
            WriteLiteral(" content=\"width=device-width, initial-scale=1\"");
            WriteLiteral(">\r\n\r\n\t<link");
            WriteLiteral(" rel=\"stylesheet\"");
            WriteLiteral(" href=\"style.css\"");
            WriteLiteral(" />\r\n\t<script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"jquery331.txt\"");
            WriteLiteral("></script>\r\n\t<script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"customjs.txt\"");
            WriteLiteral("></script>\r\n\r\n\t<script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(">\r\n\r\n        $(document).ready(function () {\r\n            $(\'#tfaCode\').unbind();\r\n            $(\'#tfaCode\').bind(\'paste cut\', function (e) {\r\n                if (e.originalEvent.clipboardData) {\r\n                    var text = e.originalEvent.clipboardData.getData(\"text/plain\");\r\n                    $(this).empty();\r\n                    $(this).text(text);\r\n                }\r\n                IsValid();\r\n            });\r\n\r\n            $(\'#tfaCode\').bind(\'keyup\', function (e) {\r\n                IsValide();\r\n            });\r\n\r\n\t\t\tIsValide();\r\n\t\t});\r\n\r\n\t\tfunction IsValid() {\r\n            if ($(\'#tfaCode\').text() == \"\")\r\n\t\t\t\t$(\'#CheckTFACode\').prop(\'disabled\', true).addClass(\'disabled\');\r\n\t\t\telse\r\n\t\t\t\t$(\'#CheckTFACode\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n\t\t}\r\n\r\n        function IsValide() {\r\n            if ($(\'#tfaCode\').val() == \"\")\r\n                $(\'#CheckTFACode\').prop(\'disabled\', true).addClass(\'disabled\');\r\n            else\r\n                $(\'#CheckTFACode\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n        }\r\n\r\n\t\tfunction SubmitChange(elm) {\r\n\t\t\tSetLabelText(\"\");\r\n\t\t\tvar qs = \"tfaCode=\" + $(\'#tfaCode\').val();\r\n\r\n\t\t\tLandaLia.NavigateUri(\"hybrid:\" + elm.id + \"?\" + encodeURIComponent(qs));\r\n\t\t}\r\n\r\n\t\tfunction SetLabelText(text) {\r\n\t\t\t$(\'#errormessage\').html(text);\r\n\t\t}\r\n\r\n\t\tfunction Logout() {\r\n\t\t\tLandaLia.NavigateUri(\"hybrid:logout\");\r\n\t\t}\r\n\r\n\t</script>\r\n</head>\r\n<body>\r\n\t<div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n\t\t<div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n\t\t\t<div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n\t\t\t\t<div");
            WriteLiteral(" class=\"loginheadercontent\"");
            WriteLiteral("></div>\r\n\t\t\t</div>\r\n\t\t\t<form");
            WriteLiteral(" class=\"pagecontent\"");
            WriteLiteral(" style=\"margin-top: 100px;\"");
            WriteLiteral(">\r\n\t\t\t\t<div");
            WriteLiteral(" data-role=\"content\"");
            WriteLiteral(">\r\n\t\t\t\t\t<center>\r\n\t\t\t\t\t\t<div");
            WriteLiteral(" class=\"divinput\"");
            WriteLiteral(">\r\n\t\t\t\t\t\t\t<label");
            WriteLiteral(" style=\"color:black; font-size:0.7em;\"");
            WriteLiteral(">");
            
            #line 77 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                                                                      Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("TFA_InfoText_Label"));

            #line default
            #line hidden
            WriteLiteral("</label>\r\n\t\t\t\t\t\t\t<br /><br />\r\n");
            
            #line 79 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                            string IsEnabled = "";
                            if (Model.IsExpired)
                            {
                                IsEnabled = "readonly='readonly'";
                            }

            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("\t\t\t\t\t\t\t");
            
            #line 83 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputTextBox("tfaCode", "", "inputTextPassPad8", "", IsEnabled, LandaLia.Common.Helpers.Html_Helpers.GetTranslation("TFA_SecurityCode_Placeholder_Text"), "width: 80%;")));

            #line default
            #line hidden
            WriteLiteral("\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<br /><br />\r\n");
            
            #line 85 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                         if (!Model.IsExpired)
                        {

            #line default
            #line hidden
            
            #line 87 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("CheckTFACode", "CheckTFACode", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Ok"), "btn_Big", "onclick='SubmitChange(this);'", "")));

            #line default
            #line hidden
            WriteLiteral("\t\t\t\t\t\t\t<br />");
            WriteLiteral("<br />\r\n");
            
            #line 88 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                        }

            #line default
            #line hidden
            WriteLiteral("\t\t\t\t\t\t");
            
            #line 89 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("RequestNewTFACode", "RequestNewTFACode", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("TFA_SecurityCode_RequestNew_Button_Text"), "btn_Big", "onclick='SubmitChange(this);'", "")));

            #line default
            #line hidden
            WriteLiteral("\r\n\t\t\t\t\t\t<br /><br />\r\n");
            WriteLiteral("\t\t\t\t\t\t");
            
            #line 91 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "Logoutlnk", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Session_Back_Button"), "btn_Link", "onclick='Logout();'", "")));

            #line default
            #line hidden
            WriteLiteral("\r\n\t\t\t\t\t\t<br /><br />\r\n\r\n\t\t\t\t\t\t<div");
            WriteLiteral(" class=\"divinput\"");
            WriteLiteral(">\r\n\t\t\t\t\t\t\t<label");
            WriteLiteral(" id=\"errormessage\"");
            WriteLiteral(" name=\"errormessage\"");
            WriteLiteral(" class=\"error\"");
            WriteLiteral(">");
            
            #line 94 "..\..\Views\Login\Login_TwoFactorAuthentication.cshtml"
                                                                        Write(Model.ErrorMessage);

            #line default
            #line hidden
            WriteLiteral("</label>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</center>\r\n\t\t\t\t</div>\r\n\t\t\t</form>\r\n\t\t</div>\r\n\t</div>\r\n\t<div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\t");
        }
    }
}
#pragma warning restore 1591
