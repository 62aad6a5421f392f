/*
 * Loads one employee's current or historical expense record from the web API, turns the returned
 * rows into display items, and posts header changes back. Construction runs
 * LoadOrRefreshModelData, which may first fetch the user's employee list to pick the employee. It
 * then loads the expense headers and, for the first header, its lines and the security permissions
 * that set IsEditable and CanChangeStatus. EmployeeId, Status and SecurityStatuses are state
 * shared with later calls such as Get_ExpenseStatus, so those calls assume construction has
 * finished. Several methods return object holding either the mapped result or the API error text,
 * and callers tell the two apart by checking for a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LandaLia.Common.Functions;
using LandaLia.Common.Models.Dynamic;
using LandaLia.Shared;
using LandaLia.Shared.Expense;
using LandaLia.Shared.Expenses;
using PortableRazor;

namespace LandaLia.Common.Models.Expenses
{
    public class Expenses_Models : BaseModel
    {
        /// <summary>
        /// Expense headers for the employee; the first entry drives Status, the loaded lines and
        /// the permissions.
        /// </summary>
        public List<Expenses_Employee_Item> ExpenseEmployeeItem { get; set; }
        public List<ExpenseLines_Item> ExpenseLinesList { get; set; }
        public DynamicSecurityPermissions_Item SecurityStatuses { get; set; }
        public int? Status { get; set; }
        public string StatusValue { get; set; }
        /// <summary>
        /// Backing field kept separate so that Get_Data can pass it as an out argument, which a
        /// property cannot be.
        /// </summary>
        long fEmployeeId = 0;

        public long EmployeeId
        {
            get { return fEmployeeId;}
            set { fEmployeeId = value;}
        }

        public string OriginId { get; set; }
        public bool IsEditable { get; set; }
        public bool CanChangeStatus { get; set; }
        /// <summary>
        /// Resolves the employee from the user's own list, then loads that employee's current
        /// expense.
        /// </summary>
        public Expenses_Models()
        {
            LoadOrRefreshModelData(true);
        }

        /// <summary>
        /// Uses the given employee and skips the employee-list call. A non-empty originid switches
        /// to the history endpoint and must be numeric for the later Convert.ToInt32.
        /// </summary>
        public Expenses_Models(string employeeid, string originid = "")
        {
            EmployeeId = employeeid.ConvertEmployeeId();
            OriginId = !string.IsNullOrEmpty(originid) ? originid : "";
            LoadOrRefreshModelData(false);
        }

        /// <summary>
        /// IsFirst decides whether the employee list is fetched, which also sets fEmployeeId.
        /// OriginId then chooses the endpoint: empty loads the current expense, while "42" loads
        /// the history of expense 42. Each failure stores the error text in ErrorMessage and stops,
        /// leaving later fields at their defaults.
        /// </summary>
        private void LoadOrRefreshModelData(bool IsFirst)
        {
            // 1. Get list of employees/versions
            if (IsFirst)
            {
                var employee_items = Get_Data();
                if (employee_items.GetType() == typeof(string))
                {
                    ErrorMessage = employee_items.ToString();
                    return;
                }
            }

            // 2. Get Declaraties
            var expenseitems = string.IsNullOrEmpty(OriginId) ? Get_EmployeeDeclaratie(EmployeeId) : Get_EmployeeDeclaratieHistory(EmployeeId, Convert.ToInt32(OriginId));
            // Both expense calls signal failure by returning a string, which is caught here before
            // the list cast.
            if (expenseitems.GetType() == typeof(string))
            {
                ErrorMessage = expenseitems.ToString();
                return;
            }

            if (expenseitems != null)
            {
                ExpenseEmployeeItem = (List<Expenses_Employee_Item>)expenseitems;
                if (ExpenseEmployeeItem != null && ExpenseEmployeeItem.Count > 0)
                {
                    // Status must be set before Get_RequestSecurityPermissions, which reads it to
                    // choose the permission set. Only the first expense's lines and permissions
                    // are loaded.
                    Status = ExpenseEmployeeItem.FirstOrDefault()?.Status;
                    StatusValue = ExpenseEmployeeItem.FirstOrDefault().Status_Name;
                    Get_ExpenseLines(ExpenseEmployeeItem.FirstOrDefault().ExpenseId);
                    Get_RequestSecurityPermissions();
                    // SecurityStatuses is never null after that call, since errors fall back to a
                    // new item.
                    IsEditable = SecurityStatuses.CanUpdate;
                    CanChangeStatus = SecurityStatuses.CanChangeStatus;
                }
            }
        }

        /// <summary>
        /// Uses a fresh BaseModel for the call and writes the chosen employee id straight into
        /// fEmployeeId. The caller treats a string result as an error.
        /// </summary>
        public object Get_Data()
        {
            var baseModel = new BaseModel();
            return baseModel.Get_MyEmployees(out fEmployeeId);
        }

        /// <summary>
        /// Maps each ExpenseItem into a display row, formatting the total for the current Language.
        /// ImageURL is left unset here, unlike in the history variant. Returns the error text as a
        /// string on failure.
        /// </summary>
        public object Get_EmployeeDeclaratie(long employeeId)
        {
            var postData = new Expenses_Employee_Param()
            {
                UserSessionId = Models.BaseModel.UserSessionId,
                EmployeeId = employeeId
            };

            var result = apiCaller.Get<List<ExpenseItem>>(Models.BaseModel.MakeProperApiCallUrl("Expenses/GetEmployeeExpense"), postData);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            var data = (List<ExpenseItem>)result.Item1.T;
            var returnitem = new List<Expenses_Employee_Item>();
            foreach (var item in data)
            {
                var dataitem = new Expenses_Employee_Item()
                {
                    AmountofDeclaration = item.aantaldeclaraties,
                    ExpenseId = item.declaratiesid,
                    Notes = item.notes,
                    OwnReference = item.eigenreferentie,
                    Status = item.status,
                    Status_Name = item.status_picklistvalue,
                    TotalAmount = item.totaalbedrag,
                    TotalAmountAsString = item.totaalbedrag.ConvertDoubleAsString(Models.BaseModel.Language)
                };
                returnitem.Add(dataitem);
            }
            return returnitem;
        }

        /// <summary>
        /// Passes the status as text, or "-1" when Status is null; for example, Status 3 sends "3".
        /// An error string from Dynamic_Models is replaced by a default
        /// DynamicSecurityPermissions_Item and is not reported.
        /// </summary>
        public void Get_RequestSecurityPermissions()
        {
            var statusId = Status != null ? Status.ToString() : "";
            var permissions = new Dynamic_Models().Get_RequestSecurityPermissions("declaraties", EmployeeId.ToString(), !string.IsNullOrEmpty(statusId) ? statusId : "-1");
            if(permissions.GetType() == typeof(string))
            {
                SecurityStatuses = new DynamicSecurityPermissions_Item();
            }
            else
            {
                SecurityStatuses = (DynamicSecurityPermissions_Item)permissions;
            }
        }

        /// <summary>
        /// Fills ExpenseLinesList for one expense. On an API error only ErrorMessage is set, and
        /// the previous list is kept.
        /// </summary>
        public void Get_ExpenseLines(long expenseId)
        {
            var parameter = new ExpensesLines_Param()
            {
                UserSessionId = Models.BaseModel.UserSessionId,
                ExpenseId = expenseId
            };
            var result = apiCaller.Get<List<ExpenseLinesItem>>(Models.BaseModel.MakeProperApiCallUrl("Expenses/GetExpenseLines"), parameter);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                ErrorMessage = result.Item1.ErrorMessage;
                return;
            }

            var data = (List<ExpenseLinesItem>)result.Item1.T;
            ExpenseLinesList = new List<ExpenseLines_Item>();
            foreach (var item in data)
            {
                // Dates are reformatted as day, month and four-digit year separated by dashes.
                // Missing amounts render as zero, formatted through ConvertDoubleAsString for the
                // current Language like present ones.
                var dataitem = new ExpenseLines_Item()
                {
                    Date = Convert.ToDateTime(item.datum).ToString("dd-MM-yyyy"),
                    ExpenseId = item.declaratiesid,
                    Notes = item.omschrijving,
                    ExpenseRulesId = item.declaratieregelsid,
                    ExpenseDefinitionId = item.declaratiedefinitieid,
                    Type = item.soort,
                    Value = item.waarde.HasValue ? item.waarde.Value.ConvertDoubleAsString(Models.BaseModel.Language) : new Double().ConvertDoubleAsString(Models.BaseModel.Language),
                    RealValue = item.geldwaarde.HasValue ? item.geldwaarde.Value.ConvertDoubleAsString(Models.BaseModel.Language) : new Double().ConvertDoubleAsString(Models.BaseModel.Language),
                    VATamount = item.btwbedrag.HasValue ? item.btwbedrag.Value.ConvertDoubleAsString(Models.BaseModel.Language) : new Double().ConvertDoubleAsString(Models.BaseModel.Language),
                    ImageURL = BaseModel.ImageFileRootUrl + "right-arrow.png"
                };
                ExpenseLinesList.Add(dataitem);
            }
        }

        /// <summary>
        /// Asks for the status values available from the current Status for this employee, so it
        /// relies on the constructor having loaded both. A null Status formats as an empty
        /// currentStatus value.
        /// </summary>
        public object Get_ExpenseStatus()
        {
            var result = apiCaller.Get<List<ExpenseStatus>>(Models.BaseModel.MakeProperApiCallUrl("Expenses/GetExpenseStatusValues"),
                              string.Format("usersessionId={0}&employeeId={1}&currentStatus={2}", BaseModel.UserSessionId, EmployeeId, Status), true
                          );

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            //Convert list to display version
            var expenseStatus = (List<ExpenseStatus>)result.Item1.T;
            var expenseStatusItem = new List<ExpenseStatus_Item>();
            foreach (var item in expenseStatus)
            {
                var dataitem = new ExpenseStatus_Item()
                {
                    DisplayValue = item.DisplayValue,
                    PicklistValue = item.PicklistValue,
                    PicklistValueSeq = item.PicklistValueSeq
                };
                expenseStatusItem.Add(dataitem);
            }
            return expenseStatusItem;
        }

        /// <summary>
        /// Reads a form-encoded string such as
        /// expenseid=12&amp;ownreference=abc&amp;notes=x&amp;status=2; keys match regardless of
        /// case. The expense id travels in the URL query together with the session id, while
        /// reference, notes and status go in the posted body. Returns the API's bool or its error
        /// text.
        /// </summary>
        public object Post_UpdateExpense(string parameters)
        {
            var collection = PortableRazor.Web.HttpUtility.ParseQueryString(parameters).ToList();

            // A missing or empty expenseid stays -1 and is still sent; non-numeric text throws
            // FormatException.
            long expenseid = -1;
            if (collection.Any(p => p.Key.ToLower() == "expenseid"))
            {
                expenseid = !string.IsNullOrEmpty(collection.FirstOrDefault(p => p.Key.ToLower() == "expenseid").Value) ? Convert.ToInt64(collection.FirstOrDefault(p => p.Key.ToLower() == "expenseid").Value) : -1;
            }

            var getparameter = new ExpensesLines_Param()
            {
                UserSessionId = Models.BaseModel.UserSessionId,
                ExpenseId = expenseid
            };

            var uri = new Uri(Models.BaseModel.MakeProperApiCallUrl("Expenses/UpdateExpense"));
            // AddContentAsQueryString takes the Uri by ref, and the post below uses whatever Uri
            // it leaves behind.
            StringManipulation_Functions.AddContentAsQueryString(ref uri, getparameter);

            // The status text must be an int, since Convert.ToInt32 throws FormatException for
            // other text.
            var postData = new ExpensePostData()
            {
                Reference = collection.FirstOrDefault(p => p.Key.ToLower() == "ownreference").Value,
                Notes = collection.FirstOrDefault(p => p.Key.ToLower() == "notes").Value,
                Status = Convert.ToInt32(collection.FirstOrDefault(p => p.Key.ToLower() == "status").Value)
            };

            var result = apiCaller.Post<bool>(uri.ToString(), postData);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }
            return (bool)result.Item1.T;
        }

        /// <summary>
        /// Same mapping as Get_EmployeeDeclaratie, but against the history endpoint for one
        /// expense, and each row also gets the arrow image URL.
        /// </summary>
        public object Get_EmployeeDeclaratieHistory(long employeeId, long ExpenseId)
        {
            var postData = new ExpensesHistory_Param()
            {
                UserSessionId = Models.BaseModel.UserSessionId,
                EmployeeId = employeeId,
                ExpenseId = ExpenseId
            };

            var result = apiCaller.Get<List<ExpenseItem>>(Models.BaseModel.MakeProperApiCallUrl("Expenses/GetEmployeeExpenseHistory"), postData);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            var data = (List<ExpenseItem>)result.Item1.T;
            var returnitem = new List<Expenses_Employee_Item>();
            foreach (var item in data)
            {
                var dataitem = new Expenses_Employee_Item()
                {
                    AmountofDeclaration = item.aantaldeclaraties,
                    ExpenseId = item.declaratiesid,
                    Notes = item.notes,
                    OwnReference = item.eigenreferentie,
                    Status = item.status,
                    Status_Name = item.status_picklistvalue,
                    TotalAmount = item.totaalbedrag,
                    TotalAmountAsString = item.totaalbedrag.ConvertDoubleAsString(Models.BaseModel.Language),
                    ImageURL = BaseModel.ImageFileRootUrl + "right-arrow.png"
                };
                returnitem.Add(dataitem);
            }
            return returnitem;
        }

        /// <summary>
        /// Returns the API's bool answer for this employee and expense, or its error text as a
        /// string. The model's own state is neither read nor changed.
        /// </summary>
        public object Get_ExpenseCanInsertUpdateExpenseRecord(long employeeId, long ExpenseId)
        {
            var postData = new ExpensesHistory_Param()
            {
                UserSessionId = Models.BaseModel.UserSessionId,
                EmployeeId = employeeId,
                ExpenseId = ExpenseId
            };

            var result = apiCaller.Get<bool>(Models.BaseModel.MakeProperApiCallUrl("Expenses/CanInsertUpdateExpenseRecord"), postData);

            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
            {
                return result.Item1.ErrorMessage;
            }

            return (bool)result.Item1.T;
        }
    }

    /// <summary>
    /// Base request data: each expense parameter class adds its ids on top of this session id.
    /// </summary>
    public class Expenses_Param
    {
        public string UserSessionId { get; set; }
    }

    public class Expenses_Employee_Param : Expenses_Param
    {
        public long EmployeeId { get; set; }
    }

    public class ExpensesLines_Param : Expenses_Param
    {
        public long ExpenseId { get; set; }
    }

    /// <summary>
    /// Used by both the history call and the insert/update check call.
    /// </summary>
    public class ExpensesHistory_Param : Expenses_Param
    {
        public long EmployeeId { get; set; }
        public long ExpenseId { get; set; }
    }

    public class ExpensesTicket_Param : Expenses_Param
    {
        public long ExpenseId { get; set; }
    }

    public class ExpensesLinesPost_Param : Expenses_Param
    {
        public long EmployeeId { get; set; }
        public long ExpenseId { get; set; }
    }

    public class ExpensesTicketImage_Param : Expenses_Param
    {
        public string attachedFileRowGuid { get; set; }
    }

    /// <summary>
    /// One expense header as shown in the list; TotalAmountAsString is TotalAmount formatted for
    /// the current language.
    /// </summary>
    public class Expenses_Employee_Item
    {
        public long ExpenseId { get; set; }
        public string OwnReference { get; set; }
        public int AmountofDeclaration { get; set; }
        public double TotalAmount { get; set; }
        public string TotalAmountAsString { get; set; }
        public int Status { get; set; }
        public string Status_Name { get; set; }
        public string Notes { get; set; }
        public string ImageURL { get; set; }
    }

    /// <summary>
    /// One selectable status from GetExpenseStatusValues, copied field for field.
    /// </summary>
    public class ExpenseStatus_Item
    {
        public string PicklistValueSeq { get; set; }
        public string PicklistValue { get; set; }
        public string DisplayValue { get; set; }
    }

    /// <summary>
    /// One expense line with all amounts already formatted as text for display.
    /// </summary>
    public class ExpenseLines_Item
    {
        public string Date { get; set; }
        public long ExpenseId { get; set; }
        public int ExpenseRulesId { get; set; }
        public int ExpenseDefinitionId { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public string RealValue { get; set; }
        public string VATamount { get; set; }
        public string Notes { get; set; }
        public string ImageURL { get; set; }
    }

    public class ExpenseType_Item
    {
        public int ExpenseDefinitionId { get; set; }
        public string Type { get; set; }
        public bool IsAmount { get; set; }
    }

    /// <summary>
    /// Same fields as ExpenseLines_Item, kept as its own type.
    /// </summary>
    public class ExpenseLinesPost_Item
    {
        public string Date { get; set; }
        public long ExpenseId { get; set; }
        public int ExpenseRulesId { get; set; }
        public int ExpenseDefinitionId { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public string RealValue { get; set; }
        public string VATamount { get; set; }
        public string Notes { get; set; }
        public string ImageURL { get; set; }
    }

    /// <summary>
    /// Body of the UpdateExpense post. The expense id is not in this body but in the URL query.
    /// </summary>
    public class ExpensePostData
    {
        public int Status { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
    }

    public class ExpenseTicket_Item
    {
        public int FileId { get; set; }
        public string Rowguid { get; set; }
        public string Name { get; set; }
        public string ImageDeleteURL { get; set; }
        public string ImageRightArrowURL { get; set; }
    }

    /// <summary>
    /// Holds a file name and its content as text.
    /// </summary>
    public class ExpenseTicketPostData
    {
        public string FileName { get; set; }
        public string Content { get; set; }
    }
}
