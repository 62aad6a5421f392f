/*
 * Two ints: days left and an expire status code.
 */
namespace Telrilor.MobileShared.Security
{
    public class RenewPasswordInfo
    {
        public int DaysLeft { get; set; }
        public int ExpireStatus { get; set; }
    }
}
