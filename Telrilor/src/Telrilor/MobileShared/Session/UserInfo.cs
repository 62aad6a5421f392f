/*
 * Session and user details: ids, display name, email, region, language, password-expiry fields and
 * a message. TFAStatus is int?, so it can be null where the other int status members cannot.
 */
namespace Telrilor.MobileShared.Session
{
    public class UserInfo
    {
        public string UsersessionId { get; set; }
        public long UserSeq { get; set; }
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public long EmployeeId { get; set; }
        public string Region { get; set; }
        public int DefaultLanguageSeq { get; set; }
        public int? TFAStatus { get; set; }
        public int PasswordExpireStatus { get; set; }
        public int PasswordDaysLeft { get; set; }
        public long CustomerId { get; set; }
        public string LoginDisplayMessage { get; set; }
    }
}
