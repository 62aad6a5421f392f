// Part of the back-end stand-in: Request/GetRequestSecurityPemissions,
// shared by the modules whose records go through a workflow (expenses, overtime, project hours).
// The workflows of request tables kept in the generic store (overtime, overurenaanvragen) are data:
// Data/requests.json gives per table its statuses (rights, delete confirmation text) and
// transitions; they answer Request/GetRequestStatuesValues and Request/GetRequestDeleteConfirmation
// and check what UserData stores and deletes.
using System.Globalization;
using System.Text.Json.Nodes;

namespace ApiServer.Routes
{
    public static class RequestRoutes
    {
        /// <summary>The JSON of the client's DynamicSecurityPermissions_Item (only in 001, so written here).</summary>
        public class SecurityPermissions
        {
            public bool CanAdd { get; set; }
            public bool CanUpdate { get; set; }
            public bool CanDelete { get; set; }
            public bool CanView { get; set; }
            public bool CanChangeStatus { get; set; }
        }

        static readonly Dictionary<string, Func<Call, long, int, SecurityPermissions>> Permissions = new Dictionary<string, Func<Call, long, int, SecurityPermissions>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A module whose data holds a table's records tells the user's rights on one of them
        /// (employee id, current status; -1 = no record yet). Called from its Map.
        /// </summary>
        public static void OnPermissions(string tableName, Func<Call, long, int, SecurityPermissions> permissions)
        {
            Permissions[tableName] = permissions;
        }

        public static void Map(Api api)
        {
            // Raw query: usersessionId, tablename, employeeId, currentStatus (-1 when unknown).
            api.Get("Request/GetRequestSecurityPemissions", c =>
            {
                var table = c.Required("tablename");
                if (!Permissions.TryGetValue(table, out var permissions))
                    throw new ApiError(400, $"There are no permissions for records of '{table}'.");
                var status = string.IsNullOrWhiteSpace(c.Query("currentStatus")) ? -1 : (int)c.RequiredLong("currentStatus");
                return permissions(c, c.RequiredLong("employeeId"), status);
            });

            MapWorkflows(api);
        }

        #region Workflows of request tables in the generic store (Data/requests.json)

        /// <summary>Data/requests.json: the workflow of each request table, by name in any case.</summary>
        public class Workflows : Dictionary<string, Workflow>
        {
            public Workflows() : base(StringComparer.OrdinalIgnoreCase)
            {
            }
        }

        public class Workflow
        {
            /// <summary>The field of a request's status; the status names are its choice list (Data/picklists.json).</summary>
            public string StatusField { get; set; }
            /// <summary>The field naming who reviewed the request: the server fills it in when a request reaches a reviewing status.</summary>
            public string ReviewerField { get; set; }
            /// <summary>The status a new request starts in.</summary>
            public int NewStatus { get; set; }
            /// <summary>The delete confirmation when the status is not known (-1).</summary>
            public string DeleteConfirmation { get; set; }
            public List<WorkflowStatus> Statuses { get; set; } = new List<WorkflowStatus>();
            public List<WorkflowTransition> Transitions { get; set; } = new List<WorkflowTransition>();
            /// <summary>How the table's new requests notify their manager, or null.</summary>
            public WorkflowNotification Notification { get; set; }
        }

        public class WorkflowNotification
        {
            /// <summary>The notification type (notificatietypeseq).</summary>
            public int Type { get; set; }
            /// <summary>The status that approving from the notification gives.</summary>
            public int ApprovedStatus { get; set; }
            public string DateField { get; set; }
            public string TextField { get; set; }
        }

        public class WorkflowStatus
        {
            public int Seq { get; set; }
            /// <summary>Caption of the button that moves a request to this status.</summary>
            public string Button { get; set; }
            /// <summary>True: the request may still be changed (its fields and its status).</summary>
            public bool CanUpdate { get; set; }
            public bool CanDelete { get; set; }
            /// <summary>True: reaching this status is a review (the reviewer is recorded).</summary>
            public bool Reviewed { get; set; }
            public string DeleteConfirmation { get; set; }
        }

        public class WorkflowTransition
        {
            public int From { get; set; }
            public int To { get; set; }
            /// <summary>True: only a manager acting for the employee (not the employee) may make it.</summary>
            public bool ManagerOnly { get; set; }
        }

        /// <summary>The JSON of the client's DynamicStatus_Item (only in 001, so written here).</summary>
        public class StatusValue
        {
            public string PicklistValueSeq { get; set; }
            public string PicklistValue { get; set; }
            public string DisplayValue { get; set; }
        }

        static Workflow RequiredWorkflow(Call c, string tableName)
        {
            return c.Store.Module<Workflows>("requests").TryGetValue(tableName, out var workflow) ? workflow
                : throw new ApiError(400, $"Records of '{tableName}' have no request statuses.");
        }

        static WorkflowStatus RequiredStatus(Call c, string tableName, Workflow workflow, long? seq)
        {
            return workflow.Statuses.FirstOrDefault(s => s.Seq == seq)
                ?? throw new ApiError(400, $"{seq} is not a status of a request of '{tableName}'.");
        }

        /// <summary>The status's name from the status field's choice list (its number when it has none).</summary>
        static string StatusName(Call c, string tableName, Workflow workflow, int seq)
        {
            return PicklistRoutes.Values(c.Store, tableName, workflow.StatusField)?.FirstOrDefault(p => p.Id == seq)?.Value
                ?? seq.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The statuses the user may move a request of the employee to from this one.</summary>
        static List<WorkflowStatus> Targets(Call c, Workflow workflow, long employeeId, WorkflowStatus from)
        {
            var isOwnRequest = c.User.EmployeeId == employeeId;
            return workflow.Transitions
                .Where(t => from.CanUpdate && t.From == from.Seq && (!t.ManagerOnly || !isOwnRequest))
                .Select(t => workflow.Statuses.First(s => s.Seq == t.To))
                .ToList();
        }

        static void MapWorkflows(Api api)
        {
            foreach (var tableName in api.Store.Module<Workflows>("requests").Keys.ToList())
            {
                // Rights on a request of the employee in a status (-1: a new request).
                OnPermissions(tableName, (c, employeeId, seq) =>
                {
                    c.MyEmployee(employeeId);
                    if (seq == -1)
                        return new SecurityPermissions { CanView = true, CanAdd = true, CanUpdate = true };
                    var workflow = RequiredWorkflow(c, tableName);
                    var status = RequiredStatus(c, tableName, workflow, seq);
                    return new SecurityPermissions
                    {
                        CanView = true,
                        CanAdd = true,
                        CanUpdate = status.CanUpdate,
                        CanDelete = status.CanDelete,
                        CanChangeStatus = Targets(c, workflow, employeeId, status).Count > 0
                    };
                });

                // A new request starts in the first status; a stored one changes only while its
                // status allows, and only along a transition the user may make. A review records
                // the reviewer; the reviewer is never taken from the form.
                UserDataRoutes.OnSave(tableName, (c, stored, row) =>
                {
                    var workflow = RequiredWorkflow(c, tableName);
                    var table = UserDataRoutes.Table(c.Store, tableName);
                    var status = RequiredStatus(c, tableName, workflow, UserTable.Key(row[workflow.StatusField]));
                    var from = stored == null ? null : RequiredStatus(c, tableName, workflow, UserTable.Key(stored[workflow.StatusField]));
                    if (from == null && status.Seq != workflow.NewStatus)
                        throw new ApiError(400, $"A new request starts with the status '{StatusName(c, tableName, workflow, workflow.NewStatus)}'.");
                    if (from != null && !from.CanUpdate)
                        throw new ApiError(400, $"A request with the status '{StatusName(c, tableName, workflow, from.Seq)}' can no longer be changed.");
                    if (from != null && status != from && !Targets(c, workflow, table.EmployeeOf(row) ?? -1, from).Contains(status))
                        throw new ApiError(403, $"You may not change a request with the status '{StatusName(c, tableName, workflow, from.Seq)}' to '{StatusName(c, tableName, workflow, status.Seq)}'.");
                    if (workflow.ReviewerField != null)
                    {
                        row[workflow.ReviewerField] = from == null ? null
                            : status != from && status.Reviewed ? JsonValue.Create(c.Store.FindEmployee(c.User.EmployeeId)?.Naam ?? c.User.UserName)
                            : stored[workflow.ReviewerField]?.DeepClone();
                    }
                });

                // New requests of the user's employees wait for the user's approval.
                var notification = api.Store.Module<Workflows>("requests")[tableName].Notification;
                if (notification != null)
                {
                    NotificationRoutes.OnApproval(notification.Type,
                        c =>
                        {
                            var workflow = RequiredWorkflow(c, tableName);
                            var table = UserDataRoutes.Table(c.Store, tableName);
                            return table.Rows.Where(r => UserTable.Key(r[workflow.StatusField]) == workflow.NewStatus && NotificationRoutes.Reviews(c.User, table.EmployeeOf(r) ?? -1))
                                .Select(r =>
                                {
                                    var employeeId = table.EmployeeOf(r) ?? 0;
                                    var date = DateTime.Parse(UserTable.Plain(r[notification.DateField]), CultureInfo.InvariantCulture);
                                    return new NotificationRoutes.Waiting
                                    {
                                        RecordId = UserTable.Key(r[table.PrimaryKey]) ?? 0,
                                        EmployeeId = employeeId,
                                        Date = date,
                                        Message = $"{c.Store.FindEmployee(employeeId)?.Naam}, {date:dd-MM-yyyy}: {UserTable.Plain(r[notification.TextField])}"
                                    };
                                });
                        },
                        (c, id) =>
                        {
                            var workflow = RequiredWorkflow(c, tableName);
                            var table = UserDataRoutes.Table(c.Store, tableName);
                            var row = table.Reachable(c, id);
                            var from = RequiredStatus(c, tableName, workflow, UserTable.Key(row[workflow.StatusField]));
                            var approved = RequiredStatus(c, tableName, workflow, notification.ApprovedStatus);
                            if (!Targets(c, workflow, table.EmployeeOf(row) ?? -1, from).Contains(approved))
                                throw new ApiError(403, $"You may not change a request with the status '{StatusName(c, tableName, workflow, from.Seq)}' to '{StatusName(c, tableName, workflow, approved.Seq)}'.");
                            row[workflow.StatusField] = approved.Seq;
                            if (workflow.ReviewerField != null)
                                row[workflow.ReviewerField] = c.Store.FindEmployee(c.User.EmployeeId)?.Naam ?? c.User.UserName;
                        });
                }

                // A request is deleted only while its status allows.
                UserDataRoutes.OnDelete(tableName, (c, id) =>
                {
                    var workflow = RequiredWorkflow(c, tableName);
                    var table = UserDataRoutes.Table(c.Store, tableName);
                    if (table.Find(id) == null)
                        return false;
                    var status = RequiredStatus(c, tableName, workflow, UserTable.Key(table.Reachable(c, id)[workflow.StatusField]));
                    if (!status.CanDelete)
                        throw new ApiError(400, $"A request with the status '{StatusName(c, tableName, workflow, status.Seq)}' cannot be deleted.");
                    return table.Delete(c, id);
                });
            }

            // Raw query: usersessionId, tablename, employeeId, currentStatus. The current status and
            // those the user may move the request of that employee to, with the buttons' captions.
            api.Get("Request/GetRequestStatuesValues", c =>
            {
                var tableName = c.Required("tablename");
                var workflow = RequiredWorkflow(c, tableName);
                var employeeId = c.RequiredLong("employeeId");
                c.MyEmployee(employeeId);
                var current = RequiredStatus(c, tableName, workflow, c.RequiredLong("currentStatus"));
                var values = new List<StatusValue>();
                foreach (var status in new[] { current }.Concat(Targets(c, workflow, employeeId, current)))
                {
                    var name = StatusName(c, tableName, workflow, status.Seq);
                    values.Add(new StatusValue
                    {
                        PicklistValueSeq = status.Seq.ToString(CultureInfo.InvariantCulture),
                        PicklistValue = name,
                        DisplayValue = status == current ? name : status.Button
                    });
                }
                return values;
            });

            // Raw query: usersessionId, tablename, currentStatus (-1 when unknown). The text that
            // asks to confirm the delete of a request in that status.
            api.Get("Request/GetRequestDeleteConfirmation", c =>
            {
                var tableName = c.Required("tablename");
                var workflow = RequiredWorkflow(c, tableName);
                var seq = string.IsNullOrWhiteSpace(c.Query("currentStatus")) ? -1 : c.RequiredLong("currentStatus");
                return seq == -1 ? workflow.DeleteConfirmation : RequiredStatus(c, tableName, workflow, seq).DeleteConfirmation;
            });
        }

        #endregion
    }
}
