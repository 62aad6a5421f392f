// Part of the back-end stand-in: Tfa/*. Status numbers are the
// client's ZALDAREXSrvTFAStatus; TokenIsValid means "no code needed" or "code accepted".
namespace ApiServer.Routes
{
    public static class TfaRoutes
    {
        /// <summary>The JSON of the client's TFA_Response_Item (only in 001, so written here).</summary>
        public record TfaResponse(int TfaStatus, string DisplayMessage);

        public static void Map(Api api)
        {
            api.Get("Tfa/GetTokenStatus", c => Status(c.Store, c.Session), Access.OpenSession);

            // GET; query UserSessionId, TokenCode.
            api.Get("Tfa/RegisterCode", c =>
            {
                var session = c.Session;
                if (!session.IsVerified)
                {
                    if (c.Store.TfaCodeExpired(session))
                        session.TfaStatus = TfaStatus.TokenExpired;
                    else if (string.Equals((c.Query("TokenCode") ?? "").Trim(), session.TfaCode, StringComparison.Ordinal))
                        session.TfaStatus = TfaStatus.TokenIsValid;
                    else
                        session.TfaStatus = TfaStatus.TokenCodeInvalid;
                }
                // The client shows a non-empty DisplayMessage in a dialog; its own page texts suffice here.
                return new TfaResponse((int)session.TfaStatus, "");
            }, Access.OpenSession);

            // Declared as UserInfo by the client (value not read): answers the session's UserInfo.
            api.Get("Tfa/RequestNewCode", c =>
            {
                if (!c.User.TwoFactor)
                    throw new ApiError(400, "Two-factor authentication is not switched on for this user.");
                if (c.Session.IsVerified)
                    throw new ApiError(400, "The code for this session has already been confirmed.");
                c.Store.SendTfaCode(c.Session);
                return SessionRoutes.UserInfoOf(c.Store, c.Session);
            }, Access.OpenSession);
        }

        private static TfaResponse Status(Store store, UserSession session)
        {
            if (!session.IsVerified && store.TfaCodeExpired(session))
                session.TfaStatus = TfaStatus.TokenExpired;

            string message = "";
            if (session.TfaStatus == TfaStatus.TokenIsWaiting)
            {
                var phone = store.FindEmployee(session.User.EmployeeId)?.MobielNummer ?? "";
                var end = phone.Length >= 2 ? phone.Substring(phone.Length - 2) : phone;
                message = $"A security code has been sent by text message to your phone number ending in {end}. Enter it below.";
            }
            return new TfaResponse((int)session.TfaStatus, message);
        }
    }
}
