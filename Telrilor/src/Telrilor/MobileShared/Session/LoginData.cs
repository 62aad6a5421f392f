/*
 * Carries user name, password, device name and id, and an int language sequence.
 */
namespace Telrilor.MobileShared.Session
{
    public class LoginData
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DeviceName { get; set; }
        public string DeviceId { get; set; }
        public int LanguageSeq { get; set; }
    }
}
