using System.Dynamic;
using System.Linq;
using LandaLia.Common.Helpers;
using PortableRazor;
using LandaLia.Common.Models;

namespace LandaLia.Common.Views.Login
{
    #line hidden
    using System.Dynamic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.4.0.307")]
    public class Login_ChangePassword : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.Login.ChangePassword_Models Model
        { 
            get;
            set;
        }

        public override void Execute()
        {
            WriteLiteral("<html>\r\n<head>\r\n    <meta");
            WriteLiteral(" name=\"viewport\"");
            WriteLiteral(" content=\"width=device-width, initial-scale=1\"");
            WriteLiteral(">\r\n\r\n    <link");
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
            WriteLiteral(">\r\n\r\n\t\t$(document).ready(function () {\r\n\t\t\tvar btnid = \'#ChangePassword\';\r\n\t\t\tCheckSetSaveButtonStatus(btnid);\r\n\r\n\t\t\t$(\".required\").each(function () {\r\n\t\t\t\tvar element = $(this);\r\n\t\t\t\telement.bind(\'change keyup\', function () {\r\n\t\t\t\t\tCheckSetSaveButtonStatus(btnid);\r\n\t\t\t\t});\r\n\t\t\t});\r\n\r\n\t\t});\r\n\r\n\t\tfunction CheckSetSaveButtonStatus(btnid) {\r\n\t\t\tvar isValid = true;\r\n\t\t\t$(\".required\").each(function () {\r\n\t\t\t\tvar element = $(this);\r\n\t\t\t\tif (element.val() == \"\") {\r\n\t\t\t\t\tisValid = false;\r\n\t\t\t\t}\r\n\t\t\t});\r\n\r\n\t\t\tif ($(\'#NewPassword\').val() != $(\'#ConfirmPassword\').val()) {\r\n\t\t\t\tSetLabelText(jq.GetTranslation(\"ChangePassword_Different_Message\"));\r\n\t\t\t\tisValid = false;\r\n\t\t\t}\r\n\t\t\telse {\r\n\t\t\t\tif ($(\'#NewPassword\').val() != \"\" && $(\'#ConfirmPassword\').val() != \"\") {\r\n\t\t\t\t\tSetLabelText(\"\");\r\n\t\t\t\t}\r\n\t\t\t}\r\n\r\n\t\t\tif (isValid)\r\n\t\t\t\t$(btnid).prop(\'disabled\', false).removeClass(\'disabled\');\r\n\t\t\telse\r\n\t\t\t\t$(btnid).prop(\'disabled\', true).addClass(\'disabled\');\r\n\t\t}\r\n\r\n\t\t// This javascript method calls C# by setting the browser\r\n\t\t// to a URL with a custom scheme that is registered in C#.\r\n\t\t// All values are sent to C# as part of the querystring\r\n\r\n\t\tfunction SubmitChangePassword(elm) {\r\n\t\t\tSetLabelText(\"\");\r\n\r\n\t\t\tvar qs = \"\";\r\n\t\t\tvar elms = elm.form.elements;\r\n\r\n            var oldPassword = jq.Base64Encode($(\'#OldPassword\').val());\r\n            var newPassword = jq.Base64Encode($(\'#NewPassword\').val());\r\n\r\n            var qs = \"OldPassword=\" + oldPassword + \"&NewPassword=\" + newPassword;\r\n\r\n\t\t\tLandaLia.NavigateUri(\"hybrid:\" + elm.name + \"?\" + encodeURIComponent(qs));\r\n\t\t}\r\n\r\n\t\tfunction TogglePassWordVisible(element) {\r\n\t\t\tif ($(element).attr(\'type\') === \"password\") {\r\n\t\t\t\t$(element).prop(\'type\', \'text\');\r\n\t\t\t} else {\r\n\t\t\t\t$(element).prop(\'type\', \'password\');\r\n\t\t\t}\r\n\t\t}\r\n\r\n\t\tfunction Dashboard() {\r\n\t\t\tLandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n\t\t}\r\n\r\n\t\t// This javascript method is called from C#\r\n\t\tfunction SetLabelText(text) {\r\n\t\t\t$(\'#errormessage\').html(text);\r\n\t\t}\r\n\r\n\t\tfunction ShowHidePasswordPolicy() {\r\n\t\t\t$(\"#ExplainPasswordPolicy\").toggle();\r\n\t\t}\r\n\r\n\t\tfunction Logout() {\r\n\t\t\tLandaLia.NavigateUri(\"hybrid:logout\");\r\n\t\t}\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");
            WriteLiteral(" id=\"ExplainPasswordPolicy\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"passwordpolicy-content\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" style=\"color: black; text-align: left; width: 100%; vertical-align: middle;\"");
            WriteLiteral(">\r\n                <label");
            WriteLiteral(" style=\"width: 100%; text-align:center; font-size:larger; font-weight:bolder;\"");
            WriteLiteral(">");
            
            #line 126 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                                                                              Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_Strength_Label"));

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                <br />\r\n                <br />\r\n                <div");
            WriteLiteral(" style=\"width:100%;\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" style=\"float:left;\"");
            WriteLiteral(" class=\"labelforcheckboxclasschangepassword\"");
            WriteLiteral(">\r\n                        <label");
            WriteLiteral(" for=\"LowerCase\"");
            WriteLiteral(" style=\"width: 100%;\"");
            WriteLiteral(">");
            
            #line 131 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                                                          Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_LowerCase_Label"));

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                    </div>\r\n                    <div");
            WriteLiteral(" style=\"float: right;\"");
            WriteLiteral(">\r\n                        ");
            
            #line 133 "..\..\Views\Login\Login_ChangePassword.cshtml"
                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeCheckbox("LowerCase", Model.Policy_Item.LowerCase, "checkboxclass", "", "", "disabled")));

            #line default
            #line hidden
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <br /><br />\r\n                <div");
            WriteLiteral(" style=\"width:100%;\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" style=\"float:left;\"");
            WriteLiteral(" class=\"labelforcheckboxclasschangepassword\"");
            WriteLiteral(">\r\n                        <label");
            WriteLiteral(" for=\"UpperCase\"");
            WriteLiteral(" style=\"width: 100%; \"");
            WriteLiteral(">");
            
            #line 138 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                                                          Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_UpperCase_Label"));

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                    </div>\r\n                    <div");
            WriteLiteral(" style=\"float: right;\"");
            WriteLiteral(">\r\n                        ");
            
            #line 140 "..\..\Views\Login\Login_ChangePassword.cshtml"
                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeCheckbox("UpperCase", Model.Policy_Item.UpperCase, "checkboxclass", "", "", "disabled")));

            #line default
            #line hidden
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <br /><br />\r\n                <div");
            WriteLiteral(" style=\"width:100%;\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" style=\"float:left;\"");
            WriteLiteral(" class=\"labelforcheckboxclasschangepassword\"");
            WriteLiteral(">\r\n                        <label");
            WriteLiteral(" for=\"Digits\"");
            WriteLiteral(" style=\"width: 100%; \"");
            WriteLiteral(">");
            
            #line 145 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                                                Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_Digits_Label"));

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                    </div>\r\n                    <div");
            WriteLiteral(" style=\"float: right;\"");
            WriteLiteral(">\r\n                        ");
            
            #line 147 "..\..\Views\Login\Login_ChangePassword.cshtml"
                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeCheckbox("Digits", Model.Policy_Item.Digits, "checkboxclass", "", "", "disabled")));

            #line default
            #line hidden
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <br /><br />\r\n                <div");
            WriteLiteral(" style=\"width:100%;\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" style=\"float:left;\"");
            WriteLiteral(" class=\"labelforcheckboxclasschangepassword\"");
            WriteLiteral(">\r\n                        <label");
            WriteLiteral(" for=\"Symbols\"");
            WriteLiteral(" style=\"width: 100%; \"");
            WriteLiteral(">");
            
            #line 152 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                                                 Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_Symbols_Label"));

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                    </div>\r\n                    <div");
            WriteLiteral(" style=\"float: right;\"");
            WriteLiteral(">\r\n                        ");
            
            #line 154 "..\..\Views\Login\Login_ChangePassword.cshtml"
                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeCheckbox("Symbols", Model.Policy_Item.Symbols, "checkboxclass", "", "", "disabled")));

            #line default
            #line hidden
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <br /><br />\r\n                <div");
            WriteLiteral(" style=\"width:100%; padding-top:8px;\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" style=\"float:left;\"");
            WriteLiteral(">\r\n                        <label");
            WriteLiteral(" style=\"width: 100%; \"");
            WriteLiteral(">");
            
            #line 159 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                          Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_MinimumLength_Label"));

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                    </div>\r\n                    <div");
            WriteLiteral(" style=\"float: right;\"");
            WriteLiteral(">\r\n                        <label");
            WriteLiteral(" style=\"width:25px; text-align:right; margin-right:3px;\"");
            WriteLiteral(">");
            
            #line 161 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                                                               Write(Model.Policy_Item.MinimumLength.ToString());

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                    </div>\r\n                </div>\r\n                <br /><br /><br />\r\n                ");
            
            #line 164 "..\..\Views\Login\Login_ChangePassword.cshtml"
           Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("btnClosePasswordPolicy", "btnClosePasswordPolicy", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Ok"), "btn_Big", "onclick='ShowHidePasswordPolicy();'", "width:100%;")));

            #line default
            #line hidden
            WriteLiteral("\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n                <div");
            WriteLiteral(" class=\"loginheadercontent\"");
            WriteLiteral("></div>\r\n            </div>\r\n            <form");
            WriteLiteral(" id=\"form_ChangePassword\"");
            WriteLiteral(" class=\"pagecontent\"");
            WriteLiteral(" style=\"margin-top: 100px;\"");
            WriteLiteral(">\r\n                <div");
            WriteLiteral(" data-role=\"content\"");
            WriteLiteral(">\r\n                    <center>\r\n                        <div");
            WriteLiteral(" style=\"color: black; text-align: left; vertical-align: middle; width:80%;\"");
            WriteLiteral(">\r\n                            <div");
            WriteLiteral(" style=\"float:left;\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"PolicyInfo\"");
            WriteLiteral(" style=\"width: 100%;\"");
            WriteLiteral(">");
            
            #line 178 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                                                      Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_Title_Label"));

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                            </div>\r\n                            <div");
            WriteLiteral(" style=\"float: right;\"");
            WriteLiteral(">\r\n                                ");
            
            #line 180 "..\..\Views\Login\Login_ChangePassword.cshtml"
                           Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("PolicyInfo", "PolicyInfo", "", "Infobutton", "onclick='ShowHidePasswordPolicy();'", "width: 40px; height:40px; cursor: pointer;")));

            #line default
            #line hidden
            WriteLiteral("\r\n                            </div>\r\n                            <br />\r\n                        </div>\r\n                        <br />\r\n                        <div");
            WriteLiteral(" class=\"divinput\"");
            WriteLiteral(" style=\"width:80%;\"");
            WriteLiteral(">\r\n                            ");
            
            #line 186 "..\..\Views\Login\Login_ChangePassword.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputPasswordTextBox("OldPassword", "", "inputTextPassPad8 requiredField required", "onkeyup='IsValidInputs();'", "", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_Current_Label"), "width: 100%; float: left;")));

            #line default
            #line hidden
            WriteLiteral("\r\n                            ");
            
            #line 187 "..\..\Views\Login\Login_ChangePassword.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "", "", "inputTextPassPad8 SpyButton", "onclick='TogglePassWordVisible(\"#OldPassword\");'", "")));

            #line default
            #line hidden
            WriteLiteral("\r\n                        </div>\r\n                        <br /><br />\r\n                        <div");
            WriteLiteral(" class=\"divinput\"");
            WriteLiteral(" style=\"width:80%;\"");
            WriteLiteral(">\r\n                            ");
            
            #line 191 "..\..\Views\Login\Login_ChangePassword.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputPasswordTextBox("NewPassword", "", "inputTextPassPad8 requiredField required", "onkeyup='IsValidInputs();'", "", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_New_Label"), "width: 100%; float: left;")));

            #line default
            #line hidden
            WriteLiteral("\r\n                            ");
            
            #line 192 "..\..\Views\Login\Login_ChangePassword.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "", "", "inputTextPassPad8 SpyButton", "onclick='TogglePassWordVisible(\"#NewPassword\");'", "")));

            #line default
            #line hidden
            WriteLiteral("\r\n                        </div>\r\n                        <br /><br />\r\n                        <div");
            WriteLiteral(" class=\"divinput\"");
            WriteLiteral(" style=\"width:80%;\"");
            WriteLiteral(">\r\n                            ");
            
            #line 196 "..\..\Views\Login\Login_ChangePassword.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputPasswordTextBox("ConfirmPassword", "", "inputTextPassPad8 requiredField required", "onkeyup='IsValidInputs();'", "", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("ChangePassword_Confirm_Label"), "width: 100%; float: left;")));

            #line default
            #line hidden
            WriteLiteral("\r\n                            ");
            
            #line 197 "..\..\Views\Login\Login_ChangePassword.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "", "", "inputTextPassPad8 SpyButton", "onclick='TogglePassWordVisible(\"#ConfirmPassword\");'", "")));

            #line default
            #line hidden
            WriteLiteral("\r\n                        </div>\r\n                        <br /><br /><br />\r\n\r\n                        ");
            
            #line 200 "..\..\Views\Login\Login_ChangePassword.cshtml"
                   Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("ChangePassword", "ChangePassword", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Ok"), "btn_Big", "onclick='SubmitChangePassword(this);'", "")));

            #line default
            #line hidden
            WriteLiteral("\r\n                        <br /><br />\r\n\r\n");
            
            #line 202 "..\..\Views\Login\Login_ChangePassword.cshtml"
                         if(Model.CanBeCancelled)
                        {

            #line default
            #line hidden
            WriteLiteral("                            <div>\r\n                                ");
            
            #line 204 "..\..\Views\Login\Login_ChangePassword.cshtml"
                           Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("CancelPasswordChange", "CancelPasswordChange", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Cancel"), "btn_Big", "onclick='Dashboard();'", "")));

            #line default
            #line hidden
            WriteLiteral("\r\n                                <br /><br />\r\n\r\n                            </div>\r\n");
            
            #line 208 "..\..\Views\Login\Login_ChangePassword.cshtml"
                        }

            #line default
            #line hidden
            WriteLiteral("                        ");
            
            #line 209 "..\..\Views\Login\Login_ChangePassword.cshtml"
                         if(!Model.CanBeCancelled)
                        {

            #line default
            #line hidden
            
            #line 211 "..\..\Views\Login\Login_ChangePassword.cshtml"
                       Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("", "LogoutLink", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Session_Back_Button"), "btn_Link", "onclick='Logout();'", "z-index:10;")));

            #line default
            #line hidden
            WriteLiteral("                            <br />");
            WriteLiteral("<br />\r\n");
            
            #line 212 "..\..\Views\Login\Login_ChangePassword.cshtml"
                        }

            #line default
            #line hidden
            WriteLiteral("                        <div");
            WriteLiteral(" class=\"divinput\"");
            WriteLiteral(">\r\n                            <label");
            WriteLiteral(" id=\"errormessage\"");
            WriteLiteral(" class=\"error\"");
            WriteLiteral(">");
            
            #line 214 "..\..\Views\Login\Login_ChangePassword.cshtml"
                                                    Write(Model.ErrorMessage);

            #line default
            #line hidden
            WriteLiteral("</label>\r\n                        </div>\r\n                    </center>\r\n                </div>\r\n            </form>\r\n        </div>\r\n    </div>\r\n    <div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\t");
        }
    }
}
#pragma warning restore 1591
