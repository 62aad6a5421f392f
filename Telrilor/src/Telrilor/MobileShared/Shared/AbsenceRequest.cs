/*
 * An absence request with ids, a start and end date, notes and a list of per-date manual hours;
 * the constructor creates that list empty.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileShared.Shared
{
    public class AbsenceRequest
    {
        public long AbsenceRequestId { get; set; }
        public long EmployeeId { get; set; }
        public long AllowanceRuleId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public long ReasonId { get; set; }
        public string Notes { get; set; }
        public long BookingOrderId { get; set; }
        /// <summary>
        /// RequestHours entries are date and hours pairs; nothing here checks that they fall
        /// between StartDate and EndDate or that each date appears once.
        /// </summary>
        public AbsenceRequestManualHours RequestHours { get; set; }

        public AbsenceRequest()
        {
            this.RequestHours = new AbsenceRequestManualHours();
        }
    }

    public class AbsenceRequestManualHour
    {
        public DateTime Date { get; set; }
        public double Hours { get; set; }
    }

    public class AbsenceRequestManualHours : List<AbsenceRequestManualHour>
    {

    }
}
