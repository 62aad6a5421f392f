/*
 * One day's absence hour figures with typed values, plus a list that sets the requested hours for
 * a given date.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileShared.Shared
{
    public class AbsenceDay
    {
        public DateTime RecordDate { get; set; }
        public Int32 JulianDate { get; set; }
        public double HourlyRate { get; set; }
        public double JobHours { get; set; }
        public double CompanyHours { get; set; }
        public double ResultingHours { get; set; }
        public Boolean IsCompanyHoliday { get; set; }
        public double RequestedHours { get; set; }
    }

    public class AbsenceDays : List<AbsenceDay>
    {
        /// <summary>
        /// Compares only the date part, so the time of day is ignored: a request at 14:00 updates
        /// an entry recorded at 00:00 on that day. Every matching entry is updated, not just the
        /// first, and a date not in the list changes nothing.
        /// </summary>
        public void UpdateRequestHours(DateTime requestDate, double requestHours)
        {
            foreach (AbsenceDay absenceDay in this)
            {
                if (absenceDay.RecordDate.Date == requestDate.Date)
                {
                    absenceDay.RequestedHours = requestHours;
                }
            }
        }
    }
}
