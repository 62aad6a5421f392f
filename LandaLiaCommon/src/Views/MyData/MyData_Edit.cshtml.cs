using LandaLia.Common.Helpers;
using LandaLia.Common.Models.MyData;
using LandaLia.Common.Server;
using PortableRazor;
using System;
using System.CodeDom.Compiler;

namespace LandaLia.Common.Views.MyData
{
    [GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.7.0.452")]
    public class MyData_Edit : ViewBase
	{
#line hidden
        public LandaLia.Common.Models.MyData.MyData_Edit_Models Model { get; set; }

        public override void Execute()
        {
#line 1 "..\..\Views\MyData\MyData_Edit.cshtml"
  
    string urlPath = "MyData/MyData_Edit";

#line default
#line hidden
#line 7 "..\..\Views\MyData\MyData_Edit.cshtml"
     if (ServerConn.IsLocalIPAddress())
    {
        
        
        urlPath = "MyData_Edit";
    }

#line default
#line hidden
#line 13 "..\..\Views\MyData\MyData_Edit.cshtml"

#line default
#line hidden
#line 13 "..\..\Views\MyData\MyData_Edit.cshtml"
    Write(Include(PortableRazor.Plugin.UrlMapPlugin.ScriptUrl("style.css")));

#line default
#line hidden
#line 14 "..\..\Views\MyData\MyData_Edit.cshtml"
                 

#line default
#line hidden
#line 15 "..\..\Views\MyData\MyData_Edit.cshtml"
Write(Include(PortableRazor.Plugin.UrlMapPlugin.ScriptUrl("jquery331.txt")));

#line default
#line hidden
#line 16 "..\..\Views\MyData\MyData_Edit.cshtml"
                      

#line default
#line hidden
#line 17 "..\..\Views\MyData\MyData_Edit.cshtml"
Write(Include(PortableRazor.Plugin.UrlMapPlugin.ScriptUrl("customjs.txt")));

#line default
#line hidden
#line 18 "..\..\Views\MyData\MyData_Edit.cshtml"
               
#line default
#line hidden

            WriteLiteral("<html>\r\n<head>\r\n    <link");
            WriteLiteral(" rel=\"stylesheet\"");
            WriteLiteral(" href=\"");
#line 20 "..\..\Views\MyData\MyData_Edit.cshtml"
                             Write("/" + urlPath);

#line default
#line hidden
            WriteLiteral("/style.css\"");
            WriteLiteral(" />\r\n    <script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"");
#line 21 "..\..\Views\MyData\MyData_Edit.cshtml"
                                  Write("/" + urlPath);

#line default
#line hidden
            WriteLiteral("/jquery331.txt\"");
            WriteLiteral("></script>\r\n    <script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"");
#line 22 "..\..\Views\MyData\MyData_Edit.cshtml"
                                  Write("/" + urlPath);

#line default
#line hidden
            WriteLiteral("/customjs.txt\"");
            WriteLiteral("></script>\r\n\r\n    <script");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(@">

        // This javascript method calls C# by setting the browser
        // to a URL with a custom scheme that is registered in C#.
        // All values are sent to C# as part of the querystring

        //var startItems;

        function SendFormValues(elm) {
            name = ""#startdatum"";
            d = $(name).val();            
            if (jq.ValidateDate(d))
            {
                var qs = """";
                var elms = document.getElementById(""form_Submit"").elements;

                for (var i = 0; i < elms.length; i++) {
                    if (elms[i].id != """" && elms[i].id != ""startdatumText"")
                        qs += ""&"" + elms[i].id + ""="" + encodeURIComponent(elms[i].value);
                }

                if (elms.length > 0)
                    qs = qs.substring(1);

                LandaLia.NavigateUri(""hybrid:"" + elm.name + ""?"" + encodeURIComponent(qs));
            }
        }

        if (typeof $ != ""undefined"") {

            $(document).ready(function () {
                    $('#ToggleAddress').bind('click', function () {
                    $(""#detailsid"").toggle();
                    if ($(this).hasClass('buttonmin')) {
                        $(this).addClass('buttonplus');
                        $(this).removeClass('buttonmin');
                    }
                    else {
                        $(this).addClass('buttonmin');
                        $(this).removeClass('buttonplus');
                        if ($('#ToggleMarital').hasClass('buttonmin'))
                            $('#ToggleMarital').trigger('click');
                    }

                });

                $('#ToggleMarital').bind('click', function () {
                    $(""#maritalid"").toggle();
                    if ($(this).hasClass('buttonmin')) {
                        $(this).addClass('buttonplus');
                        $(this).removeClass('buttonmin');
                    }
                    else {
                        $(this).addClass('buttonmin');
                        $(this).removeClass('buttonplus');
                        if ($('#ToggleAddress').hasClass('buttonmin'))
                            $('#ToggleAddress').trigger('click');

                    }
                });

                //startItems = convertSerializedArray($(""form :input""));

                $('#startdatum').bind('change', function () {
                    LandaLia.UpdateDateTextbox($(""#startdatum""), ""#startdatumText"");
                });

                $('.pagecontent').addClass('paddingbottom60');

             
            });

            $(window).resize(function () {
                // This will execute whenever the window is resized
                $(window).height(); // New height
                $(window).width(); // New width
            });
        }


        //function convertSerializedArray(a) {
        //    var r = {};
        //    for (var i = 0; i < a.length; i++) {
        //        if (a !== undefined && a[i].id != """" && a[i].id != ""startdatumText"" && a[i].id != ""startdatum"") {
        //            r[i] = a[i].id + ""="" +a[i].value;
        //        }
        //    }
        //    return r;
        //}

        //function hashDiff(h1, h2) {
        //    var d = """";
        //    for (k in h2) {
        //        if (h1[k] !== h2[k])
        //        {
        //            d += ""&"" + h2[k];
        //        }
        //    }
        //    return d;
        //}

        function MyData() {
            LandaLia.NavigateUri(""hybrid:My_data?"");
        }

        function UpdatePickedDates()
        {
            LandaLia.SetAndCheckDate(""startdatumCombined"", ""startdatum"");
        }


    </script>
</head>
<body>
    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n                ");
#line 154 "..\..\Views\MyData\MyData_Edit.cshtml"

#line default
#line hidden
#line 154 "..\..\Views\MyData\MyData_Edit.cshtml"
            Write(Html.Raw(Html_Helpers.MakeInputButton("", "MyData", Html_Helpers.GetTranslation("Dashboard_My_data"), "btn btnHeaderLeft", "onclick='MyData();'")));

#line default
#line hidden

            WriteLiteral("\r\n                <div><h4>");
#line 155 "..\..\Views\MyData\MyData_Edit.cshtml"
                    Write(Html_Helpers.GetTranslation("MyData_Edit_Title"));

#line default
#line hidden
            WriteLiteral("</h4></div>\r\n            </div>\r\n            <form");
            WriteLiteral(" id=\"form_Submit\"");
            WriteLiteral(" class=\"pagecontent\"");
            WriteLiteral(">\r\n                ");
#line 158 "..\..\Views\MyData\MyData_Edit.cshtml"

#line default
#line hidden
#line 158 "..\..\Views\MyData\MyData_Edit.cshtml"
            Write(Html.Raw(Html_Helpers.MakeInputHidden("werknemerid", Model.MyData_Item.EmployeeId.ToString())));

#line default
#line hidden

            WriteLiteral("\r\n                <div");
            WriteLiteral(" data-role=\"content\"");
            WriteLiteral(">\r\n                        <div");
            WriteLiteral(" class=\"smallerfont\"");
            WriteLiteral(">\r\n                            <label");
            WriteLiteral(" for=\"startdatum\"");
            WriteLiteral(">");
#line 161 "..\..\Views\MyData\MyData_Edit.cshtml"
                                        Write(Html_Helpers.GetTranslation("Label_StartDate"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                            <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                ");
#line 163 "..\..\Views\MyData\MyData_Edit.cshtml"
                            Write(Html.Raw(Html_Helpers.MakeInputDate("startdatum", Model.MyData_Item.StartDate.ToString("yyyy-MM-dd"), "dropdownlistclass outsidewindowposition")));

#line default
#line hidden
#line 163 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                                                                                                                 

#line default
#line hidden
#line 164 "..\..\Views\MyData\MyData_Edit.cshtml"
                                 
                                    if (Html_Helpers.IsIOS14Plus())
                                    {
                                

#line default
#line hidden
#line 167 "..\..\Views\MyData\MyData_Edit.cshtml"
                            Write(Html.Raw(Html_Helpers.MakeInputDateBox("startdatumCombined", Convert.ToDateTime(Model.MyData_Item.StartDate).ToString("dd-MM-yyyy"), "dropdownlistclass width100per", "onchange='UpdatePickedDates()'", "readonly='readonly'")));

#line default
#line hidden
#line 167 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                                                                                                                                                                                                 
                                    }
                                    else
                                    {
                                

#line default
#line hidden
#line 171 "..\..\Views\MyData\MyData_Edit.cshtml"
                            Write(Html.Raw(Html_Helpers.MakeInputTextBox("startdatumText", Convert.ToDateTime(Model.MyData_Item.StartDate).ToString("dd-MM-yyyy"), "inputTextPass width100per", "onclick='LandaLia.SetDateTextbox(\"#startdatum\");'", "readonly='readonly'")));

#line default
#line hidden
#line 171 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                                                                                                                                                                            
                                    }
                                

#line default
#line hidden

            WriteLiteral("                            </div>\r\n                        </div>\r\n                        <hr />\r\n                        <div");
            WriteLiteral(" id=\"ToggleAddress\"");
            WriteLiteral(" class=\"buttonmin\"");
            WriteLiteral(">\r\n                            <h5><u>");
#line 178 "..\..\Views\MyData\MyData_Edit.cshtml"
                              Write(Html_Helpers.GetTranslation("MyData_Address_Detail_Title"));

#line default
#line hidden
            WriteLiteral("</u></h5>\r\n                        </div>\r\n\r\n                        <div");
            WriteLiteral(" id=\"detailsid\"");
            WriteLiteral(" class=\"smallerfont\"");
            WriteLiteral(">\r\n                            <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"straatnaam\"");
            WriteLiteral(">");
#line 182 "..\..\Views\MyData\MyData_Edit.cshtml"
                                              Write(Html_Helpers.GetTranslation("MyData_Address_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 184 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputTextBox("straatnaam", Model.MyData_Item.Address, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n\r\n                " +
"            <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"huisnummer\"");
            WriteLiteral(">");
#line 189 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                Write(Html_Helpers.GetTranslation("MyData_HomeNumber_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 191 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputTextBox("huisnummer", Model.MyData_Item.HomeNumber, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n\r\n                " +
"            <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"postcode\"");
            WriteLiteral(">");
#line 196 "..\..\Views\MyData\MyData_Edit.cshtml"
                                            Write(Html_Helpers.GetTranslation("MyData_PostCode_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 198 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputTextBox("postcode", Model.MyData_Item.PostCode, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n\r\n       " +
"                     <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"woonplaats\"");
            WriteLiteral(">");
#line 203 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                Write(Html_Helpers.GetTranslation("MyData_City_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 205 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputTextBox("woonplaats", Model.MyData_Item.City, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n\r\n       " +
"                     <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"land\"");
            WriteLiteral(">");
#line 210 "..\..\Views\MyData\MyData_Edit.cshtml"
                                        Write(Html_Helpers.GetTranslation("MyData_CountryName_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 212 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_PickListValues(Model.Get_PickListValues("persoonlijkegegevens", "land"), Model.MyData_Item.Country_Id.ToString(), "land", "dropdownlistclass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n\r\n       " +
"                     <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"emailadres\"");
            WriteLiteral(">");
#line 217 "..\..\Views\MyData\MyData_Edit.cshtml"
                                            Write(Html_Helpers.GetTranslation("MyData_Private_Email_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 219 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputTextBox("emailadres", Model.MyData_Item.Private_Email, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n\r\n       " +
"                     <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"telefoonnummer\"");
            WriteLiteral(">");
#line 224 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                    Write(Html_Helpers.GetTranslation("MyData_LandLineNumber_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 226 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputTextBox("telefoonnummer", Model.MyData_Item.LandLine_Number, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n\r\n       " +
"                     <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                <label");
            WriteLiteral(" for=\"mobielnummer\"");
            WriteLiteral(">");
#line 231 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                    Write(Html_Helpers.GetTranslation("MyData_MobileNumber_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 233 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeInputTextBox("mobielnummer", Model.MyData_Item.Mobile_Number, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n          " +
"              </div>\r\n\r\n                        <div");
            WriteLiteral(" id=\"ToggleMarital\"");
            WriteLiteral(" class=\"buttonplus\"");
            WriteLiteral(">\r\n                            <h5><u>");
#line 239 "..\..\Views\MyData\MyData_Edit.cshtml"
                              Write(Html_Helpers.GetTranslation("MyData_MaritalStatus_Title"));

#line default
#line hidden
            WriteLiteral("</u></h5>\r\n                        </div>\r\n\r\n                        <div");
            WriteLiteral(" id=\"maritalid\"");
            WriteLiteral(" style=\"display:none;\"");
            WriteLiteral(" class=\"smallerfont\"");
            WriteLiteral(">\r\n                            <div>\r\n                                <label");
            WriteLiteral(" for=\"burgerlijkestaat\"");
            WriteLiteral(">");
#line 243 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                      Write(Html_Helpers.GetTranslation("MyData_MaritalStatus_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                    ");
#line 245 "..\..\Views\MyData\MyData_Edit.cshtml"
                               Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_PickListValues(Model.Get_PickListValues("persoonlijkegegevens", "burgerlijkestaat"), Model.MyData_Item.Marital_StatusId.ToString(), "burgerlijkestaat", "dropdownlistclass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n");
#line 247 "..\..\Views\MyData\MyData_Edit.cshtml"
                             if (Model.MyData_Item.IsWoman)
                            {

#line default
#line hidden
            WriteLiteral("                                <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                    <label");
            WriteLiteral(" for=\"achternaampartner\"");
            WriteLiteral(">");
#line 250 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                             Write(Html_Helpers.GetTranslation("MyData_PartnerLastName_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                    <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                        ");
#line 252 "..\..\Views\MyData\MyData_Edit.cshtml"
                                   Write(Html.Raw(Html_Helpers.MakeInputTextBox("achternaampartner", Model.MyData_Item.Partner_LastName, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                    </div>\r\n                                </div>\r" +
"\n");
            WriteLiteral("                                <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                    <label");
            WriteLiteral(" for=\"tussenvoegselspartner\"");
            WriteLiteral(">");
#line 257 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                              Write(Html_Helpers.GetTranslation("MyData_PartnerInfix_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                    <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                        ");
#line 259 "..\..\Views\MyData\MyData_Edit.cshtml"
                                   Write(Html.Raw(Html_Helpers.MakeInputTextBox("tussenvoegselspartner", Model.MyData_Item.Partner_Infix, "inputTextPass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                    </div>\r\n                                </div>\r" +
"\n");
            WriteLiteral("                                <div");
            WriteLiteral(" class=\"margintop10\"");
            WriteLiteral(">\r\n                                    <label");
            WriteLiteral(" for=\"gebruiknaam\"");
            WriteLiteral(">");
#line 264 "..\..\Views\MyData\MyData_Edit.cshtml"
                                                   Write(Html_Helpers.GetTranslation("MyData_UserName_Label"));

#line default
#line hidden
            WriteLiteral("</label>\r\n                                    <div");
            WriteLiteral(" class=\"margintop5\"");
            WriteLiteral(">\r\n                                        ");
#line 266 "..\..\Views\MyData\MyData_Edit.cshtml"
                                   Write(Html.Raw(Html_Helpers.MakeDropDownBoxList_PickListValues(Model.Get_PickListValues("persoonlijkegegevens", "gebruiknaam"), Model.MyData_Item.UserNameId.ToString(), "gebruiknaam", "dropdownlistclass width100per")));

#line default
#line hidden
            WriteLiteral("\r\n                                    </div>\r\n                                </div>\r" +
"\n");
#line 268 "..\..\Views\MyData\MyData_Edit.cshtml"
                            }

#line default
#line hidden
            WriteLiteral("                        </div>\r\n                        ");
            WriteLiteral("\r\n\r\n                </div>\r\n            </form>\r\n        </div>\r\n        <div");
            WriteLiteral(" class=\"footer\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"footercontent\"");
            WriteLiteral(">\r\n                <center>\r\n                    ");
#line 281 "..\..\Views\MyData\MyData_Edit.cshtml"
               Write(Html.Raw(Html_Helpers.MakeInputButton("My_data_SaveEdit2", "My_data_SaveEdit", Html_Helpers.GetTranslation("General_Save"), "btnfooter btnfootercenter", "onclick='SendFormValues(this);'")));

#line default
#line hidden
            WriteLiteral("\r\n                </center>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <di" +
"v");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>");
        }
    }
}
#pragma warning restore 1591
