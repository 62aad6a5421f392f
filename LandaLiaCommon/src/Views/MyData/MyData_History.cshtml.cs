using LandaLia.Common.Helpers;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System;
using PortableRazor;
using LandaLia.Common.Server;
using LandaLia.Common.Models.MyData;
namespace LandaLia.Common.Views.MyData
{
	#line 1 "..\..\Views\MyData\MyData_History.cshtml"
using LandaLia.Common.Models.MyData;

#line default
#line hidden

	[GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
	public class MyData_History : ViewBase
	{
#line hidden
		public List<LandaLia.Common.Models.MyData.MyDataHistory_Item> Model { get; set; }

public override void Execute()
{
WriteLiteral("    ");
WriteLiteral("<html>\r\n    <head>\r\n        <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"style.css\"");

WriteLiteral(" />\r\n        <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"jquery331.txt\"");

WriteLiteral("></script>\r\n        <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"customjs.txt\"");

WriteLiteral("></script>\r\n\r\n        <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n            // This javascript method calls C# by setting the browser\r\n      " +
"      // to a URL with a custom scheme that is registered in C#.\r\n            // Al" +
"l values are sent to C# as part of the querystring\r\n\r\n            function MyData(" +
") {\r\n                LandaLia.NavigateUri(\"hybrid:My_data?\");\r\n            }" +
"\r\n\r\n        </script>\r\n    </head>\r\n    <body>\r\n        <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n                    ");

	#line 33 "..\..\Views\MyData\MyData_History.cshtml"
Write(Html.Raw(Html_Helpers.MakeInputButton("", "MyData", Html_Helpers.GetTranslation("Dashboard_My_data"), "btn btnHeaderLeft", "onclick='MyData();'")));

#line default
#line hidden
WriteLiteral("\r\n                    <div><h4>");

	#line 34 "..\..\Views\MyData\MyData_History.cshtml"
                        Write(Html_Helpers.GetTranslation("MyData_History_Title"));

#line default
#line hidden
WriteLiteral("</h4></div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"smallestfont\"");

WriteLiteral(" style=\"width: 100%; margin: 0 auto;\"");

WriteLiteral(">\r\n                            <div>\r\n");

	#line 39 "..\..\Views\MyData\MyData_History.cshtml"
                                 if (Model != null && Model.Count > 0)
                                {
                                    foreach (MyDataHistory_Item historyItem in Model)
                                    {
										

#line default
#line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"padding-top:10px; padding-left:10px;\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" style=\"width:20%; float: left; overflow:hidden;\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

	#line 44 "..\..\Views\MyData\MyData_History.cshtml"
                                           Write(historyItem.Date);

#line default
#line hidden
WriteLiteral(" :\r\n                                            </div>\r\n                                    " +
"        <div");

WriteLiteral(" style=\"width:80%; float: left; overflow:hidden;\"");

WriteLiteral(">\r\n");

	#line 46 "..\..\Views\MyData\MyData_History.cshtml"
                                                    if (!String.IsNullOrEmpty(historyItem.Partner_LastName))
                                                    {
														

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 48 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_PartnerLastName_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 49 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.Partner_LastName);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 50 "..\..\Views\MyData\MyData_History.cshtml"
                                                    }

#line default
#line hidden
WriteLiteral("                                                ");

	#line 51 "..\..\Views\MyData\MyData_History.cshtml"
                                                 if (!String.IsNullOrEmpty(historyItem.Marital_Status))
                                                {
													

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 53 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_MaritalStatus_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 54 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.Marital_Status);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 55 "..\..\Views\MyData\MyData_History.cshtml"
                                                }

#line default
#line hidden
WriteLiteral("                                                ");

	#line 56 "..\..\Views\MyData\MyData_History.cshtml"
                                                 if (!String.IsNullOrEmpty(historyItem.UserName))
                                                {
													

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 58 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_UserName_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 59 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.UserName);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 60 "..\..\Views\MyData\MyData_History.cshtml"
                                                }

#line default
#line hidden
WriteLiteral("                                                ");

	#line 61 "..\..\Views\MyData\MyData_History.cshtml"
                                                 if (!String.IsNullOrEmpty(historyItem.HomeNumber))
                                                {
													

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 63 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_HomeNumber_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 64 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.HomeNumber);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 65 "..\..\Views\MyData\MyData_History.cshtml"
                                                }

#line default
#line hidden
WriteLiteral("                                                ");

	#line 66 "..\..\Views\MyData\MyData_History.cshtml"
                                                 if (!String.IsNullOrEmpty(historyItem.Country_Name))
                                                {
													

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 68 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_CountryName_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 69 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.Country_Name);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 70 "..\..\Views\MyData\MyData_History.cshtml"
                                                }

#line default
#line hidden
WriteLiteral("                                                ");

	#line 71 "..\..\Views\MyData\MyData_History.cshtml"
                                                 if (!String.IsNullOrEmpty(historyItem.PostCode))
                                                {
													

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 73 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_PostCode_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 74 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.PostCode);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 75 "..\..\Views\MyData\MyData_History.cshtml"
                                                }

#line default
#line hidden
WriteLiteral("                                                ");

	#line 76 "..\..\Views\MyData\MyData_History.cshtml"
                                                 if (!String.IsNullOrEmpty(historyItem.Address))
                                                {
													

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 78 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_Address_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 79 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.Address);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 80 "..\..\Views\MyData\MyData_History.cshtml"
                                                }

#line default
#line hidden
WriteLiteral("                                                ");

	#line 81 "..\..\Views\MyData\MyData_History.cshtml"
                                                 if (!String.IsNullOrEmpty(historyItem.Partner_Infix))
                                                {
													

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 83 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_PartnerInfix_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 84 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.Partner_Infix);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 85 "..\..\Views\MyData\MyData_History.cshtml"
                                                }

#line default
#line hidden
WriteLiteral("                                                ");

	#line 86 "..\..\Views\MyData\MyData_History.cshtml"
                                                 if (!String.IsNullOrEmpty(historyItem.City))
                                                {
													

#line default
#line hidden
WriteLiteral("                                                    <div>\r\n                     " +
"                                   <label>");

	#line 88 "..\..\Views\MyData\MyData_History.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_City_Label"));

#line default
#line hidden
WriteLiteral(" :</label>\r\n                                                        <span");

WriteLiteral(" class=\"boldfont\"");

WriteLiteral(">");

	#line 89 "..\..\Views\MyData\MyData_History.cshtml"
                                                                         Write(historyItem.City);

#line default
#line hidden
WriteLiteral("</span>\r\n                                                    </div>\r\n");

	#line 90 "..\..\Views\MyData\MyData_History.cshtml"
                                                }

#line default
#line hidden
WriteLiteral("\r\n                                            </div>\r\n                            " +
"                <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                                        </div>\r\n");

	#line 93 "..\..\Views\MyData\MyData_History.cshtml"
                                    }
                                }
                                else
                                {
                                    

#line default
#line hidden
WriteLiteral("                                    <div");

WriteLiteral(" style=\"margin-top:10px;\"");

WriteLiteral(">\r\n                                        <center>\r\n");

WriteLiteral("                                            ");

	#line 97 "..\..\Views\MyData\MyData_History.cshtml"
                                       Write(Html_Helpers.GetTranslation("General_No_Data"));

#line default
#line hidden
WriteLiteral("\r\n                                        </center>\r\n                       " +
"             </div>\r\n");

	#line 99 "..\..\Views\MyData\MyData_History.cshtml"
                                }

#line default
#line hidden
WriteLiteral("                            </div>\r\n                        </div>\r\n         " +
"           </div>\r\n                </div>\r\n            </div>\r\n        </div" +
">\r\n        <div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n    </body>\r\n</html>\r\n");

}

}
}
