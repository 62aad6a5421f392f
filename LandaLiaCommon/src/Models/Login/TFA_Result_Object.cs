/*
 * Result types for the two-factor flow: TFA_Result_Object says which follow-up applies, either a
 * password step or a code prompt.
 */
namespace LandaLia.Common.Models.Login
{
    public class TFA_Result_Object
    {
        /// <summary>
        /// Set together with PasswordItem. IsTFAItem and TFAItem form the other pair, and
        /// CheckStatus never sets both.
        /// </summary>
        public bool IsPasswordItem { get; set; }
        public Password_Item PasswordItem { get; set; }


        public bool IsTFAItem { get; set; }
        public TFA_Item TFAItem { get; set; }

    }
    public class TFA_Response_Item
    {
        public int TfaStatus { get; set; }
        public string DisplayMessage { get; set; }
    }
    public class Password_Item
    {
        public bool ShowDashBoard { get; set; }
        public string InfoMessage { get; set; }
        public bool CanBeCancelled { get; set; }
        public Password_Item()
        {

        }
    }
    public class TFA_Item
    {
        public string InfoMessage { get; set; }
        public bool IsExpired { get; set; }
        public TFA_Item()
        {

        }
    }
}
