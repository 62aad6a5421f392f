/*
 * Pairs a session id with a token code for a security request.
 */
namespace LandaLia.Common.Models.Login
{
    public class ChangePassword_RegisterSecurity_Code
    {
        public string UserSessionId { get; set; }
        public string TokenCode { get; set; }
    }
}
