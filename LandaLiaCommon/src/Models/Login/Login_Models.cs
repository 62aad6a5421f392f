/*
 * Holds login credentials and converts them to and from an encrypted query-string blob.
 * EncryptFile Base64-encodes user, pass, rememberme and lang and passes the string through
 * Security_Functions.EncryptAes. IsInitDisplayCorrect reverses this and fills the properties.
 */
using LandaLia.Common.Functions;
using Telrilor.MobileShared.Session;
using System;
using System.Collections.Generic;
using System.Text;
using PortableRazor.Web;

namespace LandaLia.Common.Models.Login
{
    public class Login_Models : BaseModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool RememberMe { get; set; }

        public Login_Models() { }
        public bool IsInitDisplayCorrect(string securityFile)
        {
            try
            {
                string initlogindisplay = Security_Functions.DecryptAes(securityFile);
                // A decrypted value that does not start with "?" is rejected. Any exception, such
                // as bad Base64 or an unparseable boolean, also yields false, but properties set
                // before the failure keep their new values.
                if (initlogindisplay.StartsWith("?"))
                {
                    System.Collections.Generic.Dictionary<string, string> values = HttpUtility.ParseQueryString(initlogindisplay);
                    foreach (var item in values)
                    {
                        // Spaces are turned back into '+' because form-style query decoding reads
                        // '+' as a space, which would corrupt the Base64.
                        byte[] data = Convert.FromBase64String(item.Value.Replace(' ', '+'));
                        string value = Encoding.UTF8.GetString(data, 0, data.Length);

                        // Keys match case-insensitively. Unknown keys are ignored, missing keys
                        // leave their property unchanged, and the result is still true.
                        if (item.Key.Equals("user", StringComparison.OrdinalIgnoreCase) == true)
                            Username = value;
                        else if (item.Key.Equals("pass", StringComparison.OrdinalIgnoreCase) == true)
                            Password = value;
                        else if (item.Key.Equals("lang", StringComparison.OrdinalIgnoreCase) == true)
                            Language = value;
                        else if (item.Key.Equals("rememberme", StringComparison.OrdinalIgnoreCase) == true)
                            RememberMe =Convert.ToBoolean(value);

                    }
                    return true;
                }

            }
            catch { }
            return false;
        }
        public string EncryptFile()
        {
            string user_pass_url = "";
            {
                // Encoding.GetBytes throws on null, so Username, Password and Language must be
                // set. RememberMe is written as "True" or "False", which Convert.ToBoolean reads
                // back.
                user_pass_url = "?user=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Username)) + "&pass=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Password)) + "&rememberme=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(RememberMe.ToString())) + "&lang=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Language));
            }
            return Security_Functions.EncryptAes(user_pass_url);
        }
    }
}
