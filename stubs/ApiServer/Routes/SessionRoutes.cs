// Part of the back-end stand-in: Session/*.
using Telrilor.MobileShared.Session;

namespace ApiServer.Routes
{
    public static class SessionRoutes
    {
        public static void Map(Api api)
        {
            // Query: Username, Password, DeviceId, DeviceName, LanguageSeq, ModuleVersion.
            api.Get("Session/Loginuser", c =>
            {
                var userName = c.Query("Username");
                var password = c.Query("Password");
                if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrEmpty(password))
                    throw new ApiError(400, "Enter your user name and password.");

                var user = c.Store.FindUser(userName);
                if (user == null || user.Password != password)
                    throw new ApiError(401, "The user name or password is not correct.");

                var session = c.Store.OpenSession(user);
                return UserInfoOf(c.Store, session);
            }, Access.Anonymous);

            // Raw query: userSessionId. A JSON string "0", "1" or "2".
            api.Get("Session/GetUserType", c => c.User.UserType, Access.OpenSession);

            // false (not an error) for an unknown or ended session: the client then logs in again.
            api.Get("Session/IsSessionAlive", c => c.Session != null, Access.Anonymous);

            api.Get("Session/LogoffUser", c =>
            {
                c.Store.EndSession(c.Session);
                return true;
            }, Access.OpenSession);
        }

        /// <summary>The client's UserInfo for a session.</summary>
        public static UserInfo UserInfoOf(Store store, UserSession session)
        {
            var user = session.User;
            var employee = store.FindEmployee(user.EmployeeId);
            return new UserInfo
            {
                UsersessionId = session.Id,
                UserSeq = user.UserSeq,
                DisplayName = employee?.Naam ?? user.UserName,
                EmailAddress = employee?.ZakelijkEmail,
                EmployeeId = user.EmployeeId,
                Region = user.Region,
                DefaultLanguageSeq = user.LanguageSeq,
                TFAStatus = (int)session.TfaStatus,
                PasswordExpireStatus = user.PasswordExpireStatus,
                PasswordDaysLeft = user.PasswordDaysLeft,
                CustomerId = user.CustomerId,
                LoginDisplayMessage = user.LoginDisplayMessage ?? ""
            };
        }
    }
}
