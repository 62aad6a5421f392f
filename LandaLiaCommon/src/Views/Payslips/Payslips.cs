#pragma warning disable 1591

namespace LandaLia.Common.Views.Payslips
{
    #line 1 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
    using PortableRazor;
    
    #line default
    #line hidden
    
    #line 4 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
    using LandaLia.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 5 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
    using LandaLia.Common.Models.Payslips;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Payslips : PortableRazor.ViewBase
    {
public Payslips_Models Model { get; set; }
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
"nt to C# as part of the querystring\r\n        function RefreshPayslipsRecords()" +
" {\r\n            var employeeid = document.getElementById(\'Employees\').value;\r" +
"\n            var payslips = document.getElementById(\'Payslips\').value;\r\n\r\n   " +
"         var qs = \"employeeid=\" + employeeid + \"&payslipId=\" + payslips;\r\n     " +
"       LandaLia.NavigateUri(\"hybrid:Pay_slips?\" + encodeURIComponent(qs))" +
";\r\n        }\r\n\r\n        function RefreshPaySlipDisplayYears() {\r\n            " +
"var employeeid = document.getElementById(\'Employees\').value;\r\n            var" +
" qs = \"employeeid=\" + employeeid;\r\n\r\n            LandaLia.NavigateUri(" +
"\"hybrid:Pay_slips?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n\r\n        fun" +
"ction OpenPDF(elm) {\r\n            var rowguid = $(elm).data(\'rowguid\');\r\n     " +
"       var filename = encodeURIComponent($(elm).data(\'name\'));\r\n\r\n           " +
" var qs = \"rowguid=\" + rowguid + \"&filename=\" + filename;\r\n            LandaLia" +
".NavigateUri(\"hybrid:OpenPDF?\" + encodeURIComponent(qs));\r\n        }\r" +
"\n\r\n        function Dashboard() {\r\n            LandaLia.NavigateUri(\"hy" +
"brid:Dashboard\");\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

#line 67 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"

#line default
#line hidden
#line 67 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
Write(Html.Raw(Html_Helpers.MakeInputButton("", "Dashboard", Html_Helpers.GetTranslation("Dashboard_Title"), "btn btnHeaderLeft", "onclick='Dashboard();'", "")));

#line default
#line hidden

WriteLiteral("\r\n                <div><h4>");

#line 68 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                    Write(Html_Helpers.GetTranslation("Dashboard_Pay_slips"));

#line default
#line hidden
WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n");

#line 72 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                    
                    
#line default
#line hidden

#line 73 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                     if (!string.IsNullOrEmpty(Model.ErrorMessage))
                    {
                        

#line default
#line hidden

WriteLiteral("                        <div");

WriteLiteral(" style=\"margin-top:10px; margin-left:20px;\"");

WriteLiteral(">\r\n                            <center>\r\n");

WriteLiteral("                                ");

#line 76 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                           Write(Model.ErrorMessage);

#line default
#line hidden

WriteLiteral("\r\n                            </center>\r\n                        </div>\r\n");

#line 78 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                    }
                    else
                    {
                        

#line default
#line hidden

WriteLiteral("                        <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" style=\"width: 70%; float: left;\"");

WriteLiteral(">\r\n                                <label>");

#line 82 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                  Write(Html_Helpers.GetTranslation("Payslips_Label_Employee"));

#line default
#line hidden

WriteLiteral("</label>\r\n                                <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

#line 84 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"

#line default
#line hidden
#line 84 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_Employees(Model.Get_MyEmployees(), Model.EmployeeId.ToString(), "Employees", "dropdownlistclass", "onchange='RefreshPaySlipDisplayYears()'")));

#line default
#line hidden

WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n      " +
"                      <div");

WriteLiteral(" style=\"width: 30%; float: left;\"");

WriteLiteral(">\r\n                                <label>");

#line 88 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                  Write(Html_Helpers.GetTranslation("Payslips_Label_Year"));

#line default
#line hidden

WriteLiteral("</label>\r\n                                <div");

WriteLiteral(" class=\"margintop5\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

#line 90 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"

#line default
#line hidden
#line 90 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_PaySlipDisplayYears(Model.Get_DisplayYears(), Model.PayslipId.ToString(), "Payslips", "dropdownlistclass width100per", "onchange='RefreshPayslipsRecords()'")));

#line default
#line hidden

WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n      " +
"                      <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n                        </div>\r\n");

WriteLiteral("                        <hr />\r\n");

WriteLiteral("                        <div");

WriteLiteral(" style=\"color: black;\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" id=\"PayslipRecords\"");

WriteLiteral(">\r\n");

#line 99 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                
                                    
#line default
#line hidden

#line 100 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                     if (Model.Listing != null && Model.Listing.Count > 0)
                                    {
                                        

#line default
#line hidden

#line 102 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                          
                                            foreach (var item in Model.Listing)
                                            {
                                            

#line default
#line hidden

WriteLiteral("                                        <div");

WriteAttribute("id", " id=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", item.FileSeqId, false)});

WriteLiteral(" data-rowguid=\"");

#line 104 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                                                                                                                   Write(item.Rowguid);

#line default
#line hidden

WriteLiteral("\"");

WriteLiteral(" data-name=\"");

#line 104 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                                                                                                                                              Write(item.Name);

#line default
#line hidden

WriteLiteral("\"");

WriteLiteral(" onclick=\"OpenPDF(this)\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" style=\"float: left; text-align: left; padding-left: 10px; padding-top: 3px\"");

WriteLiteral(">\r\n                                                <span>");

#line 106 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                                 Write(item.Name);

#line default
#line hidden

WriteLiteral("</span>\r\n                                            </div>\r\n                        " +
"                    <div");

WriteLiteral(" style=\"float: right; padding-top: 0px; padding-right: 10px;\"");

WriteLiteral(">\r\n                                                <img");

WriteAttribute("src", " src=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", item.ImageURL, false)});

WriteLiteral(" width=\"24\"");

WriteLiteral(" height=\"24\"");

WriteLiteral(" />\r\n                                            </div>\r\n                        " +
"                    <div");

WriteLiteral(" style=\"clear: both;\"");

WriteLiteral("></div>\r\n                                        </div>\r\n");

WriteLiteral("                                        <hr />\r\n");

#line 112 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                      
                                            }
                                        

#line default
#line hidden

#line 114 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                         
                                    }
                                    else
                                    {
                                        

#line default
#line hidden

WriteLiteral("                                    <div");

WriteLiteral(" style=\"margin-top:10px; margin-left:20px;\"");

WriteLiteral(">\r\n                                        <center>\r\n");

WriteLiteral("                                            ");

#line 119 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                       Write(Html_Helpers.GetTranslation("General_No_Data"));

#line default
#line hidden

WriteLiteral("\r\n                                        </center>\r\n                           " +
"         </div>\r\n");

#line 121 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                                    }
                                

#line default
#line hidden

WriteLiteral("                            </div>\r\n                        </div>\r\n");

#line 124 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                        

#line default
#line hidden

#line 125 "..\..\..\ApployedMobile.Common\Views\Payslips\Payslips.cshtml"
                    }
                

#line default
#line hidden

WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    " +
"<div");

WriteLiteral(" class=\"modal\"");

WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");

}
    }
}
#pragma warning restore 1591
