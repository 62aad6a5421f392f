/*
 * Carries an old and a new password string together.
 */
namespace LandaLia.Shared.Security
{
    public class UpdatePasswordRecord
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
}
