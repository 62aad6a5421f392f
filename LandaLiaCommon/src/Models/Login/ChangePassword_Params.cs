/*
 * Carries the session id sent with password policy and expiry requests.
 */
namespace LandaLia.Common.Models.Login
{
    public class ChangePassword_Params
    {
        public string UserSessionId { get; set; }
    }
}
