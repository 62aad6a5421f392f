/*
 * A list of OverviewLine with a lookup by the project, subproject and activity triple.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileLib.ProjectHours
{
    public class OverviewLines : List<OverviewLine>
    {
        /// <summary>
        /// Linear scan that returns the first line whose three ids all match. On a miss
        /// overviewLine is null and the result false; with duplicate triples, later lines are never
        /// returned. Looking up (5, 0, 7) skips a line (5, 1, 7).
        /// </summary>
        public Boolean TryGetOverviewLine(long projectId, long subProjectId, long activityId, out OverviewLine overviewLine)
        {
            overviewLine = null;
            foreach(OverviewLine ol in this)
            {
                if(ol.ProjectId == projectId && ol.SubProjectId == subProjectId && ol.ActivityId == activityId)
                {
                    overviewLine = ol;
                    return true;
                }
            }
            return false;
        }
    }
}
