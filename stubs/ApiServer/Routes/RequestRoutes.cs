// Part of the back-end stand-in: Request/GetRequestSecurityPemissions (notes/api-routes.md row 27).
// The module that holds a table's requests tells the rights on them (OnPermissions from its Map).
namespace ApiServer.Routes
{
    public static class RequestRoutes
    {
        /// <summary>The client's DynamicSecurityPermissions_Item.</summary>
        public class SecurityPermissions
        {
            public bool CanAdd { get; set; }
            public bool CanUpdate { get; set; }
            public bool CanDelete { get; set; }
            public bool CanView { get; set; }
            public bool CanChangeStatus { get; set; }
        }

        static readonly Dictionary<string, Func<Call, long, long, SecurityPermissions>> Rules = new Dictionary<string, Func<Call, long, long, SecurityPermissions>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A module whose data holds a table's requests gives the rights of the session user on a
        /// request of that table for an employee in a status (-1 = none yet); called from its Map.
        /// </summary>
        public static void OnPermissions(string tableName, Func<Call, long, long, SecurityPermissions> rule)
        {
            Rules[tableName] = rule;
        }

        public static void Map(Api api)
        {
            // Raw query: usersessionId, tablename, employeeId, currentStatus (-1 when unknown).
            api.Get("Request/GetRequestSecurityPemissions", c =>
            {
                var tableName = c.Required("tablename");
                if (!Rules.TryGetValue(tableName, out var rule))
                    throw new ApiError(400, $"There are no request rights for '{tableName}'.");
                var status = string.IsNullOrWhiteSpace(c.Query("currentStatus")) ? -1 : c.RequiredLong("currentStatus");
                return rule(c, c.RequiredLong("employeeId"), status);
            });
        }
    }
}
