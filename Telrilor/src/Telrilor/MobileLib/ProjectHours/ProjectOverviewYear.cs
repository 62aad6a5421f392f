/*
 * A year with its ProjectWeeks, plus a list of years with two linear lookups by year number. Both
 * stop at the first match, so a second entry with the same year is never reached.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileLib.ProjectHours
{
    public class ProjectOverviewYear
    {
        public int Year { get; set; }
        public ProjectWeeks ProjectWeeks { get; set; }

        /// <summary>
        /// Creates an empty ProjectWeeks so weeks can be added without a null check.
        /// </summary>
        public ProjectOverviewYear()
        {
            this.ProjectWeeks = new ProjectWeeks();
        }
    }

    public class ProjectOverviewYears : List<ProjectOverviewYear>
    {
        /// <summary>
        /// Same scan as TryGetYear, but reports only whether a match exists.
        /// </summary>
        public Boolean ContainsYear(int year)
        {
            foreach (ProjectOverviewYear item in this)
            {
                if (item.Year == year)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// On a miss, item is null and false is returned; with entries for years 1 and 2, asking
        /// for 3 gives false and a null item.
        /// </summary>
        public Boolean TryGetYear(int year, out ProjectOverviewYear item)
        {
            item = null;
            foreach (ProjectOverviewYear existingItem in this)
            {
                if (existingItem.Year == year)
                {
                    item = existingItem;
                    return true;
                }
            }
            return false;
        }
    }
}
