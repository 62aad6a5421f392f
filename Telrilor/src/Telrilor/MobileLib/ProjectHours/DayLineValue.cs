/*
 * One day cell of a project hours line: record id, day name, date, a double value, and an absence
 * id with colour.
 */
using System;

namespace Telrilor.MobileLib.ProjectHours
{
    public class DayLineValue
    {
        public long DayRecordId { get; set; }
        public string DayName { get; set; }
        public DateTime DayDate { get; set; }
        public double Value { get; set; }
        public long AbsenceId { get; set; }
        public string AbsenceColour { get; set; }
    }
}
