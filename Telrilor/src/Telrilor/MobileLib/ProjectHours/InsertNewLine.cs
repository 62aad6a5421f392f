/*
 * Four long ids: the week record, plus project, subproject and activity.
 */
namespace Telrilor.MobileLib.ProjectHours
{
    public class InsertNewLine
    {
        public long ProjectHourId { get; set; }
        public long ProjectId { get; set; }
        public long SubProjectId { get; set; }
        public long ActivityId { get; set; }
    }
}
