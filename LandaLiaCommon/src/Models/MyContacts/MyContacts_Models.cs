/*
 * Builds the contacts overview page model when it is constructed. It first asks Dynamic_Models for
 * the page definition of the "relatiegegevens" table in "overview" mode. Only if that succeeds,
 * and the definition lists a data controller named GetData, does it fetch rows. Each row of the
 * returned JSON array becomes a list of TableColumn copies, each holding that row's value for its
 * field. Errors from either call come back as a string and are stored in ErrorMessage instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LandaLia.Common.Models.Dynamic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace LandaLia.Common.Models.MyContacts
{
    public class MyContacts_Models : BaseModel
    {
        public MyContacts_Models()
        {
            DynamicPage = new DynamicPageData();
            DynamicPage.ViewModelName = "My_Contacts";
            Get_PageDefinition();
            // A failed definition call leaves PageDefinition null, so this check keeps
            // Get_PageData from reading a missing definition.
            if (DynamicPage.PageDefinition != null)
            {
                if (DynamicPage.PageDefinition.DataControllers.Any(p => p.Name.Equals("GetData", StringComparison.CurrentCultureIgnoreCase)))
                {
                    Get_PageData();
                }
            }
        }

        public void Get_PageDefinition()
        {
            Dynamic_Params param = new Dynamic_Params();
            param.UserSessionId = BaseModel.UserSessionId;
            param.PageModel = "overview";
            param.TableName = "relatiegegevens";
            Dynamic_Models dynamic_models = new Dynamic_Models();
            var _res = dynamic_models.GetPageDefinition(param);
            if (_res.GetType() == typeof(string))
            {
                ErrorMessage = _res.ToString();
                return;
            }
            DynamicPage.PageDefinition = (LandaLia.Common.Models.Dynamic.PageDefinition)_res;
        }

        public void Get_PageData()
        {
            DynamicData_Params _params = new DynamicData_Params();
            _params.UserSessionId = BaseModel.UserSessionId;
            _params.PageModel = "overview";
            _params.TableName = DynamicPage.PageDefinition.TableName;
            _params.ParentKeyName = DynamicPage.PageDefinition.ParentKeyFieldName;
            // Rows are limited to those whose parent key equals the current employee's id.
            _params.ParentKeyValue = BaseModel.UserEmployeeId;

            var dataControllerInfo = DynamicPage.PageDefinition.DataControllers.FirstOrDefault(p => p.Name.Equals("GetData", StringComparison.CurrentCultureIgnoreCase));
            Dynamic_Models dynamic_models = new Dynamic_Models();
            // A string result is taken as an error message; null leaves PageOverviewData
            // untouched; any other result is parsed as a JSON array below.
            var _res = dynamic_models.GetPageData(dataControllerInfo.Controller, dataControllerInfo.Action, _params);
            if (_res != null && _res.GetType() == typeof(string))
            {
                this.ErrorMessage = _res.ToString();
                return;
            }
            if (_res != null)
            {
                List<TableColumn> tableColumns = DynamicPage.PageDefinition.Table.TableColumns.ToList();
               
                JArray jArrayResult = JArray.Parse(_res.ToString());
                DynamicPage.PageOverviewData = new List<List<TableColumn>>();

                foreach (JToken jToken in jArrayResult)
                {
                    List<TableColumn> tCols = new List<TableColumn>();
                    foreach (TableColumn col in tableColumns)
                    {
                        // Each row gets its own TableColumn copies, so rows never share one
                        // instance and overwrite each other's Value.
                        TableColumn tc = new TableColumn();
                        tc.ColumnWidth = col.ColumnWidth;
                        tc.DisplayName = col.DisplayName;
                        tc.FieldName = col.FieldName;
                        tc.IsVisble = col.IsVisble;
                        tc.SortIndex = col.SortIndex;
                        JToken fieldValue = jToken[col.FieldName];
 
                        // Scalars are converted to the column's declared type, and an array keeps
                        // only its first element as a string, so ["a","b"] gives "a". A missing
                        // field leaves Value unset.
                        if (fieldValue is JValue)
                        {
                            tc.Value = Dynamic_Models.Cast(fieldValue, Dynamic_Models.GetDataTypes(col.DataType),false);
                        }
                        else if (fieldValue is JArray)
                        {
                            tc.Value = (string)((JArray)fieldValue).First;
                        }
                        tCols.Add(tc);
                    }

                    DynamicPage.PageOverviewData.Add(tCols);
                }
            }
        }
    }
}
