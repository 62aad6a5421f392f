namespace LandaLia.Common.Views.MyContacts
{
    using PortableRazor;
    using LandaLia.Shared;
    using LandaLia.Common.Helpers;
    using LandaLia.Common.Models.MyContacts;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.7.0.452")]
    public class MyContacts_Edit : PortableRazor.ViewBase
    {
#line hidden
        
        #line 2 "../../Views/MyContacts/MyContacts_Edit.cshtml"
 public MyContacts_Edit_Models Model { get; set; }
        
        #line default
        #line hidden
        
        #line 4 "../../Views/MyContacts/MyContacts_Edit.cshtml"
 
    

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
" All values are sent to C# as part of the querystring\r\n\r\n        function S" +
"endFormValues(elm) {\r\n            if (FinalCheckDate() == 1)\r\n            " +
"{\r\n                var qs = \"\";\r\n                var elms = elm.form.elem" +
"ents;\r\n\r\n                for (var i = 0; i < elms.length; i++) {\r\n          " +
"          if (elms[i].id != \"\" && elms[i].id !== \'My_Contacts_Save\' && elms" +
"[i].id !== \'My_Contacts_Delete\' && elms[i].id.indexOf(\"startdatumCombined\") " +
"== -1) {\r\n                        if (elms[i].type !== \'checkbox\')\r\n        " +
"                    qs += \"&\" + elms[i].id + \"=\" + encodeURIComponent(elms[i].value);\r\n         " +
"               else {\r\n                            if (elms[i].type === \'ch" +
"eckbox\' && elms[i].checked)\r\n                                qs += \"&\" + el" +
"ms[i].id + \"=true\";\r\n                            else\r\n                 " +
"               qs += \"&\" + elms[i].id + \"=false\";\r\n                       " +
" }\r\n                    }\r\n                }\r\n\r\n                if (elms." +
"length > 0)\r\n                    qs = qs.substring(1);\r\n\r\n                " +
"LandaLia.NavigateUri(\"hybrid:\" + elm.name + \"?\" + encodeURIComponent" +
"(qs));\r\n            }\r\n        }\r\n\r\n        if (typeof $ != \"undefined\")" +
" {\r\n\r\n            $(document).ready(function () {\r\n\r\n                var" +
" btnid = \'input[id*=\"My_Contacts_Save\"]\';\r\n                CheckSetSaveB" +
"uttonStatus(btnid);\r\n\r\n                $(\".required\").each(function () {\r\n " +
"                   var element = $(this);\r\n                    element.bind" +
"(\'change keyup\', function () {\r\n                        CheckSetSaveButtonS" +
"tatus(btnid);\r\n                    });\r\n                });\r\n\r\n           " +
" });\r\n        }\r\n\r\n        function Dashboard() {\r\n            " +
"LandaLia.NavigateUri(\"hybrid:Dashboard\");\r\n        }\r\n\r\n        function My_con" +
"tacts() {\r\n            LandaLia.NavigateUri(\"hybrid:My_contacts\");\r\n " +
"       }\r\n\r\n        function CheckSetSaveButtonStatus(btnid) {\r\n           " +
" var isValid = true;\r\n            $(\".required\").each(function () {\r\n        " +
"        var element = $(this);\r\n                if (element.val() == \"\") {\r\n " +
"                   isValid = false;\r\n                }\r\n            });\r\n " +
"       \r\n            if (isValid)\r\n                $(btnid).prop(\'disabled" +
"\', false).removeClass(\'disabled\');\r\n            else\r\n                $(b" +
"tnid).prop(\'disabled\', true).addClass(\'disabled\');\r\n        }\r\n\r\n        f" +
"unction UpdatePickedDates()\r\n        {\r\n            check = " +
"LandaLia.SetAndCheckDate(\"dtDate_huwelijksdatumTextCombined\", \"dtDate_huwelijksdatu" +
"m\");\r\n            if (check == \"0\")\r\n            {\r\n                retur" +
"n;\r\n            }\r\n            check = LandaLia.SetAndCheckDate(\"dtD" +
"ate_geboortedatumTextCombined\", \"dtDate_geboortedatum\");\r\n            if (" +
"check == \"0\")\r\n            {\r\n                return;\r\n            }\r\n\r" +
"\n        }\r\n        function FinalCheckDate()\r\n        {\r\n            va" +
"r ValidHuwelijksDatum = 0;\r\n            name = \"#dtDate_huwelijksdatum\";\r\n " +
"           d = $(name).val();  \r\n            if (d)\r\n            {\r\n      " +
"          if (jq.ValidateDate(d))\r\n                {\r\n                    " +
"ValidHuwelijksDatum = 1;\r\n                }\r\n            }\r\n            els" +
"e\r\n            {\r\n                ValidHuwelijksDatum = 1;    \r\n            " +
"}\r\n            var ValidGeboorteDatum = 0;\r\n            name = \"#dtDate_geb" +
"oortedatum\";\r\n            d = $(name).val();            \r\n            if (d" +
")\r\n            {\r\n                if (jq.ValidateDate(d))\r\n                " +
"{\r\n                    ValidGeboorteDatum = 1;\r\n                }\r\n          " +
"  }\r\n            else\r\n            {\r\n                ValidGeboorteDatum =" +
" 1;\r\n            }\r\n            if ((ValidHuwelijksDatum == 1) && (ValidGebo" +
"orteDatum == 1))\r\n            {\r\n                return 1;\r\n            }\r" +
"\n            else\r\n            {\r\n                return 0;\r\n            }\r" +
"\n\r\n        }\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" data-role=\"page\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"headercontent\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");


#line 92 "../../Views/MyContacts/MyContacts_Edit.cshtml"
           Write(Html.Raw(Html_Helpers.MakeInputButton("", Html_Helpers.GetTranslation("Dashboard_My_contacts"), Html_Helpers.GetTranslation("Dashboard_My_contacts"), "btn btnHeaderLeft", "onclick='My_contacts();'", "")));

#line default
#line hidden

WriteLiteral("\r\n                <div><h4>");

#line 93 "../../Views/MyContacts/MyContacts_Edit.cshtml"
                    Write(Html_Helpers.GetTranslation("My_contacts_Details_Title"));

#line default
#line hidden

WriteLiteral("</h4></div>\r\n            </div>\r\n            <form");

WriteLiteral(" class=\"pagecontent\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-role=\"content\"");

WriteLiteral(">\r\n");

#line 96 "../../Views/MyContacts/MyContacts_Edit.cshtml"
                      
#line default
#line hidden

#line 96 "../../Views/MyContacts/MyContacts_Edit.cshtml"
                       if (!string.IsNullOrEmpty(Model.ErrorMessage))
                      {
                          

#line default
#line hidden

#line 98 "../../Views/MyContacts/MyContacts_Edit.cshtml"
                     Write(Model.ErrorMessage);

#line default
#line hidden

#line 98 "../../Views/MyContacts/MyContacts_Edit.cshtml"
                                              
                      }
                      else
                      {
                          

#line default
#line hidden

#line 101 "../../Views/MyContacts/MyContacts_Edit.cshtml"
                     Write(Html.Raw(Html_Helpers.BuildMyContactsPage(Model.DynamicPage)));

#line default
#line hidden

#line 101 "../../Views/MyContacts/MyContacts_Edit.cshtml"
                                                                  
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
