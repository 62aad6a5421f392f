/*
 * Names an employee, year and week; CopyFromExisting travels with CopyFromYear and CopyFromWeek,
 * none checked here.
 */
using System;

namespace Telrilor.MobileLib.ProjectHours
{
    public class InsertNewWeek
    {
        public long EmployeeId { get; set; }
        public int Year { get; set; }
        public int Week { get; set; }
        public Boolean CopyFromExisting { get; set; }
        public int CopyFromYear { get; set; }
        public int CopyFromWeek { get; set; }
    }
}
