/*
 * Totals for one project, subproject and activity combination in a week overview, with a day count
 * and two double sums that start at zero.
 */
using System;

namespace Telrilor.MobileLib.ProjectHours
{
    public class OverviewLine
    {
        public long ProjectId { get; set; }
        public string ProjectName { get; set; }
        public long SubProjectId { get; set; }
        public string SubProjectName { get; set; }
        public long ActivityId { get; set; }
        public string ActivityName { get; set; }
        /// <summary>
        /// IsAbsenceRuleData is a plain flag; nothing in this class reads it.
        /// </summary>
        public Boolean IsAbsenceRuleData { get; set; }
        public int AffectedDays { get; set; }
        public double TotalHours { get; set; }
        public double TotalValue { get; set; }

        /// <summary>
        /// Sets AffectedDays, TotalHours and TotalValue to zero; the ids, names and flag keep their
        /// type defaults, so names start null.
        /// </summary>
        public OverviewLine()
        {
            this.AffectedDays = 0;
            this.TotalHours = 0;
            this.TotalValue = 0;
        }
        
    }
}
