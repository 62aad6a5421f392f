using LandaLia.Common.Functions;
using LandaLia.Common.Models.Employee;
using LandaLia.Shared.Expenses;
using PortableRazor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Models.Expenses
{
    /// <summary>
    /// View model for an employee's list of expense claims with the employee's display name.
    /// </summary>
    public class Expenses_History_Models : BaseModel
    {
        public List<Expenses_Employee_Item> ExpenseEmployeeItem { get; set; }

        public long EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        /// <summary>
        /// Constructor for Expenses History over ANGULAR
        /// </summary>
        /// <param name="employeeid"></param>
        public Expenses_History_Models(string employeeid)
        {

            // Convert.ToInt32 throws on values above int.MaxValue even though EmployeeId is a
            // long.
            EmployeeId = Convert.ToInt32(employeeid);

            // An error string from Get_MyEmployees gives no list; the history call below reports
            // the error.
            List<Employee_Item> myemployees = Get_MyEmployees() as List<Employee_Item> ?? new List<Employee_Item>();

            // An id that is not among the employee's own list leaves the name empty.
            if (myemployees.Count > 0 && EmployeeId > 0)
                EmployeeName = myemployees.FirstOrDefault(p => p.EmployeeId == EmployeeId.ToString())?.DisplayName;

            // On a service error the method returns the error text, which the page shows.
            var expenses = Get_EmployeeDeclaraties(EmployeeId);
            if (expenses.GetType() == typeof(string))
                ErrorMessage = expenses.ToString();
            else
                ExpenseEmployeeItem = (List<Expenses_Employee_Item>)expenses;
        }


        /// <summary>
        /// Retrieving Expenses and converting them across displayclass
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public object Get_EmployeeDeclaraties(long employeeId)
        {
            ExpensesHistory_Param urlparams = new ExpensesHistory_Param
            {
                UserSessionId = UserSessionId,
                EmployeeId = employeeId,
                ExpenseId = -1
            };


            Tuple<ResultObject> result = apiCaller.Get<List<ExpenseItem>>(MakeProperApiCallUrl("Expenses/GetEmployeeExpenseHistory"), urlparams/* Contains Auth parameters */, false);

            if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            List<ExpenseItem> items = (List<ExpenseItem>)result.Item1.T;
            List<Expenses_Employee_Item> listitems = new List<Expenses_Employee_Item>();

            foreach (var item in items)
            {
                Expenses_Employee_Item listitem = new Expenses_Employee_Item();
                listitem.AmountofDeclaration = item.aantaldeclaraties;
                listitem.ExpenseId = item.declaratiesid;
                listitem.Notes = item.notes;
                listitem.OwnReference = item.eigenreferentie;
                listitem.Status = item.status;
                listitem.Status_Name = item.status_picklistvalue;
                listitem.TotalAmount = item.totaalbedrag;
                // The amount is formatted per Language, so the same total can show a comma or a
                // point as separator.
                listitem.TotalAmountAsString = item.totaalbedrag.ConvertDoubleAsString(Language);
                listitem.ImageURL = ImageFileRootUrl + "right-arrow.png";
                listitems.Add(listitem);
            };

            return listitems;
        }

    }
}
