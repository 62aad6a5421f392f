// Part of the back-end stand-in: the user's own employee list.
using Telrilor.MobileShared.Employees;

namespace ApiServer.Routes
{
    public static class EmployeeRoutes
    {
        public static void Map(Api api)
        {
            // Raw query: UserSessionId. The employees the user may act for (the user included).
            api.Get("Employees/GetMyEmployeeList", c =>
            {
                var list = new Employees();
                list.AddRange(c.Store.MyEmployees(c.User).Select(e => e.ToEmployee()));
                return list;
            });

            // Query: UserSessionId, EmployeeId. true when the employee is in the user's own list.
            api.Get("Employees/EmployeePresentInOwnList", c =>
            {
                var employeeId = c.RequiredLong("EmployeeId");
                return c.User.MyEmployees.Contains(employeeId);
            });

            // Query: UserSessionId, EmployeeId. [{photograph}] of an employee with a photo, else [].
            api.Get("Employees/GetEmployeePicture", c =>
            {
                var employee = c.Store.FindEmployee(c.RequiredLong("EmployeeId")) ?? throw new ApiError(404, "No such employee.");
                return employee.Photo == null ? Array.Empty<object>() : new object[] { new { photograph = employee.Photo } };
            });
        }
    }
}
