/*
 * Fetches the signed-in user's employee list from the web API and maps it into Employee_Item
 * display rows. It also asks the API whether a given employee id belongs to that list. Get_Data
 * reports failure by returning the API's error text in place of the list, and hands back the
 * employee to work with through its out parameter. The parameter classes at the bottom are passed
 * to apiCaller as request data.
 */
using System;
using System.Collections.Generic;
using LandaLia.Common.Models;
using Telrilor.MobileShared.Employees;
using LandaLia.Shared;

namespace LandaLia.Common.Models.Employee
{
    public class Employee_Models : BaseModel
    {
        public Employee_Models()
        {
        }

        /// <summary>
        /// Returns either the error string or a List&lt;Employee_Item&gt;, so callers must check
        /// the runtime type. EmployeeId is -1 on error. With an empty list it falls back to the
        /// logged-in user's own employee id; otherwise Get_SelectedEmployeeId picks it from the
        /// mapped list.
        /// </summary>
        public object Get_Data(out long EmployeeId)
        {
            var result = apiCaller.Get<Telrilor.MobileShared.Employees.Employees>(Models.BaseModel.MakeProperApiCallUrl("Employees/GetMyEmployeeList"), "UserSessionId=" + UserSessionId);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                EmployeeId = -1;
                return result.Item1.ErrorMessage;
            }

            var employees = (Telrilor.MobileShared.Employees.Employees)result.Item1.T;

            var displayList = ConvertToDisplayClass(employees);

            if (employees.Count > 0)
            {
                EmployeeId = Get_SelectedEmployeeId(displayList);
            }
            else
            {
                EmployeeId = Models.BaseModel.UserEmployeeId;
            }

            return displayList;
        }

        /// <summary>
        /// Copies each API employee into an Employee_Item one to one, keeping order; an empty
        /// collection gives an empty list.
        /// </summary>
        private List<Employee_Item> ConvertToDisplayClass(Telrilor.MobileShared.Employees.Employees employeesItems)
        {
            var return_item = new List<Employee_Item>();
            foreach (var item in employeesItems)
            {
                var newitem = new Employee_Item()
                {
                    DisplayName = item.Naam,
                    EmployeeId = item.WerknemerId,
                    EmployeeNumber = item.PersoneelsNummer,
                    FullName = item.Postnaam,
                    Initials = item.Voorletters,
                    MobileNumber = item.MobielNummer,
                    Nickname = item.Roepnaam,
                    Rowguid = item.RowGuid,
                    SurName = item.Achternaam
                };
                return_item.Add(newitem);
            }
            return return_item;
        }

        /// <summary>
        /// Non-numeric employeeId text makes Convert.ToInt64 throw FormatException before any
        /// request is sent.
        /// </summary>
        public bool EmployeePresentInOwnList(string employeeId)
        {
            // No matter what, when no employee has been selected, there can't be a mixup, since the employeeid will then be the userid
            if (Convert.ToInt64(employeeId) == -1)
                return true;

            var parameter = new EmployeeExist()
            {
                UserSessionId = UserSessionId,
                EmployeeId = employeeId
            };
            var result = apiCaller.Get<bool>(Models.BaseModel.MakeProperApiCallUrl("Employees/EmployeePresentInOwnList"), parameter);

            // Any API error answers false, so a failed check counts as the employee not being in
            // the list.
            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return false;
            }
            return (bool)result.Item1.T;
        }
    }

    public class Employee_Param
    {
        public string UserSessionId { get; set; }
    }

    public class Employee_Item
    {
        public string EmployeeId { get; set; }
        public Guid Rowguid { get; set; }
        public string SurName { get; set; }
        public string Initials { get; set; }
        public string Nickname { get; set; }
        public string FullName { get; set; }
        public string DisplayName { get; set; }
        public string MobileNumber { get; set; }
        public string EmployeeNumber { get; set; }
    }

    public class EmployeeExist : Employee_Param
    {
        public string EmployeeId { get; set; }
    }
}
