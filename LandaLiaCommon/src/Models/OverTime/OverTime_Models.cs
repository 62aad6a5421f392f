/*
 * Loads the overtime overview for one employee through the dynamic page models. The constructor
 * resolves the employee id and fetches the page definition. It loads rows only when that
 * definition lists a GetData controller. Get_PageData turns each JSON record into a row of
 * TableColumn copies holding that record's values, stored in DynamicPage.PageOverviewData.
 */
using LandaLia.Common.Functions;
using LandaLia.Common.Models.Dynamic;
using LandaLia.Common.Models.Employee;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Models.OverTime
{
    public class OverTime_Models : BaseModel
    {
        public OverTime_Models(string employeeId = "")
        {
            DynamicPage = new DynamicPageData();
            DynamicPage.ViewModelName = "OverTime";

            // The id comes from SetEmployeeId, given the passed id and the user's own. A result of
            // -1 falls back to the first of the user's employees and stays -1 when that list is
            // empty.
            DynamicPage.EmployeeId = Convert.ToInt64(StringManipulation_Functions.SetEmployeeId(employeeId, UserEmployeeId.ToString()));
            if (DynamicPage.EmployeeId == -1)
            {
                //Get the first employee
                var myEmployees = (List<Employee_Item>)Get_MyEmployees();
                if (myEmployees.Count > 0)
                    DynamicPage.EmployeeId = Convert.ToInt64(myEmployees.FirstOrDefault().EmployeeId);
            }

            Get_PageDefinition();
            if (DynamicPage.PageDefinition != null)
            {
                // Controller names match case-insensitively. Without a GetData entry,
                // PageOverviewData is not filled.
                if (DynamicPage.PageDefinition.DataControllers.Any(p => p.Name.Equals("GetData", StringComparison.OrdinalIgnoreCase)) == true)
                {
                    //Get pagedata
                    Get_PageData();
                }
            }
        }

        public void Get_PageDefinition()
        {
            Dynamic_Params p = new Dynamic_Params()
            {
                UserSessionId = UserSessionId,
                PageModel = "overview",
                TableName = "overurenaanvragen"
            };
            var res = new Dynamic_Models().GetPageDefinition(p);
            // GetPageDefinition returns the error text as a string on failure, otherwise the
            // PageDefinition. On error, PageDefinition stays null.
            if (res.GetType() == typeof(string))
            {
                base.ErrorMessage = res.ToString();
                return;
            }

            DynamicPage.PageDefinition = (PageDefinition)res;
        }
        public void Get_PageData()
        {
            DynamicData_Params p = new DynamicData_Params()
            {
                UserSessionId = UserSessionId,
                PageModel = "overview",
                TableName = DynamicPage.PageDefinition.TableName,
                ParentKeyName = DynamicPage.PageDefinition.ParentKeyFieldName,
                ParentKeyValue = DynamicPage.EmployeeId
            };

            // When called from the constructor, a GetData controller has already been found to
            // exist.
            var getDataController = DynamicPage.PageDefinition.DataControllers.FirstOrDefault(c => c.Name.Equals("GetData", StringComparison.OrdinalIgnoreCase));
            var res = new Dynamic_Models().GetPageData(getDataController.Controller, getDataController.Action, p);
            // A string result is the error text; a null result is skipped below.
            if (res?.GetType() == typeof(string))
            {
                base.ErrorMessage = res.ToString();
                return;
            }

            if (res != null)
            {
                var tableColumns = DynamicPage.PageDefinition.Table.TableColumns.ToList();
                // The result must be a JSON array of records. Each record becomes one row with one
                // column per defined table column, in definition order.
                var pageData = JArray.Parse(res.ToString());
                DynamicPage.PageOverviewData = new List<List<TableColumn>>();
                foreach (var item in pageData)
                {
                    List<TableColumn> row = new List<TableColumn>();
                    foreach (var field in tableColumns)
                    {
                        // Each row gets fresh copies of the column metadata, so one record's
                        // values never overwrite another's.
                        TableColumn column = new TableColumn();
                        column.ColumnWidth = field.ColumnWidth;
                        column.DisplayName = field.DisplayName;
                        column.FieldName = field.FieldName;
                        column.IsVisble = field.IsVisble;
                        column.SortIndex = field.SortIndex;
                        column.DataType = field.DataType;


                        //This can be a JValue and JArray
                        var columnValue = item[field.FieldName]; 

                        //This is a single value
                        if (columnValue is JValue)
                        {
                            // Single values are converted to the column's declared data type. A
                            // field missing from the record, or an object value, leaves Value
                            // unset.
                            column.Value = Dynamic_Models.Cast(columnValue, Dynamic_Models.GetDataTypes(field.DataType), false);
                        }
                        //This is an array, only the first value is taken
                        else if (columnValue is JArray)
                        {
                            column.Value = (string)(columnValue as JArray).First;
                        }

                        row.Add(column);
                    }

                    DynamicPage.PageOverviewData.Add(row);
                }

            }
        }
    }
}
