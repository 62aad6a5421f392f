/*
 * Lists, shows, deletes and attaches the documents (tickets) that belong to one expense, using the
 * base model's API caller and session id. The four-argument constructor fetches the document list
 * right away through Get_EmployeeDeclaratieTickets. The two-argument constructor and the default
 * constructor fetch nothing and leave the model ready for single calls such as Get_ImageUrl,
 * Post_DeleteFile or Post_AttachExpenseDocument. Each row carries the file's row GUID, which is
 * the key those later calls take.
 */
using System;
using System.Collections.Generic;
using LandaLia.Common.Functions;
using LandaLia.Common.Models.Employee;
using LandaLia.Shared.Expenses;
using PortableRazor;
using System.Linq;

namespace LandaLia.Common.Models.Expenses
{
    public class Expenses_Ticket_Models : BaseModel
    {
        public List<ExpenseTicket_Item> ExpenseEmployeeTicketListItem { get; set; }

        public long EmployeeId { get; set; }

        public long ExpenseId { get; set; }

        public string OriginId { get; set; }

        public Boolean IsEditable { get; set; }

        public Expenses_Ticket_Models()
        {

        }

        /// <summary>
        /// Constructor for Expenses Ticket over ANGULAR
        /// </summary>
        /// <param name="employeeid"></param>
        /// <param name="expenseid"></param>
        public Expenses_Ticket_Models(string employeeid, string expenseid)
        {

            // Convert.ToInt64 turns a null string into 0 and throws on text that is not a number.
            // No document list is fetched here.
            EmployeeId = Convert.ToInt64(employeeid);
            ExpenseId = Convert.ToInt64(expenseid);


        }



        /// <summary>
        /// Constructor for Expenses Ticketes over ANGULAR
        /// </summary>
        /// <param name="employeeid"></param>
        /// <param name="expenseid"></param>
        /// <param name="originid"></param>
        /// <param name="iseditable"></param>
        public Expenses_Ticket_Models(string employeeid, string expenseid, string originid, string iseditable)
        {

            EmployeeId = Convert.ToInt64(employeeid);
            ExpenseId = Convert.ToInt64(expenseid);
            OriginId = originid;
            IsEditable = Convert.ToBoolean(iseditable);

            // The result is either error text or the mapped list. On an error,
            // ExpenseEmployeeTicketListItem stays null and only ErrorMessage is set.
            var result = Get_EmployeeDeclaratieTickets();

            if (result.GetType() == typeof(string))
            {
                ErrorMessage = result.ToString();
                return;
            }

            ExpenseEmployeeTicketListItem = (List<ExpenseTicket_Item>)result;



        }

        public object Get_EmployeeDeclaratieTickets()
        {
            ExpensesTicket_Param urlparams = new ExpensesTicket_Param
            {
                UserSessionId = UserSessionId,
                ExpenseId = ExpenseId

            };


            // The documents are requested by ExpenseId alone, together with the session id.
            // EmployeeId is not sent.
            Tuple<ResultObject> result = apiCaller.Get<List<ExpenseTicketItem>>(MakeProperApiCallUrl("Expenses/GetExpenseDocumentList"), urlparams/* Contains Auth parameters */, false);

            if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            List<ExpenseTicketItem> items = (List<ExpenseTicketItem>)result.Item1.T;
            List<ExpenseTicket_Item> listitems = new List<ExpenseTicket_Item>();

            foreach (var item in items)
            {
                ExpenseTicket_Item listitem = new ExpenseTicket_Item();
                listitem.FileId = item.attfile_attachedfileseq;
                listitem.Name = item.attfile_name;

                // The row GUID is the identifier that Get_ImageUrl and Post_DeleteFile take for
                // this file.
                listitem.Rowguid = item.attfile_rowguid;

                // Each row gets the icon URLs for its delete and open buttons, both built from
                // ImageFileRootUrl.
                listitem.ImageDeleteURL = ImageFileRootUrl + "button_delete.png";
                listitem.ImageRightArrowURL = ImageFileRootUrl + "right-arrow.png";

                listitems.Add(listitem);
            };

            return listitems;
        }

        /// <summary>
        /// Getting image string on the right url
        /// </summary>
        /// <param name="fileRowGuid"></param>
        /// <returns></returns>
        public string Get_ImageUrl(string fileRowGuid)
        {
            ExpensesTicketImage_Param urlparams = new ExpensesTicketImage_Param
            {
                UserSessionId = UserSessionId,
                attachedFileRowGuid = fileRowGuid
            };


            Tuple<ResultObject> result = apiCaller.Get<string>(MakeProperApiCallUrl("Expenses/GetExpenseDocument"), urlparams/* Contains Auth parameters */, false);

            if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            // The service's string is passed through unchanged. On failure the error text comes
            // back in the same return type.
            return result.Item1.T.ToString();
        }

        /// <summary>
        /// Post: Delete Ticket
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object Post_DeleteFile(string parameters)
        {
            Expenses_Param urlparams = new Expenses_Param()
            {
                UserSessionId = UserSessionId
            };

            Uri callUri = new Uri(MakeProperApiCallUrl("Expenses/DeleteExpenseDocument"));
            StringManipulation_Functions.AddContentAsQueryString(ref callUri, urlparams);


            // The parameter must be GUID text: new Guid throws FormatException on other text and
            // ArgumentNullException on null. The GUID is posted as the body, while the session id
            // goes in the query string.
            Tuple<ResultObject> result = apiCaller.Post<bool>(callUri.ToString(), new Guid(parameters));

            if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            return (bool)result.Item1.T;
        }

        /// <summary>
        ///  Post: Attach Document
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object Post_AttachExpenseDocument(string parameters)
        {
            ExpensesTicket_Param urlparams = new ExpensesTicket_Param()
            {
                UserSessionId = UserSessionId,
                ExpenseId = ExpenseId
            };

            Uri callUri = new Uri(MakeProperApiCallUrl("Expenses/AttachExpenseDocument"));
            StringManipulation_Functions.AddContentAsQueryString(ref callUri, urlparams);

            var data = PortableRazor.Web.HttpUtility.ParseQueryString(parameters).ToList();

            // ".jpg" is always appended, so a posted filename "receipt" is stored as
            // "receipt.jpg". Content is forwarded exactly as it arrived in the form data.
            var postData = new ExpenseTicketPostData
            {
                FileName = data.FirstOrDefault(p => p.Key.ToLower() == "filename").Value + ".jpg",
                Content = data.FirstOrDefault(p => p.Key.ToLower() == "content").Value
            };

            // As with the delete call, the result is either the error text or the service's
            // success flag.
            Tuple<ResultObject> result = apiCaller.Post<bool>(callUri.ToString(), postData);

            if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            return (bool)result.Item1.T;

        }
    }
}
