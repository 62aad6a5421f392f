/*
 * Loads the full employee list as soon as the model is constructed and arranges it into groups
 * keyed by the upper-cased first letter of each name, for an alphabetised directory. On an API
 * error, ErrorMessage is set and GroupedListItems is left untouched. A null payload sets
 * GroupedListItems to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LandaLia.Shared.EmployeeDirectory;
using Telrilor.MobileShared.Employees;
using LandaLia.Common.Models;

namespace LandaLia.Common.Models.EmployeeDirectory
{
    public class EmployeeDirectory_Models : BaseModel
    {
        public List<EmployeeDirectoryGroup_Item> GroupedListItems { get; set; }

        public EmployeeDirectory_Models()
        {
            Get_Data();
        }

        public void Get_Data()
        {
            var parameter = new EmployeeDirectory_Param()
            {
                UserSessionId = UserSessionId
            };
            var result = apiCaller.Get<Telrilor.MobileShared.Employees.Employees>(Models.BaseModel.MakeProperApiCallUrl("Employees/GetEmployeeList"), parameter);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                ErrorMessage = result.Item1.ErrorMessage;
                return;
            }
            if (result.Item1.T == null)
            {
                GroupedListItems = null;
                return;
            }

            var employees = (Telrilor.MobileShared.Employees.Employees)result.Item1.T;
            
            // Convert from viewmodel to display model
            var employeelist = new List<EmployeeDirectory_Item>();
            // Only the id, the name and a fixed arrow image are copied; the other
            // EmployeeDirectory_Item fields stay null.
            foreach (var item in employees)
            {
                var newitem = new EmployeeDirectory_Item()
                {
                    EmployeeId = Convert.ToInt32(item.WerknemerId),
                    Name = item.Naam,
                    ImageURL = Models.BaseModel.ImageFileRootUrl + "right-arrow.png"
                };
                employeelist.Add(newitem);
            }
            GroupedListItems = new List<EmployeeDirectoryGroup_Item>();

            var orderedlist = employeelist.OrderBy(p => p.Name);
            // GroupBy keeps groups in the order their keys first appear in the sorted list. For
            // example, the names Alex, Anna and bob give group A (Alex, Anna) and then group B
            // (bob). A null or empty Name throws here.
            var groupsByInitial = orderedlist.GroupBy(x => x.Name.ToUpper()[0]);
            foreach (var items in groupsByInitial)
            {
                var group = new EmployeeDirectoryGroup_Item()
                {
                    GroupName = items.Key.ToString()
                };
                // Members keep the name order of the sorted list.
                group.GroupItems = items.ToList();
                GroupedListItems.Add(group);
            }
            return;
        }
    }
}
