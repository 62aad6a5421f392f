/*
 * Drives the two-factor step after login and decides what to show next. CheckStatus can refresh
 * the token status from the API, then reads the status cached in UserInformation. A valid token
 * leads to the password-expiry check, and any other known status leads to a code prompt with a
 * matching message. RegisterCode and CheckTFACodeStatus both write the returned status into
 * UserInformation, so a later CheckStatus without a refresh still sees the latest value.
 */
using LandaLia.Common.Functions;
using Newtonsoft.Json.Linq;

namespace LandaLia.Common.Models.Login
{
    public class TFA_Models : BaseModel
    {
        public bool IsExpired { get; set; }
        public bool IsMustCheckStatus { get; set; }

        public TFA_Models()
        {

        }

        /// <summary>
        /// Returns an empty TFA_Response_Item when the call fails or returns nothing. Only a real
        /// response updates UserInformation.TFAStatus.
        /// </summary>
        private TFA_Response_Item CheckTFACodeStatus()
        {
            TFA_Params p = new TFA_Params()
            {
                UserSessionId = UserSessionId,
            };

            var result = apiCaller.Get<TFA_Response_Item>(MakeProperApiCallUrl("Tfa/GetTokenStatus"), p, false);
            {
                if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
                {
                    ErrorMessage = result.Item1.ErrorMessage;
                }
                else
                {
                    if (result.Item1.T != null)
                    {
                        TFA_Response_Item response = (TFA_Response_Item)result.Item1.T; 
                        UserInformation.TFAStatus= response.TfaStatus;
                        return response;
                    }
                }
            }
            return new TFA_Response_Item();
        }

        public TFA_Result_Object CheckStatus()
        {
            //Check if the current code status should be checked again?
            TFA_Response_Item tfaStatus=new TFA_Response_Item();
            // When IsMustCheckStatus is false, no call is made: the cached
            // UserInformation.TFAStatus is used and tfaStatus stays empty, so the waiting branch
            // falls back to an empty message.
            if (IsMustCheckStatus == true)
            {
                tfaStatus=CheckTFACodeStatus();
            }

            TFA_Result_Object result = new TFA_Result_Object();

            //Check if de tfa status is known.
            if (UserInformation.TFAStatus == null)
            {
                // An unknown status returns a result with both IsPasswordItem and IsTFAItem false.
                return result;
            }
        
            // A valid token (no code needed, or the right code entered) moves the flow on to the
            // password expiry check instead of asking for a code.
            if (UserInformation.TFAStatus == (int)ZALDAREXSrvTFAStatus.TokenIsValid)
            {
                result.IsPasswordItem = true;
                result.PasswordItem = new Password_Item();
                //Check If this user must change password 
                CheckPasswordExpiration(result.PasswordItem);
            }
            else
            {
                result.IsTFAItem = true;
                result.TFAItem = new TFA_Item();
                // The default message is the format string with the raw status number inserted.
                // The three known statuses below replace it, and any other status keeps it.
                result.TFAItem.InfoMessage = string.Format(Translation_Functions.GetTranslation("TFA_SecurityCode_Not_Implemented_Message"), UserInformation.TFAStatus);
                if (UserInformation.TFAStatus == (int)ZALDAREXSrvTFAStatus.TokenExpired)///Check if the code is in expired
                {
                    result.TFAItem.InfoMessage = Translation_Functions.GetTranslation("TFA_SecurityCode_Expired_Message");
                    result.TFAItem.IsExpired = true;
                }
                else if (UserInformation.TFAStatus == (int)ZALDAREXSrvTFAStatus.TokenIsWaiting)///Check if the user has to wait, to prevent sendingt to many sms.
                {
                    // The waiting text comes from the server's DisplayMessage, which is only
                    // available when the status was just refreshed.
                    result.TFAItem.InfoMessage = (!string.IsNullOrEmpty(tfaStatus.DisplayMessage) ? tfaStatus.DisplayMessage: "");
                }
                else if (UserInformation.TFAStatus == (int)ZALDAREXSrvTFAStatus.TokenCodeInvalid)
                {
                    result.TFAItem.InfoMessage = Translation_Functions.GetTranslation("TFA_SecurityCode_Invalid_Message");
                }

            }

            return result;
        }

        private void CheckPasswordExpiration(Password_Item passwordItem)
        {
            // The parameterless constructor skips the policy call. This instance is used only to
            // refresh the expiry values in UserInformation.
            ChangePassword_Models changePassword = new ChangePassword_Models();
            changePassword.CheckRenewPasswordNecessary();
            // If the refresh failed, the previously stored status is used. A status outside these
            // four cases leaves passwordItem at its defaults: ShowDashBoard false and no message.
            switch ((ZALDAREXSrvPasswordExpireOptions)UserInformation.PasswordExpireStatus)
            {
                case ZALDAREXSrvPasswordExpireOptions.None:
                    passwordItem.ShowDashBoard = true;
                    break;
                case ZALDAREXSrvPasswordExpireOptions.Shortly:
                    // Example: with 5 days left, the format string receives 5 as its first
                    // placeholder.
                    passwordItem.InfoMessage = string.Format(Translation_Functions.GetTranslation("ChangePassword_Canchange_Message"), UserInformation.PasswordDaysLeft);
                    passwordItem.CanBeCancelled = true;
                    break;
                case ZALDAREXSrvPasswordExpireOptions.Expired:
                    passwordItem.InfoMessage = Translation_Functions.GetTranslation("ChangePassword_Expired_Message");
                    passwordItem.CanBeCancelled = false;
                    break;
                case ZALDAREXSrvPasswordExpireOptions.ForceRenew:
                    passwordItem.InfoMessage = Translation_Functions.GetTranslation("ChangePassword_Mustchange_Message");
                    passwordItem.CanBeCancelled = false;
                    break;
            }
        }

        public TFA_Response_Item RegisterCode(string tfaCode)
        {
            RegisterSecurity_Code_Params p = new RegisterSecurity_Code_Params()
            {
                UserSessionId=UserSessionId,
                TokenCode = tfaCode,
            };

            // The returned status replaces UserInformation.TFAStatus, so a CheckStatus without a
            // refresh reflects whether the code was accepted.
            var result = apiCaller.Get<TFA_Response_Item>(MakeProperApiCallUrl("Tfa/RegisterCode"), p, false);
            {
                if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
                {
                    ErrorMessage = result.Item1.ErrorMessage;
                }
                else
                {
                    if (result.Item1.T != null)
                    {
                        TFA_Response_Item response = (TFA_Response_Item)result.Item1.T;
                        UserInformation.TFAStatus = response.TfaStatus;
                        return response;
                    }
                }
            }
            return new TFA_Response_Item();
        }

        public object RequestNewTFACode()
        {
            TFA_Params p = new TFA_Params()
            {
                UserSessionId = UserSessionId,
            };

            // The response body is discarded; the method returns the error text as a string, or
            // true.
            var res = apiCaller.Get<Telrilor.MobileShared.Session.UserInfo>(MakeProperApiCallUrl("Tfa/RequestNewCode"), p, false);
            if (!string.IsNullOrEmpty(res.Item1.ErrorMessage))
            {
                return res.Item1.ErrorMessage;
            }
            return true;
        }
    }
}
