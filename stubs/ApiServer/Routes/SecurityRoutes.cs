// Part of the back-end stand-in: Security/*.
using LandaLia.Shared.Security;
using Telrilor.MobileShared.Security;

namespace ApiServer.Routes
{
    public static class SecurityRoutes
    {
        public static void Map(Api api)
        {
            api.Get("Security/GetPasswordPolicy", c => c.Store.Seed.PasswordPolicy);

            api.Get("Security/GetRenewPasswordNecessary", c => new RenewPasswordInfo
            {
                DaysLeft = c.User.PasswordDaysLeft,
                ExpireStatus = c.User.PasswordExpireStatus
            });

            // POST; query UserSessionId; body UpdatePasswordRecord.
            api.Post("Security/ChangeMyPassword", c =>
            {
                var record = c.Body<UpdatePasswordRecord>();
                var user = c.User;
                if (record.OldPassword != user.Password)
                    throw new ApiError(400, "The current password is not correct.");

                var newPassword = record.NewPassword ?? "";
                var broken = BrokenRules(c.Store.Seed.PasswordPolicy, newPassword);
                if (broken.Count > 0)
                    throw new ApiError(400, string.Join(" ", broken));
                if (newPassword == user.Password)
                    throw new ApiError(400, "The new password must differ from the current password.");

                user.Password = newPassword;
                user.PasswordExpireStatus = 0;
                user.PasswordDaysLeft = c.Store.Seed.PasswordLifetimeDays;
                return true;
            });
        }

        /// <summary>One sentence per rule of the policy the password breaks.</summary>
        private static List<string> BrokenRules(PasswordPolicy policy, string password)
        {
            var broken = new List<string>();
            if (password.Length < policy.MinimumLength)
                broken.Add($"The new password must be at least {policy.MinimumLength} characters long.");
            if (policy.LowerCase && !password.Any(char.IsLower))
                broken.Add("The new password must contain a lower-case letter.");
            if (policy.UpperCase && !password.Any(char.IsUpper))
                broken.Add("The new password must contain an upper-case letter.");
            if (policy.Digits && !password.Any(char.IsDigit))
                broken.Add("The new password must contain a digit.");
            if (policy.Symbols && !password.Any(ch => !char.IsLetterOrDigit(ch)))
                broken.Add("The new password must contain a symbol.");
            return broken;
        }
    }
}
