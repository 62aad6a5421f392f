/*
 * Request parameters for two-factor calls; RegisterSecurity_Code_Params adds the entered code.
 */
namespace LandaLia.Common.Models.Login
{
    public class TFA_Params
    {
        public string UserSessionId { get; set; }
    }
    public class RegisterSecurity_Code_Params : TFA_Params
    {
       public string TokenCode { get; set; }
    }
}
