// Part of the back-end stand-in: Request/GetRequestSecurityPemissions (notes/api-routes.md row 27),
// shared by the modules whose records go through a workflow (expenses, overtime, project hours).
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
        }
    }
}
