/*
 * Names an absence request id, a long status value and notes.
 */
namespace Telrilor.MobileShared.Shared
{
    public class AbsenceRequestStatusUpdate
    {
        public long AbsencerequestId { get; set; }
        public long Status { get; set; }
        public string Notes { get; set; }
    }
}
