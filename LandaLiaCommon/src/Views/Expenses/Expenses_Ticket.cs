using System;

using PortableRazor;
using System.IO;

namespace LandaLia.Common.Views.Expenses
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "4.8.0.760")]
    public class Expenses_Ticket : PortableRazor.ViewBase
    {
        public LandaLia.Common.Models.Expenses.Expenses_Ticket_Models Model
        {
            get;
            set;
        }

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
            WriteLiteral(">\r\n\r\n        // This javascript method calls C# by setting the browser\r\n        // to a URL with a custom scheme that is registered in C#.\r\n        // All values are sent to C# as part of the querystring\r\n\r\n        if (typeof $ != \"undefined\") {\r\n\r\n            $(document).ready(function () {\r\n                if ($(\'#ListViewId\').data(\'iseditable\') == \"False\") {\r\n                    $(\'#cam, #gal\').prop(\'disabled\', true).addClass(\'disabled\');\r\n                    //    $(\'#FileNameId\').val(\"\");\r\n                    //    $(\'#FileNameId\').prop(\'disabled\', true).addClass(\'disabled\');\r\n                }\r\n\r\n                //if ($(\'#FileNameId\').val() == \"\") {\r\n                //    $(\'#cam, #gal\').prop(\'disabled\', true).addClass(\'disabled\');\r\n                //}\r\n                //else {\r\n                //    $(\'#cam, #gal\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n                //}\r\n                //Check if footer exist\r\n                //Get windows size\r\n                //Get page size\r\n                //substratc windown - page - footer\r\n                //add padding to page\r\n\r\n                $(\'.pagecontent\').addClass(\'paddingbottom60\');\r\n            });\r\n\r\n            $(window).resize(function () {\r\n                // This will execute whenever the window is resized\r\n                $(window).height(); // New height\r\n                $(window).width(); // New width\r\n            });\r\n        }\r\n\r\n        //function CheckText(elm) {\r\n        //    if ($(elm).val() == \"\") {\r\n        //        $(\'#cam, #gal\').prop(\'disabled\', true).addClass(\'disabled\');\r\n        //    }\r\n        //    else {\r\n        //        $(\'#cam, #gal\').prop(\'disabled\', false).removeClass(\'disabled\');\r\n        //    }\r\n        //}\r\n\r\n        function Refresh_Ticket() {\r\n            var employeeid = $(\'#ListViewId\').data(\'employeeid\');\r\n            var expenseid = $(\'#ListViewId\').data(\'expenseid\');\r\n            var originid = $(\'#ListViewId\').data(\'originid\');\r\n            var iseditable = $(\'#ListViewId\').data(\'iseditable\');\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&expenseid=\" + expenseid + \"&originid=\" + originid + \"&iseditable=\" + iseditable;\r\n            LandaLia.NavigateUri(\"hybrid:Declaratie_module_Ticket?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Expense_AddNewTicketCamera() {\r\n            var employeeid = $(\'#ListViewId\').data(\'employeeid\');\r\n            var expenseid = $(\'#ListViewId\').data(\'expenseid\');\r\n            // var filename = $(\'#FileNameId\').val();\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&expenseid=\" + expenseid; //+ \"&filename=\" + filename;\r\n            LandaLia.NavigateUri(\"hybrid:OpenCamera?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Expense_AddNewTicketGallery() {\r\n            var employeeid = $(\'#ListViewId\').data(\'employeeid\');\r\n            var expenseid = $(\'#ListViewId\').data(\'expenseid\');\r\n            //var filename = $(\'#FileNameId\').val();\r\n\r\n            var qs = \"employeeid=\" + employeeid + \"&expenseid=\" + expenseid; //+ \"&filename=\" + filename;\r\n            LandaLia.NavigateUri(\"hybrid:OpenGallery?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Expenses_Ticket_DeleteFile(elm) {\r\n            var rowguid = $(elm).data(\'rowguid\');\r\n            var filename = $(elm).data(\'name\');\r\n\r\n            var qs = \"rowguid=\" + rowguid + \"&filename=\" + filename;\r\n            LandaLia.NavigateUri(\"hybrid:Expenses_Ticket_DeleteFile?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function Expenses_Ticket_OpenFile(elm) {\r\n            var rowguid = $(elm).data(\'rowguid\');\r\n            var filename = $(elm).data(\'name\');\r\n\r\n            var qs = \"rowguid=\" + rowguid + \"&filename=\" + filename;\r\n            LandaLia.NavigateUri(\"hybrid:OpenImage?\" + encodeURIComponent(qs));\r\n        }\r\n\r\n        function GoBack() {\r\n            LandaLia.NavigateUri(\"hybrid:GoBack\");\r\n        }\r\n\r\n    </script>\r\n</head>\r\n<body>\r\n    <div");
            WriteLiteral(" data-role=\"page\"");
            WriteLiteral(" data-theme=\"b\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"header\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"headercontent\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("backbtn", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Back_Button"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Back_Button"), "btn btnHeaderLeft", "onclick='GoBack();'", "")));
            WriteLiteral("\r\n                <div><h4>");
            Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("Expenses_Ticket"));
            WriteLiteral("</h4></div>\r\n            </div>\r\n            <div");
            WriteLiteral(" class=\"pagecontent\"");
            WriteLiteral(">\r\n");
            if (!string.IsNullOrEmpty(Model.ErrorMessage))
            {
                WriteLiteral("                    <div");
                WriteLiteral(" style=\"margin-top:10px;\"");
                WriteLiteral(">\r\n                        <center>\r\n");
                WriteLiteral("                            ");
                Write(Model.ErrorMessage);
                WriteLiteral("\r\n                        </center>\r\n                    </div>\r\n");
            }
            else
            {
                WriteLiteral("                    <div");
                WriteLiteral(" data-role=\"content\"");
                WriteLiteral(" id=\"ListViewId\"");
                WriteLiteral(" data-employeeid=\"");
                Write(Model.EmployeeId);
                WriteLiteral("\"");
                WriteLiteral(" data-expenseid=\"");
                Write(Model.ExpenseId);
                WriteLiteral("\"");
                WriteLiteral(" data-originid=\"");
                Write(Model.OriginId);
                WriteLiteral("\"");
                WriteLiteral(" data-iseditable=\"");
                Write(Model.IsEditable);
                WriteLiteral("\"");
                WriteLiteral(">\r\n");
                if (Model.ExpenseEmployeeTicketListItem != null && Model.ExpenseEmployeeTicketListItem.Count > 0)
                {
                    foreach (LandaLia.Common.Models.Expenses.ExpenseTicket_Item ticket in Model.ExpenseEmployeeTicketListItem)
                    {
                        WriteLiteral("                                <div>\r\n");
                        if (Model.IsEditable)
                        {
                            WriteLiteral("                                        <div");
                            WriteLiteral(" id=\"Imageurl\"");
                            WriteLiteral(" style=\"float: left; padding-top: 0px; border:1px solid gray;\"");
                            WriteLiteral(" class=\"borderradius5\"");
                            WriteLiteral(" onclick=\"Expenses_Ticket_DeleteFile(this);\"");
                            WriteLiteral(" data-rowguid=\"");
                            Write(ticket.Rowguid);
                            WriteLiteral("\"");
                            WriteLiteral(" data-name=\"");
                            Write(ticket.Name);
                            WriteLiteral("\"");
                            WriteLiteral(">\r\n                                            <img");
                            WriteAttribute("src", " src=\"", "\"", new Tuple<string, Object, bool>[] { Tuple.Create<string, Object, bool>("", ticket.ImageDeleteURL, false) });
                            WriteLiteral(" width=\"24\"");
                            WriteLiteral(" height=\"24\"");
                            WriteLiteral(" />\r\n                                        </div>\r\n");
                        }
                        WriteLiteral("                                    <div");
                        WriteLiteral(" class=\"smallerfont boldfont\"");
                        WriteLiteral(" onclick=\"Expenses_Ticket_OpenFile(this);\"");
                        WriteLiteral(" data-fileid=\"");
                        Write(ticket.FileId);
                        WriteLiteral("\"");
                        WriteLiteral(" data-rowguid=\"");
                        Write(ticket.Rowguid);
                        WriteLiteral("\"");
                        WriteLiteral(" data-name=\"");
                        Write(ticket.Name);
                        WriteLiteral("\"");
                        WriteLiteral(">\r\n                                        <div");
                        WriteLiteral(" style=\"float: left; text-align: left; padding-left: 20px; padding-top:6px;\"");
                        WriteLiteral(">\r\n                                            <span>");
                        Write(ticket.Name);
                        WriteLiteral("</span>\r\n                                        </div>\r\n                                        <div");
                        WriteLiteral(" style=\"float: right; padding-top: 0px; padding-right: 10px;\"");
                        WriteLiteral(">\r\n                                            <img");
                        WriteAttribute("src", " src=\"", "\"", new Tuple<string, Object, bool>[] { Tuple.Create<string, Object, bool>("", ticket.ImageRightArrowURL, false) });
                        WriteLiteral(" width=\"24\"");
                        WriteLiteral(" height=\"24\"");
                        WriteLiteral(" />\r\n                                        </div>\r\n                                        <div");
                        WriteLiteral(" style=\"clear: both;\"");
                        WriteLiteral("></div>\r\n                                    </div>\r\n                                    <hr />\r\n\r\n                                    <div");
                        WriteLiteral(" style=\"clear: both;\"");
                        WriteLiteral("></div>\r\n                                </div>\r\n");
                    }
                }
                else
                {
                    WriteLiteral("                            <div");
                    WriteLiteral(" style=\"margin-top:10px; margin-left:20px;\"");
                    WriteLiteral(">\r\n                                <center>\r\n");
                    WriteLiteral("                                    ");
                    Write(LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_No_Data"));
                    WriteLiteral("\r\n                                </center>\r\n                            </div>\r\n");
                }
                WriteLiteral("                    </div>\r\n");
            }
            WriteLiteral("            </div>\r\n        </div>\r\n\r\n");
            if (string.IsNullOrEmpty(Model.ErrorMessage))
            {
                WriteLiteral("            <div");
                WriteLiteral(" class=\"footer\"");
                WriteLiteral(">\r\n                <div");
                WriteLiteral(" class=\"footercontent\"");
                WriteLiteral(">\r\n");
                WriteLiteral("                    ");
                Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("cam", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Camera_Text"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Camera_Text"), "btnfooter btnfooterleft", "onclick='Expense_AddNewTicketCamera();'", "")));
                WriteLiteral("\r\n");
                WriteLiteral("                    ");
                Write(Html.Raw(LandaLia.Common.Helpers.Html_Helpers.MakeInputButton("gal", LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Gallery_Text"), LandaLia.Common.Helpers.Html_Helpers.GetTranslation("General_Gallery_Text"), "btnfooter btnfooterright", "onclick='Expense_AddNewTicketGallery();'", "")));
                WriteLiteral("\r\n                </div>\r\n            </div>\r\n");
            }
            WriteLiteral("    </div>\r\n    <div");
            WriteLiteral(" class=\"modal\"");
            WriteLiteral("><!-- Place at bottom of page --></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
