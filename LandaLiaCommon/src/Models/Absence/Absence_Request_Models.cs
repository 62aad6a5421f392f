/*
 * Loads, edits and saves one employee absence request through a remote API, using the apiCaller,
 * MakeProperApiCallUrl, UserSessionId, Language and ErrorMessage members inherited from BaseModel.
 * The four-argument constructor finds the record by id or by date, and the two
 * ConvertToDisplayClass overloads copy a single returned record into the string and number
 * properties. The GET loaders report failure through ErrorMessage, while most lookup and post
 * methods return an Object that is either the API error text or the result, so callers must test
 * its runtime type. The post methods read a form-encoded string whose keys are matched
 * case-insensitively, and Get_AllowanceRules also refreshes a static list that every instance
 * shares.
 */
using LandaLia.Common.Functions;
using LandaLia.Common.Models.BaseModel_Param;
using LandaLia.Shared;
using LandaLia.Shared.Absence;
using PortableRazor.Web;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Models.Absence
{
    /// <summary>
    /// Dates are kept as "yyyy-MM-dd" strings and ids as strings, matching what the API records and
    /// the posted forms carry.
    /// </summary>
    public class Absence_Request_Models : BaseModel
    {
        #region properties
        /// <summary>
        /// Set from the constructor argument, then replaced by the loaded record's employee id when
        /// exactly one record comes back.
        /// </summary>
        public Int64 EmployeeId { get; set; }
        public int Year { get; set; }
        /// <summary>
        /// A null or empty value marks a request that is not yet stored; Get_DatabyId,
        /// Get_ExistingDurationPerDay and Post_UpdateAbsenceRequestStatus all read it.
        /// </summary>
        public String AbsenceId { get; set; }
        public String DateRequested { get; set; }
        public bool IsNewRequest { get; set; }
        public String ReviewedBy { get; set; }
        public String AllowanceRuleId { get; set; }
        public String BookingOrderId { get; set; }
        public String StartDate { get; set; }
        public String EndDate { get; set; }
        public String Notes { get; set; }
        public String ReasonId { get; set; }
        /// <summary>
        /// Stays null unless Get_ExistingDurationPerDay finds at least one day whose requested
        /// hours differ from its resulting hours.
        /// </summary>
        public List<Absence_NewRequest_Deviate_Item> RequestHours { get; set; }
        public String Status { get; set; }
        public String StatusValue { get; set; }
        /// <summary>
        /// Holds the same value as Status when a record loads.
        /// </summary>
        public String OldStatus { get; set; }
        public bool Deviate { get; set; }
        public bool IsRequest { get; set; }
        /// <summary>
        /// Static, so it is shared by every instance and replaced on each successful
        /// Get_AllowanceRules call.
        /// </summary>
        public static List<AllowanceRules_Item> Absence_AllowanceRules_List { get; set; }

        #endregion properties

        /// <summary>
        /// Makes no API calls, so every property keeps its default until a loader or setter runs.
        /// </summary>
        public Absence_Request_Models() { }

        /// <summary>
        /// Loads the request with id originId, or else the employee's request on dateRequested.
        /// Without an id, and with no request on that date, the model is a new request from
        /// dateRequested, or else today, to the same day.
        /// </summary>
        public Absence_Request_Models(String employeeId, String year, String originId, String dateRequested)
        {
            EmployeeId = employeeId.ConvertEmployeeId();
            // A year that does not parse falls back to the current year, for example "abc" gives
            // DateTime.Now.Year. A loaded record later overwrites it with its start date's year.
            Year = Int32.TryParse(year, out var y) ? y : DateTime.Now.Year;
            AbsenceId = originId;
            DateRequested = dateRequested;

            // The id path runs Get_DatabyId before Get_ExistingDurationPerDay because the second
            // call reads AbsenceId, which the first may reset from the record. The date path runs
            // only when no id was given.
            if (!String.IsNullOrEmpty(originId))
            {
                Get_DatabyId();
                Get_ExistingDurationPerDay();
            }
            else if (!String.IsNullOrEmpty(dateRequested))
                Get_DataByDate();

            // Computed after loading because a date lookup can fill AbsenceId. If an id was given
            // but nothing was found, AbsenceId still holds that id, so the model is not treated as
            // new.
            IsNewRequest = String.IsNullOrEmpty(AbsenceId);
            if (IsNewRequest)
            {
                IsRequest = true;
                // Convert.ToDateTime parses with the current culture. The new request starts and
                // ends on the same day.
                StartDate = EndDate = (String.IsNullOrEmpty(dateRequested) ? DateTime.Now : Convert.ToDateTime(dateRequested)).ToString("yyyy-MM-dd");
            }
        }

        #region Methods       

        /// <summary>
        /// Asks for the record as a request first and, only when no data comes back, asks again as
        /// an absence.
        /// </summary>
        public void Get_DatabyId()
        {
            Absence_RequestById_Param param = new Absence_RequestById_Param
            {
                UserSessionId = UserSessionId,
                RecordId = AbsenceId,
                IsRequest = true
            };

            var response = apiCaller.Get<List<AbsenceDetailsByAllowanceId>>(MakeProperApiCallUrl("Absence/GetSpecificAbsenceOrRequestDetail"), param);
            // An error is stored but does not stop the method, so a null T on the same response
            // still triggers the second call.
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                ErrorMessage = response.Item1.ErrorMessage;
            }
            // A non-null list that is empty or has several records is not retried, and
            // ConvertToDisplayClass then leaves the model unchanged.
            if (response.Item1.T != null)
            {
                ConvertToDisplayClass((List<AbsenceDetailsByAllowanceId>)response.Item1.T);
            }
            else
            {
                param.IsRequest = false;
                response = apiCaller.Get<List<AbsenceDetailsByAllowanceId>>(MakeProperApiCallUrl("Absence/GetSpecificAbsenceOrRequestDetail"), param);
                // ErrorMessage is overwritten only when the second call reports its own error, so
                // an error from the first call can survive.
                if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
                {
                    ErrorMessage = response.Item1.ErrorMessage;
                }
                if (response.Item1.T != null)
                {
                    ConvertToDisplayClass((List<AbsenceDetailsByAllowanceId>)response.Item1.T);
                }
            }
        }

        /// <summary>
        /// Looks up the employee's absence on DateRequested, sending the string exactly as the
        /// caller supplied it.
        /// </summary>
        public void Get_DataByDate()
        {
            Absence_RequestByDate_Param param = new Absence_RequestByDate_Param
            {
                UserSessionId = UserSessionId,
                employeeId = EmployeeId.ToString(),
                requestDate = DateRequested
            };

            var response = apiCaller.Get<List<AbsenceDetailsByDate>>(MakeProperApiCallUrl("Absence/GetEmployeeAbsenceDetailsOnDate"), param);
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                ErrorMessage = response.Item1.ErrorMessage;
            }
            if (response.Item1.T != null)
            {
                ConvertToDisplayClass((List<AbsenceDetailsByDate>)response.Item1.T);
            }
        }

        /// <summary>
        /// Fills RequestHours with the stored hours per day, but only for a request whose hours
        /// deviate somewhere.
        /// </summary>
        public void Get_ExistingDurationPerDay()
        {
            Absence_ExistingDurationPerDay_Param param = new Absence_ExistingDurationPerDay_Param
            {
                UserSessionId = UserSessionId,
                AbsenceRequestId = AbsenceId
            };

            var response = apiCaller.Get<List<AbsenceExistingDurationItem>>(MakeProperApiCallUrl("Absence/GetAbsenceExistingDurationPerDay"), param);
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                ErrorMessage = response.Item1.ErrorMessage;
            }
            if (response.Item1.T != null)
            {
                var result = (List<AbsenceExistingDurationItem>)response.Item1.T;
                // For example, if every day has 8 requested and 8 resulting hours, nothing is
                // filled. If one day has 4 requested and 0 resulting, every day is listed with its
                // requested hours.
                if (result.Any(p => p.RequestedHours != p.ResultingHours))
                {
                    RequestHours = new List<Absence_NewRequest_Deviate_Item>();
                    foreach (AbsenceExistingDurationItem item in result)
                    {
                        var add = new Absence_NewRequest_Deviate_Item();
                        add.Date = Convert.ToDateTime(item.RecordDate);
                        // Hours become a display string in the model's Language, the same form the
                        // posted "deviateid_" values use.
                        add.Hours = StringManipulation_Functions.ConvertDoubleAsString(item.RequestedHours, Language);
                        RequestHours.Add(add);
                    }
                    // Sorted by date so that days appear in calendar order whatever order the API
                    // used.
                    RequestHours = RequestHours.OrderBy(p => p.Date).ToList();
                }
            }
        }

        /// <summary>
        /// Builds the default hours per day for a prospective request over the given span. The end
        /// date is startDate plus amount days, so an amount of 0 asks for the single start day. On
        /// an API error it sets ErrorMessage and returns null; otherwise it returns a list sorted
        /// by date.
        /// </summary>
        public Object Get_DeviateItemsList(String startDate, Int32 amount, String employeeId, String allowanceRuleId)
        {
            // First get the data
            Absence_DefaultDurationPerDay_Param param = new Absence_DefaultDurationPerDay_Param
            {
                UserSessionId = UserSessionId,
                EmployeeId = employeeId,
                AllowanceRuleId = allowanceRuleId,
                StartDate = startDate,
                EndDate = Convert.ToDateTime(startDate).AddDays(amount).ToString("yyyy-MM-dd")
            };

            var response = apiCaller.Get<List<AbsenceExistingDurationItem>>(MakeProperApiCallUrl("Absence/GetAbsenceDefaultDurationPerDay"), param);
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                ErrorMessage = response.Item1.ErrorMessage;
                return null;
            }

            // Convert to displayable class
            var result = (List<AbsenceExistingDurationItem>)response.Item1.T;
            var returnValue = new List<Absence_NewRequest_Deviate_Item>();
            foreach (AbsenceExistingDurationItem item in result)
            {
                var add = new Absence_NewRequest_Deviate_Item();
                add.Date = Convert.ToDateTime(item.RecordDate);
                add.Hours = StringManipulation_Functions.ConvertDoubleAsString(item.RequestedHours, Language);
                returnValue.Add(add);
            }
            returnValue = returnValue.OrderBy(p => p.Date).ToList();
            return returnValue;
        }

        /// <summary>
        /// Fills the model only when exactly one record is returned. Zero or several records leave
        /// every property as it was.
        /// </summary>
        void ConvertToDisplayClass(List<AbsenceDetailsByAllowanceId> items)
        {
            if (items.Count == 1)
            {
                var record = items.FirstOrDefault();

                // Convert.ToInt32 parses the value, which then widens into the Int64 property.
                this.EmployeeId = Convert.ToInt32(record.werknemerid);
                this.Year = Convert.ToDateTime(record.startdatum).Year;
                this.AbsenceId = record.recordid;
                this.ReviewedBy = record.behandelddoor;
                this.AllowanceRuleId = record.verlofregelingid;
                this.BookingOrderId = record.opnamevolgorde;
                this.StartDate = Convert.ToDateTime(record.startdatum).ToString("yyyy-MM-dd");
                this.EndDate = Convert.ToDateTime(record.einddatum).ToString("yyyy-MM-dd");
                this.Notes = record.notes;
                this.ReasonId = record.reden;
                this.Status = record.status;
                this.StatusValue = record.status_picklistvalue;
                // OldStatus starts equal to Status, so a later difference shows the status was
                // changed.
                this.OldStatus = record.status;
                this.Deviate = Convert.ToBoolean(record.afwijkend);
                // Only a non-empty value that parses to 0 gives false. For example "0" gives
                // false, while "", null or "1" give true, and a non-numeric value makes
                // Convert.ToInt16 throw.
                this.IsRequest = !String.IsNullOrEmpty(record.IsRequest) && Convert.ToInt16(record.IsRequest) == 0 ? false : true;
            }
        }

        /// <summary>
        /// Same mapping as the overload above, for records returned by the date lookup.
        /// </summary>
        void ConvertToDisplayClass(List<AbsenceDetailsByDate> items)
        {
            if (items.Count == 1)
            {
                var record = items.FirstOrDefault();

                this.EmployeeId = Convert.ToInt32(record.werknemerid);
                this.Year = Convert.ToDateTime(record.startdatum).Year;
                this.AbsenceId = record.recordid;
                this.ReviewedBy = record.behandelddoor;
                this.AllowanceRuleId = record.verlofregelingid;
                this.BookingOrderId = record.opnamevolgorde;
                this.StartDate = Convert.ToDateTime(record.startdatum).ToString("yyyy-MM-dd");
                this.EndDate = Convert.ToDateTime(record.einddatum).ToString("yyyy-MM-dd");
                this.Notes = record.notes;
                this.ReasonId = record.reden;
                this.Status = record.status;
                this.StatusValue = record.status_picklistvalue;
                this.OldStatus = record.status;
                this.Deviate = Convert.ToBoolean(record.afwijkend);
                this.IsRequest = !String.IsNullOrEmpty(record.IsRequest) && Convert.ToInt16(record.IsRequest) == 0 ? false : true;
            }
        }

        /// <summary>
        /// Sets EmployeeId and returns the employee's allowance rules as pick list entries with the
        /// rule id as Id and the name as Value, or the error text of the API call.
        /// </summary>
        public Object Get_AllowanceRules(int employeeId)
        {
            // EmployeeId must be set first because the parameterless overload reads it to build
            // its query.
            this.EmployeeId = employeeId;
            var contents = Get_AllowanceRules();
            // A string result is the API error text and is passed through unchanged.
            if (contents.GetType() == typeof(String))
                return contents;

            var returnValue = new List<PickListValues>();
            foreach (AllowanceRules_Item item in (List<AllowanceRules_Item>)contents)
            {
                PickListValues add = new PickListValues();
                add.Value = item.Name;
                // The rule id string must parse as an integer, or Convert.ToInt32 throws.
                add.Id = Convert.ToInt32(item.AbsenceRuleId);
                returnValue.Add(add);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the error text, or the rebuilt static Absence_AllowanceRules_List. On error the
        /// static list keeps its previous contents.
        /// </summary>
        public Object Get_AllowanceRules()
        {
            // First get the data
            AllowanceRules_Param param = new AllowanceRules_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = EmployeeId.ToString(),
            };

            // Returns as soon as the API reports an error, before the shared static list is
            // cleared.
            var response = apiCaller.Get<List<AbsenceAllowanceRules>>(MakeProperApiCallUrl("Absence/GetEmployeeAllowanceRules"), param);
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                return response.Item1.ErrorMessage;
            }

            var items = (List<AbsenceAllowanceRules>)response.Item1.T;
            // Replaces, rather than appends to, the static list, so only the latest employee's
            // rules are held.
            Absence_AllowanceRules_List = new List<AllowanceRules_Item>();
            foreach (AbsenceAllowanceRules item in items)
            {
                AllowanceRules_Item add = new AllowanceRules_Item();
                add.AbsenceRuleId = item.Verlofregelingid;
                add.AbsenceUnit_Name = item.Verlofunits_picklistvalue;
                add.AbsenceUnit = item.Verlofunits;
                add.Color = item.Color;
                add.Name = item.Name;

                add.Bookingorder = item.Bookingorder;
                add.Bookingorder_Name = item.Bookingorder_picklistvalue;

                Absence_AllowanceRules_List.Add(add);
            }
            return Absence_AllowanceRules_List;
        }

        /// <summary>
        /// Returns the status choices for this employee and the current Status, or the error text.
        /// For a new request Status is null, and String.Format renders it as an empty
        /// currentStatus.
        /// </summary>
        public Object Get_AllowanceStatus()
        {
            // Unlike the other calls, this one passes a ready-made query string with a true flag
            // instead of a param object.
            var response = apiCaller.Get<List<AbsenceAllowanceStatus>>(MakeProperApiCallUrl("Absence/GetAbsenceRequestStatusValues"),
                String.Format("usersessionId={0}&employeeId={1}&currentStatus={2}",
                UserSessionId, EmployeeId, Status), true);
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                return response.Item1.ErrorMessage;
            }

            var items = (List<AbsenceAllowanceStatus>)response.Item1.T;
            List<AbsenceAllowanceStatus_Item> returnValue = new List<AbsenceAllowanceStatus_Item>();
            foreach (AbsenceAllowanceStatus item in items)
            {
                AbsenceAllowanceStatus_Item add = new AbsenceAllowanceStatus_Item();
                add.DisplayValue = item.DisplayValue;
                add.PicklistValue = item.PicklistValue;
                add.PicklistValueSeq = item.PicklistValueSeq;
                returnValue.Add(add);
            }
            return returnValue;
        }

        /// <summary>
        /// Uses its arguments rather than the model's EmployeeId and Year, and returns the
        /// allowances with the balance as a string, or the error text.
        /// </summary>
        public Object Get_EmployeeAbsenceAllowances(int employeeId, int year)
        {
            // Let us build the url
            AbsenceAllowances_Param param = new AbsenceAllowances_Param
            {
                UserSessionId = UserSessionId,
                EmployeeId = employeeId,
                Year = year
            };

            // Then, we make the call
            var response = apiCaller.Get<List<AbsenceAllowances>>(MakeProperApiCallUrl("Absence/GetEmployeeAbsenceAllowances"), param);
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                return response.Item1.ErrorMessage;
            }
            var items = (List<AbsenceAllowances>)response.Item1.T;
            List<AbsenceAllowances_Item> returnValue = new List<AbsenceAllowances_Item>();
            foreach (AbsenceAllowances item in items)
            {
                AbsenceAllowances_Item add = new AbsenceAllowances_Item();
                add.AbsenceAllowanceId = item.Toegestaanverlofid;
                add.AbsenceUnits = item.Verlofunits_picklistvalue;
                add.Color = item.Color;
                add.Name = item.Name;
                add.Saldo = item.Saldo.ToString();
                returnValue.Add(add);
            }
            return returnValue;
        }

        /// <summary>
        /// Creates a new absence request from form fields and returns the API's Boolean or its
        /// error text.
        /// </summary>
        public Object Post_InsertAbsenceAllowanceNewRequest(String parameters)
        {
            // We make the url
            Absence_Param post_param = new Absence_Param
            {
                UserSessionId = UserSessionId
            };
            Uri url = new Uri(MakeProperApiCallUrl("Absence/InsertAbsenceRequest"));
            // The session id travels in the URL query, while the request itself goes in the POST
            // body.
            StringManipulation_Functions.AddContentAsQueryString(ref url, post_param);

            // A list of parameters is passed on. We convert this back to a dictionary.
            var querystring = PortableRazor.Web.HttpUtility.ParseQueryString(parameters).ToList();

            // Then we generate the object to be posted
            var deviate_items = new List<Absence_NewRequest_Deviate_Item>();
            // Each "deviateid_N" key holds the hours for the day N days after startdate. For
            // example, with deviateid_2=4 the item is dated startdate plus 2 days with Hours "4".
            if (querystring.Any(p => p.Key.ToLower().Contains("deviateid")))
            {
                DateTime startDate = Convert.ToDateTime(querystring.FirstOrDefault(p => p.Key.ToLower() == "startdate").Value);
                foreach (var item in querystring.Where(p => p.Key.ToLower().Contains("deviateid_")).ToList())
                {
                    deviate_items.Add(new Absence_NewRequest_Deviate_Item
                    {
                        Date = startDate.AddDays(Convert.ToInt32(item.Key.Split('_').LastOrDefault())),
                        Hours = item.Value
                    });
                }
            }
            // Then we generate the item to be posted
            var post_item = new Absence_NewRequest_Item
            {
                EmployeeId = querystring.FirstOrDefault(p => p.Key.ToLower() == "employees").Value,
                AllowanceRuleId = querystring.FirstOrDefault(p => p.Key.ToLower() == "allowancerules").Value,
                BookingOrderId = querystring.FirstOrDefault(p => p.Key.ToLower() == "bookingorder").Value,
                EndDate = querystring.FirstOrDefault(p => p.Key.ToLower() == "enddate").Value,
                Notes = querystring.FirstOrDefault(p => p.Key.ToLower() == "notes").Value,
                ReasonId = !String.IsNullOrEmpty(querystring.FirstOrDefault(p => p.Key.ToLower() == "reason").Value) ?
                               querystring.FirstOrDefault(p => p.Key.ToLower() == "reason").Value : "-1",
                RequestHours = deviate_items,
                StartDate = querystring.FirstOrDefault(p => p.Key.ToLower() == "startdate").Value,
            };

            // On success the API's Boolean result is returned boxed as an Object.
            var response = apiCaller.Post<Boolean>(url.ToString(), post_item);
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                return response.Item1.ErrorMessage;
            }
            return (Boolean)response.Item1.T;
        }

        /// <summary>
        /// Saves changes to an existing request. Which update it sends depends on the form's
        /// "status" value compared with its "oldstatus".
        /// </summary>
        public Object Post_UpdateAbsenceAllowanceNewRequest(String parameters)
        {
            // We make the url
            Absence_Param post_param = new Absence_Param
            {
                UserSessionId = UserSessionId
            };
            Uri url = new Uri(MakeProperApiCallUrl("Absence/UpdateAbsenceRequest"));
            StringManipulation_Functions.AddContentAsQueryString(ref url, post_param);

            // A list of parameters is passed on. We convert this back to a dictionary.
            var querystring = PortableRazor.Web.HttpUtility.ParseQueryString(parameters).ToList();

            // Then we generate the object to be posted
            var deviate_items = new List<Absence_NewRequest_Deviate_Item>();
            // Same deviating-hours parsing as in the insert method.
            if (querystring.Any(p => p.Key.ToLower().Contains("deviateid")))
            {
                DateTime startDate = Convert.ToDateTime(querystring.FirstOrDefault(p => p.Key.ToLower() == "startdate").Value);
                foreach (var item in querystring.Where(p => p.Key.ToLower().Contains("deviateid_")).ToList())
                {
                    deviate_items.Add(new Absence_NewRequest_Deviate_Item
                    {
                        Date = startDate.AddDays(Convert.ToInt32(item.Key.Split('_').LastOrDefault())),
                        Hours = item.Value
                    });
                }
            }

            var status = querystring.FirstOrDefault(p => p.Key.ToLower() == "status").Value;
            // Only for status "18" is the whole request posted to UpdateAbsenceRequest. Here the
            // reason is converted to an integer, so a non-numeric reason throws.
            if (status == "18")
            {
                Absence_UpdateRequest_Item post_item = new Absence_UpdateRequest_Item
                {
                    AbsenceRequestId = AbsenceId,
                    EmployeeId = querystring.FirstOrDefault(p => p.Key.ToLower() == "employees").Value,
                    AllowanceRuleId = querystring.FirstOrDefault(p => p.Key.ToLower() == "allowancerules").Value,
                    BookingOrderId = querystring.FirstOrDefault(p => p.Key.ToLower() == "bookingorder").Value,
                    EndDate = querystring.FirstOrDefault(p => p.Key.ToLower() == "enddate").Value,
                    Notes = querystring.FirstOrDefault(p => p.Key.ToLower() == "notes").Value,
                    ReasonId = Convert.ToInt32(!String.IsNullOrEmpty(querystring.FirstOrDefault(p => p.Key.ToLower() == "reason").Value) ?
                                   querystring.FirstOrDefault(p => p.Key.ToLower() == "reason").Value : "-1"),
                    RequestHours = deviate_items,
                    StartDate = querystring.FirstOrDefault(p => p.Key.ToLower() == "startdate").Value,
                    Status = Convert.ToInt32(status)
                };

                var response = apiCaller.Post<bool>(url.ToString(), post_item);
                if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
                {
                    return response.Item1.ErrorMessage;
                }
                return (bool)response.Item1.T;
            }
            else
            {
                // For other statuses only a status change is sent, and only when the status
                // differs from the form's "oldstatus".
                var oldStatus = querystring.FirstOrDefault(p => p.Key.ToLower() == "oldstatus").Value;
                if (oldStatus != status)
                {
                    var statusResult = Post_UpdateAbsenceRequestStatus(parameters);
                    // Both branches return the status call's result, either a bool or the error
                    // text.
                    if (statusResult.GetType() == typeof(bool))
                    {
                        return (bool)statusResult;
                    }
                    else
                    {
                        return statusResult;
                    }
                }
                else
                {
                    // An unchanged status reports success without calling the API.
                    return true;
                }
            }
        }

        /// <summary>
        /// Sends only the new status and notes for the request in AbsenceId. Convert.ToInt32 turns
        /// a null AbsenceId or missing status into 0, and a non-numeric value throws.
        /// </summary>
        public Object Post_UpdateAbsenceRequestStatus(String parameters)
        {
            Absence_Param post_param = new Absence_Param
            {
                UserSessionId = UserSessionId
            };
            Uri url = new Uri(MakeProperApiCallUrl("Absence/UpdateAbsenceRequestStatus"));
            StringManipulation_Functions.AddContentAsQueryString(ref url, post_param);

            var querystring = PortableRazor.Web.HttpUtility.ParseQueryString(parameters).ToList();

            Absence_UpdateRequestStatus_Item post_item = new Absence_UpdateRequestStatus_Item
            {
                AbsenceRequestId = Convert.ToInt32(AbsenceId),
                Status = Convert.ToInt32(querystring.FirstOrDefault(p => p.Key.ToLower() == "status").Value),
                Notes = querystring.FirstOrDefault(p => p.Key.ToLower() == "notes").Value
            };

            // Returns the error text if the API reports one; otherwise it returns its bool result.
            var response = apiCaller.Post<bool>(url.ToString(), post_item);
            if (!String.IsNullOrEmpty(response.Item1.ErrorMessage))
            {
                return response.Item1.ErrorMessage;
            }
            return (bool)response.Item1.T;
        }

        #endregion Methods
    }
}
