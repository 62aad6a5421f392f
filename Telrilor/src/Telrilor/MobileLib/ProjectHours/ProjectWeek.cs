/*
 * One week record with an id, week number, display name and a StatusValue, plus a list searchable
 * by week number.
 */
using System;
using System.Collections.Generic;
using Telrilor.MobileLib.Shared;

namespace Telrilor.MobileLib.ProjectHours
{
    public class ProjectWeek
    {
        public long ProjectHourId { get; set; }
        public int Week { get; set; }
        public string DisplayName { get; set; }
        public StatusValue CurrentStatus { get; set; }

        /// <summary>
        /// A fresh StatusValue gives CurrentStatus a ValueSeq of -1 and an empty DisplayValue until
        /// a status is assigned.
        /// </summary>
        public ProjectWeek()
        {
            this.CurrentStatus = new StatusValue();
        }
    }

    public class ProjectWeeks : List<ProjectWeek>
    {
        /// <summary>
        /// Linear scan that returns the first week with this number; on a miss item is null and the
        /// result false. Only Week is compared, not ProjectHourId.
        /// </summary>
        public Boolean TryGetWeek(int week, out ProjectWeek item)
        {
            item = null;
            foreach (ProjectWeek existingItem in this)
            {
                if (existingItem.Week == week)
                {
                    item = existingItem;
                    return true;
                }
            }
            return false;
        }
    }
}
