namespace LandaLia.Common.Views.MyData
{
    using System;
    using PortableRazor;
    using LandaLia.Shared;
    using LandaLia.Common.Helpers;
    using LandaLia.Common.Models.MyData;
    
    /// <summary>
    /// MyData view class.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class MyData : PortableRazor.ViewBase
    {
#line hidden
        
        #line 2 "../../Views/MyData/MyData.cshtml"
 public MyData_Models Model { get; set; }
        
        #line default
        #line hidden
        
        #line 4 "../../Views/MyData/MyData.cshtml"
 
    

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

WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r" +
"\n        // to a URL with a custom scheme that is registered in C#.\r\n    " +
"    // All values are sent to C# as part of the querystring\r\n\r\n        if" +
" (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function" +
" () {\r\n                $(\'.pagecontent\').addClass(\'paddingbottom60\');\r" +
"\n            });\r\n\r\n            $(window).resize(function () {\r\n       " +
"         // This will execute whenever the window is resized\r\n            " +
"    $(window).height(); // New height\r\n                $(window).width(" +
"); // New width\r\n            });\r\n        }\r\n\r\n        function OpenC" +
"amera() {\r\n            var employeeid = $(\'#PhotoEmployeeId\').data(\'emp" +
"loyeeid\');\r\n            var origin = \"mydata\";\r\n\r\n            var qs" +
" = \"origin=\" + origin + \"&employeeid=\" + employeeid;\r\n            " +
"LandaLia.NavigateUri(\"hybrid:OpenCamera?\" + encodeURIComponent(qs));\r\n   " +
"     }\r\n\r\n        function OpenGallery() {\r\n            var employeeid " +
"= $(\'#PhotoEmployeeId\').data(\'employeeid\');\r\n            var origin = \"my" +
"data\";\r\n\r\n            var qs = \"origin=\" + origin + \"&employeeid=\" + empl" +
"oyeeid;\r\n            LandaLia.NavigateUri(\"hybrid:OpenGallery?\" + e" +
"ncodeURIComponent(qs));\r\n        }\r\n\r\n        function CameraPopup() {\r\n" +
"            $(\'#ChangePhotoChoices\').toggle();\r\n        }\r\n\r\n        " +
"function MyData_Edit() {\r\n            LandaLia.NavigateUri(\"hybrid" +
":My_data?edit=1\");\r\n        }\r\n\r\n        function MyData_History() {\r\n" +
"            LandaLia.NavigateUri(\"hybrid:My_data_History\");\r\n      " +
"  }\r\n\r\n        function Refresh_MyData() {\r\n            LandaLia." +
"NavigateUri(\"hybrid:My_data?\");\r\n        }\r\n\r\n        function Dashboar" +
"d() {\r\n            LandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n      " +
"  }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");


#line 53 "../../Views/MyData/MyData.cshtml"
           Write(Html.Raw(Html_Helpers.MakeInputButton("", "Dashboard", Html_Helpers.GetTranslation("Dashboard_Title"), "btn btnHeaderLeft", "onclick='Dashboard();'",  "")));

#line default
#line hidden

WriteLiteral("\r\n                <div><h4>");

#line 54 "../../Views/MyData/MyData.cshtml"
                    Write(Html_Helpers.GetTranslation("Dashboard_My_data"));

#line default
#line hidden

WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n\r\n");

#line 57 "../../Views/MyData/MyData.cshtml"
                
#line default
#line hidden

#line 57 "../../Views/MyData/MyData.cshtml"
                 if (!string.IsNullOrEmpty(Model.ErrorMessage))
                {

#line default
#line hidden

WriteLiteral("                    <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                        <center>\r\n");

WriteLiteral("                            ");


#line 61 "../../Views/MyData/MyData.cshtml"
                       Write(Model.ErrorMessage);

#line default
#line hidden

WriteLiteral("\r\n                        </center>\r\n                    </div>\r\n");

#line 64 "../../Views/MyData/MyData.cshtml"
                }
                else
                {

#line default
#line hidden

WriteLiteral("                    <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"smallerfont\"");

WriteLiteral(" style=\"padding-bottom:20px; padding-top:8px;\"");

WriteLiteral(">\r\n");

#line 66 "../../Views/MyData/MyData.cshtml"
                           
#line default
#line hidden

#line 66 "../../Views/MyData/MyData.cshtml"
                            if (Model.ItemToDisplay != null)
                            {

#line default
#line hidden

WriteLiteral("                                <div");

WriteLiteral(" id=\"PhotoEmployeeId\"");

WriteLiteral(" data-employeeid=\"");


#line 68 "../../Views/MyData/MyData.cshtml"
                                                              Write(Model.ItemToDisplay.EmployeeId);

#line default
#line hidden

WriteLiteral("\"");

WriteLiteral(">\r\n                                    <center>\r\n                                        " +
"<div");

WriteLiteral(" style=\"color:gray; font-size:0.7em; margin-bottom:10px;\"");

WriteLiteral(">");


#line 70 "../../Views/MyData/MyData.cshtml"
                                                                                                                       Write(Html_Helpers.GetTranslation("MyData_Change_Photo_InfoText"));

#line default
#line hidden

WriteLiteral("</div>\r\n");

#line 71 "../../Views/MyData/MyData.cshtml"
                                                
#line default
#line hidden

#line 71 "../../Views/MyData/MyData.cshtml"
                                                 if (!string.IsNullOrEmpty(Model.ItemToDisplay.Photo))
                                                {

#line default
#line hidden

WriteLiteral("                                            <img");

WriteAttribute("src", " src=\"", "\"", new System.Tuple<string, object, bool>("", "data:image/png;base64,", true), new System.Tuple<string, object, bool>(" ", Model.ItemToDisplay.Photo, false));

WriteLiteral(" class=\"borderradius5 \"");

WriteLiteral(" />\r\n");

#line 72 "../../Views/MyData/MyData.cshtml"
                                                }
                                                else
                                                {

#line default
#line hidden

WriteLiteral("                                            <img");

WriteAttribute("src", " src=\"", "\"", new System.Tuple<string, object, bool>("", Model.ItemToDisplay.ImageUrl, false));

WriteAttribute("alt", " alt=\"", "\"", new System.Tuple<string, object, bool>("", Model.ItemToDisplay.ImageUrl, false));

WriteLiteral(" width=\"120\"");

WriteLiteral(" height=\"120\"");

WriteLiteral(" class=\"borderradius5\"");

WriteLiteral(" />\r\n");

#line 74 "../../Views/MyData/MyData.cshtml"
                                                }

#line default
#line hidden

WriteLiteral("                                    </center>\r\n\r\n                                   " +
" <div");

WriteLiteral(" style=\"float:right; margin-right:10px;\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" style=\"text-align:right; margin-right:10px;\"");

WriteLiteral(">\r\n                                            <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"ChangePhoto\"");

WriteLiteral(" style=\"text-decoration:none;\"");

WriteLiteral(" onclick=\"CameraPopup();\"");

WriteLiteral(">");


#line 81 "../../Views/MyData/MyData.cshtml"
                                                                                                     Write(Html_Helpers.GetTranslation("MyData_Change_Photo_LinkText"));

#line default
#line hidden

WriteLiteral("</a>\r\n                                        </div>\r\n                            " +
"            <div");

WriteLiteral(" id=\"ChangePhotoChoices\"");

WriteLiteral(" style=\"display:none; background-color:lightgray; margin-top:5px; padding:" +
" 10px; text-align:right;\"");

WriteLiteral(" class=\"borderradius5\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" type=\"button\"");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>("", Html_Helpers.GetTranslation("General_Camera_Text"), false));

WriteLiteral(" onclick=\"OpenCamera();\"");

WriteLiteral(" class=\"btnfooter widthauto marginright10\"");

WriteLiteral(" />\r\n                                            <input");

WriteLiteral(" type=\"button\"");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>("", Html_Helpers.GetTranslation("General_Gallery_Text"), false));

WriteLiteral(" onclick=\"OpenGallery();\"");

WriteLiteral(" class=\"btnfooter widthauto\"");

WriteLiteral(" />\r\n                                        </div>\r\n                                  " +
"  </div>\r\n                                </div>\r\n");

WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <hr />\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20 boldfont\"");

WriteLiteral(">\r\n                                    <u>");


#line 99 "../../Views/MyData/MyData.cshtml"
                                  Write(Html_Helpers.GetTranslation("MyData_Address_Detail_Title"));

#line default
#line hidden

WriteLiteral("</u>\r\n                                </div>\r\n");

WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 103 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_Address_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <span>");


#line 104 "../../Views/MyData/MyData.cshtml"
                                     Write(Model.ItemToDisplay.Address);

#line default
#line hidden

WriteLiteral("</span>\r\n                                </div>\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 106 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_HomeNumber_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <span>");


#line 107 "../../Views/MyData/MyData.cshtml"
                                     Write(Model.ItemToDisplay.HomeNumber);

#line default
#line hidden

WriteLiteral("</span>\r\n                                </div>\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 109 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_PostCode_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <span>");


#line 110 "../../Views/MyData/MyData.cshtml"
                                     Write(Model.ItemToDisplay.PostCode);

#line default
#line hidden

WriteLiteral("</span>\r\n                                </div>\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 112 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_City_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <span>");


#line 113 "../../Views/MyData/MyData.cshtml"
                                     Write(Model.ItemToDisplay.City);

#line default
#line hidden

WriteLiteral("</span>\r\n                                </div>\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 115 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_CountryName_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <span>");


#line 116 "../../Views/MyData/MyData.cshtml"
                                     Write(Model.ItemToDisplay.Country_Name);

#line default
#line hidden

WriteLiteral("</span>\r\n                                </div>\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 118 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_Private_Email_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <a");

WriteAttribute("href", " href=\"", "\"", new System.Tuple<string, object, bool>("", "mailto:", true), new System.Tuple<string, object, bool>("", Model.ItemToDisplay.Private_Email, false));

WriteLiteral(">");


#line 119 "../../Views/MyData/MyData.cshtml"
                                                                                       Write(Model.ItemToDisplay.Private_Email);

#line default
#line hidden

WriteLiteral("</a>\r\n                                </div>\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 121 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_LandLineNumber_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <a");

WriteAttribute("href", " href=\"", "\"", new System.Tuple<string, object, bool>("", "tel:", true), new System.Tuple<string, object, bool>("", Model.ItemToDisplay.LandLine_Number, false));

WriteLiteral(">");


#line 122 "../../Views/MyData/MyData.cshtml"
                                                                                    Write(Model.ItemToDisplay.LandLine_Number);

#line default
#line hidden

WriteLiteral("</a>\r\n                                </div>\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 124 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_MobileNumber_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <a");

WriteAttribute("href", " href=\"", "\"", new System.Tuple<string, object, bool>("", "tel:", true), new System.Tuple<string, object, bool>("", Model.ItemToDisplay.Mobile_Number, false));

WriteLiteral(">");


#line 125 "../../Views/MyData/MyData.cshtml"
                                                                                   Write(Model.ItemToDisplay.Mobile_Number);

#line default
#line hidden

WriteLiteral("</a>\r\n                                </div>\r\n");

WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <hr />\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20 boldfont\"");

WriteLiteral(">\r\n                                    <u>");


#line 131 "../../Views/MyData/MyData.cshtml"
                                  Write(Html_Helpers.GetTranslation("MyData_MaritalStatus_Title"));

#line default
#line hidden

WriteLiteral("</u>\r\n                                </div>\r\n");

WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                    <label>");


#line 135 "../../Views/MyData/MyData.cshtml"
                                      Write(Html_Helpers.GetTranslation("MyData_MaritalStatus_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                    <span>");


#line 136 "../../Views/MyData/MyData.cshtml"
                                     Write(Model.ItemToDisplay.Marital_Status);

#line default
#line hidden

WriteLiteral("</span>\r\n                                </div>\r\n");

#line 138 "../../Views/MyData/MyData.cshtml"
                                
#line default
#line hidden

#line 138 "../../Views/MyData/MyData.cshtml"
                                 if (Model.ItemToDisplay.IsWoman)
                                {

#line default
#line hidden

WriteLiteral("                                    <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                        <label>");


#line 140 "../../Views/MyData/MyData.cshtml"
                                          Write(Html_Helpers.GetTranslation("MyData_PartnerLastName_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                        <span>");


#line 141 "../../Views/MyData/MyData.cshtml"
                                         Write(Model.ItemToDisplay.Partner_LastName);

#line default
#line hidden

WriteLiteral("</span>\r\n                                    </div>\r\n");

WriteLiteral("                                    <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                        <label>");


#line 143 "../../Views/MyData/MyData.cshtml"
                                          Write(Html_Helpers.GetTranslation("MyData_PartnerInfix_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                        <span>");


#line 144 "../../Views/MyData/MyData.cshtml"
                                         Write(Model.ItemToDisplay.Partner_Infix);

#line default
#line hidden

WriteLiteral("</span>\r\n                                    </div>\r\n");

WriteLiteral("                                    <div");

WriteLiteral(" class=\"paddingtop6marginleft20\"");

WriteLiteral(">\r\n                                        <label>");


#line 146 "../../Views/MyData/MyData.cshtml"
                                          Write(Html_Helpers.GetTranslation("MyData_UserName_Label"));

#line default
#line hidden

WriteLiteral(" :</label>\r\n                                        <span>");


#line 147 "../../Views/MyData/MyData.cshtml"
                                         Write(Model.ItemToDisplay.UserName);

#line default
#line hidden

WriteLiteral("</span>\r\n                                    </div>\r\n");

#line 149 "../../Views/MyData/MyData.cshtml"
                                }

#line default
#line hidden

WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <hr />\r\n");

#line 152 "../../Views/MyData/MyData.cshtml"
                            }
                            else
                            {

#line default
#line hidden

WriteLiteral("                                <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                                    <center>\r\n");

WriteLiteral("                                        ");


#line 156 "../../Views/MyData/MyData.cshtml"
                                   Write(Html_Helpers.GetTranslation("General_No_Data"));

#line default
#line hidden

WriteLiteral("\r\n                                    </center>\r\n                                </" +
"div>\r\n");

#line 159 "../../Views/MyData/MyData.cshtml"
                            }

#line default
#line hidden

WriteLiteral("                        </div>\r\n                    </div>\r\n");

#line 163 "../../Views/MyData/MyData.cshtml"
                }

#line default
#line hidden

WriteLiteral("\r\n\r\n\r\n\r\n\r\n            </div>\r\n        </div>\r\n");

#line 176 "../../Views/MyData/MyData.cshtml"
         if (string.IsNullOrEmpty(Model.ErrorMessage))
        {

#line default
#line hidden

WriteLiteral("            <div");

WriteLiteral(" class=\"footer\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"footercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");


#line 179 "../../Views/MyData/MyData.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton("", "", Html_Helpers.GetTranslation("MyData_Edit_Button_Text"), "btnfooter btnfooterleft", "onclick='MyData_Edit();'", "")));

#line default
#line hidden

WriteLiteral("\r\n");

WriteLiteral("                    ");


#line 180 "../../Views/MyData/MyData.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton("", "History", Html_Helpers.GetTranslation("General_History_Button"), "btnfooter btnfooterright", "onclick='MyData_History();'", "")));

#line default
#line hidden

WriteLiteral("\r\n                </div>\r\n            </div>\r\n");

#line 183 "../../Views/MyData/MyData.cshtml"
        }

#line default
#line hidden

WriteLiteral("    </div>\r\n    <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

        }
    }
}
