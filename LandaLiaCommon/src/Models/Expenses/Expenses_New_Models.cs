/*
 * Loads one expense line for editing, sets defaults for a new line, lists the expense types
 * allowed on a date and posts a new line to the service. The constructor parses the incoming ids
 * and then branches: a positive rule id loads the stored line through Get_ExpenseLines and
 * ConvertToDisplayClass, and any other id sets today's date for a new entry. When the constructor
 * is called with saving set, it only keeps the ids, because Post_InsertExpenseRule needs nothing
 * else. Get_ExpenseType reads Date, so it depends on whatever the constructor or a loaded line
 * left there.
 */
using System;
using LandaLia.Common.Functions;
using PortableRazor;
using System.Collections.Generic;
using LandaLia.Shared.Expenses;
using System.Linq;

namespace LandaLia.Common.Models.Expenses
{
    public class Expenses_New_Models : BaseModel
    {

        public long EmployeeId { get; set; }

        public long ExpenseId { get; set; }

        public long ExpenseRuleId { get; set; }

        public long ExpenseDefinitionId { get; set; }

        public String Date { get; set; }

        public String Notes { get; set; }

        public String Value { get; set; }

        public String VATamount { get; set; }

        public string Type { get; set; }

        public string RealValue { get; set; }

        public string OriginId { get; set; }

        public Boolean IsNewRequest { get; set; }

        public Boolean IsEditable { get; set; }

        public Expenses_New_Models()
        {

        }


        /// <summary>
        /// Constructor for Expenses Lines over ANGULAR
        /// </summary>
        /// <param name="employeeid"></param>
        /// <param name="expenseid"></param>
        /// <param name="expenseruleid"></param>
        public Expenses_New_Models(string employeeid, string expenseid, string expenseruleid, string originid, string iseditable, Boolean saving = false)
        {

            EmployeeId = employeeid.ConvertEmployeeId();
            OriginId = originid;
            // Convert.ToBoolean accepts "true" or "false" in any case and treats null as false;
            // any other text throws FormatException.
            IsEditable = Convert.ToBoolean(iseditable);

            // A missing expense id becomes -1. Text that is not a number makes Convert.ToInt32
            // throw instead of falling back.
            if (!String.IsNullOrEmpty(expenseid))
            {
                ExpenseId = Convert.ToInt32(expenseid);
            }
            else
            {
                ExpenseId = -1;
            }


            // When no rule id is given, ExpenseRuleId keeps its default of 0, which sends the
            // constructor down the new-line branch below.
            if (!String.IsNullOrEmpty(expenseruleid))
                ExpenseRuleId = Convert.ToInt32(expenseruleid);

            // A saving call skips both the lookup and the date default, so none of the display
            // fields are filled.
            if (!saving)
            {
                // The return skips the date default, so an existing line keeps its stored date. If
                // no line matches, Date stays null.
                if (ExpenseRuleId > 0)
                {
                    Get_ExpenseLines();
                    IsNewRequest = false;
                    return;
                }

                // This uses the same yyyy-MM-dd format that ConvertToDisplayClass writes, so both
                // paths give the date field the same shape.
                Date = DateTime.Now.ToString("yyyy-MM-dd");
                IsNewRequest = true;
            }

        }

        /// <summary>
        /// Based on ExpenseId En ExpenseRuleId, get the expenseline and put it in a displayclass.
        /// </summary>
        public void Get_ExpenseLines()
        {
            ExpensesLines_Param urlparams = new ExpensesLines_Param
            {
                UserSessionId = UserSessionId,
                ExpenseId = ExpenseId
            };



            // The service returns every line of the expense, and the one requested is picked out
            // locally by rule id.
            Tuple<ResultObject> result = apiCaller.Get<List<ExpenseLinesItem>>(MakeProperApiCallUrl("Expenses/GetExpenseLines"), urlparams/* Contains Auth parameters */, false);

            if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                // On an error the fields stay unset and the caller only sees ErrorMessage.
                ErrorMessage = result.Item1.ErrorMessage;
                return;
            }

            List<ExpenseLinesItem> lines = (List<ExpenseLinesItem>)result.Item1.T;

            // If no line carries the requested rule id, nothing is copied and the model stays
            // empty without an error.
            if (lines.Any(p => p.declaratieregelsid == ExpenseRuleId))
            {
                ConvertToDisplayClass(lines.FirstOrDefault(p => p.declaratieregelsid == ExpenseRuleId));
            }
        }



        /// <summary>
        /// Convert from Shared Class to Models Class
        /// </summary>
        /// <param name="item"></param>
        private void ConvertToDisplayClass(ExpenseLinesItem item)
        {
            Date = Convert.ToDateTime(item.datum).ToString("yyyy-MM-dd");
            // These assignments replace the ids parsed in the constructor with the ids stored on
            // the server line.
            ExpenseId = item.declaratiesid;
            Notes = item.omschrijving;
            ExpenseRuleId = item.declaratieregelsid;
            ExpenseDefinitionId = item.declaratiedefinitieid;
            Type = item.soort;
            // A missing amount is shown as 0 instead of blank. Each amount is formatted for the
            // current Language, the same way the history list formats its totals.
            Value = (item.waarde.HasValue ? (double)item.waarde : 0).ConvertDoubleAsString(Language);
            RealValue = (item.geldwaarde.HasValue ? (double)item.geldwaarde : 0).ConvertDoubleAsString(Language);
            VATamount = (item.btwbedrag.HasValue ? (double)item.btwbedrag : 0).ConvertDoubleAsString(Language);

        }

        /// <summary>
        /// Getting the Expense Types and convert to displayclass
        /// </summary>
        /// <param name="selectedDate"></param>
        /// <returns></returns>
        public object Get_ExpenseType(string selectedDate)
        {
            // An empty argument keeps the current Date, so the types are read for the loaded or
            // defaulted date.
            if (!String.IsNullOrEmpty(selectedDate))
            {
                Date = selectedDate;
            }

            // The query is built as a plain string here, unlike the other calls, which pass a
            // parameter object. The date goes in exactly as held, so its yyyy-MM-dd form is what
            // the service receives.
            Tuple<ResultObject> result = apiCaller.Get<List<ExpenseTypeItem>>(MakeProperApiCallUrl("Expenses/GetExpenseTypes"), "usersessionId=" + UserSessionId + "&expenseLineDate=" + Date, true);

            if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            List<ExpenseTypeItem> items = (List<ExpenseTypeItem>)result.Item1.T;
            List<ExpenseType_Item> listItems = new List<ExpenseType_Item>();

            foreach (var item in items)
            {
                var newItem = new ExpenseType_Item();
                newItem.ExpenseDefinitionId = item.declaratiedefinitieid;
                newItem.IsAmount = item.isaantal;
                newItem.Type = item.soort;
                listItems.Add(newItem);
            }

            return listItems;
        }

        /// <summary>
        /// POST: Create new ExpenseRule
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object Post_InsertExpenseRule(string parameters)
        {
            ExpensesLinesPost_Param urlparams = new ExpensesLinesPost_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = EmployeeId,
                ExpenseId = ExpenseId
            };


            Uri callUri = new Uri(MakeProperApiCallUrl("Expenses/InsertExpenseLine"));
            // The ids travel in the query string. AddContentAsQueryString replaces callUri through
            // the ref parameter.
            StringManipulation_Functions.AddContentAsQueryString(ref callUri, urlparams);

            // The form data is matched by lowercased key, so a field named "Type=7" still sets
            // ExpenseDefinitionId to 7. Value and VATamount are sent on as the posted text,
            // unparsed.
            var data = PortableRazor.Web.HttpUtility.ParseQueryString(parameters).ToList();

            var postData = new ExpenseLines_Item
            {
                Date = data.FirstOrDefault(p => p.Key.ToLower() == "date").Value,
                ExpenseDefinitionId = Convert.ToInt32(data.FirstOrDefault(p => p.Key.ToLower() == "type").Value),
                Notes = data.FirstOrDefault(p => p.Key.ToLower() == "notes").Value,
                Value = data.FirstOrDefault(p => p.Key.ToLower() == "value").Value,
                VATamount = data.FirstOrDefault(p => p.Key.ToLower() == "vatamount").Value
            };


            Tuple<ResultObject> result = apiCaller.Post<bool>(callUri.ToString(), postData);

            if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            // Returns either the error text or the success flag, so callers must check the runtime
            // type of the result.
            return (bool)result.Item1.T; // No return object, just success or fail.


        }

    }


}
