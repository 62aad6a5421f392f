/*
 * Handles password changes for the current session: it fetches the password policy, refreshes the
 * password expiry status into the shared UserInformation and posts a change request. After a
 * successful post, UpdatePassword calls CheckRenewPasswordNecessary, so the expiry days and status
 * reflect the new password.
 */
using LandaLia.Common.Functions;
using LandaLia.Shared.Security;
using System;

namespace LandaLia.Common.Models.Login
{
   public class ChangePassword_Models : BaseModel
    {
        public bool CanBeCancelled { get; set; }
        public ChangePassword_Policy_Item Policy_Item { get; set; }
        public ChangePassword_Models()
        {
        }
        /// <summary>
        /// GetPasswordPolicy runs first, so the info message assigned afterwards replaces any error
        /// text the policy call stored.
        /// </summary>
        public ChangePassword_Models(string infoMessage, bool canBeCancelled)
        {
            GetPasswordPolicy();
            //Info message vanaf het loginscherm
            ErrorMessage = infoMessage;

            //Er is een check dat aangeeft wel of niet het huidige password gewijzigd kan worden.
            CanBeCancelled = canBeCancelled;
        }
       
        private void GetPasswordPolicy()
        {
            ChangePassword_Params p = new ChangePassword_Params()
            {
                UserSessionId = UserSessionId,
            };
            var res = apiCaller.Get<PasswordPolicy>(MakeProperApiCallUrl("Security/GetPasswordPolicy"), p, false);
            // Policy_Item is created before the error check, so it is never null afterwards. On an
            // API error all flags stay false and MinimumLength stays 0.
            Policy_Item = new ChangePassword_Policy_Item();
            if (!string.IsNullOrEmpty(res.Item1.ErrorMessage))
            {
                ErrorMessage = res.Item1.ErrorMessage;
                return;
            }

            var policy = (PasswordPolicy)res.Item1.T;
            Policy_Item.LowerCase = policy.LowerCase;
            Policy_Item.UpperCase = policy.UpperCase;
            Policy_Item.Digits = policy.Digits;
            Policy_Item.Symbols = policy.Symbols;
            Policy_Item.MinimumLength = policy.MinimumLength;
        }

       public void CheckRenewPasswordNecessary()
        {
            ChangePassword_Params p = new ChangePassword_Params()
            {
                UserSessionId = UserSessionId,
            };

            var res = apiCaller.Get<Telrilor.MobileShared.Security.RenewPasswordInfo>(MakeProperApiCallUrl("Security/GetRenewPasswordNecessary"), p,false);
            if (!string.IsNullOrEmpty(res.Item1.ErrorMessage))
            {
                ErrorMessage = res.Item1.ErrorMessage;
                return;
            }

            var renewInfo = (Telrilor.MobileShared.Security.RenewPasswordInfo)res.Item1.T;
            // These values are stored in UserInformation rather than on this model, so other
            // models, such as the two-factor flow, read them after calling this method.
            UserInformation.PasswordDaysLeft = renewInfo.DaysLeft;
            UserInformation.PasswordExpireStatus = renewInfo.ExpireStatus;
        }
        public object UpdatePassword(string oldPassword, string newPassword)
        {
            UpdatePasswordRecord record = new UpdatePasswordRecord()
            {
                OldPassword = oldPassword,
                NewPassword = newPassword
            };

            // The session id travels in the query string, while both passwords go in the POST
            // body.
            Uri uri = new Uri(MakeProperApiCallUrl("Security/ChangeMyPassword") + StringManipulation_Functions.StringContentAsQueryString($"UserSessionId={UserSessionId}"));
            var res = apiCaller.Post<bool>(uri.ToString(), record);
            if (!string.IsNullOrEmpty(res.Item1.ErrorMessage))
            {
                return res.Item1.ErrorMessage;
            }

            // Runs for any response without an error, whether the returned bool is true or false.
            CheckRenewPasswordNecessary();

            // Returns object: the error text as a string, otherwise the service's bool.
            return (bool)res.Item1.T;
        }
    }
    public class ChangePassword_Policy_Item
    {
        public bool LowerCase { get; set; }
        public bool UpperCase { get; set; }
        public bool Digits { get; set; }
        public bool Symbols { get; set; }
        public int MinimumLength { get; set; }
    }
}
