/*
 * Shapes for a group absence view: groups by long id and name, and a view from StartDate listing
 * one row per employee, each with its own AbsenceCalenderCells. The legend sits on the view, so
 * every employee row uses the same LegendItems list.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileShared.GroupAbsence
{
    public class AbsenceGroup
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class AbsenceGroups : List<AbsenceGroup>
    {

    }

    public class GroupAbsenceView
    {
        public DateTime StartDate { get; set; }
        public Shared.LegendItems Legend { get; set; }
        public GroupAbsenceViewCells GroupAbsenceData { get; set; }
        /// <summary>
        /// Creates the legend and employee rows empty, so a new view can be filled without null
        /// checks.
        /// </summary>
        public GroupAbsenceView()
        {
            this.Legend = new Shared.LegendItems();
            this.GroupAbsenceData = new GroupAbsenceViewCells();
        }
    }

    public class GroupAbsenceViewCell
    {
        public long EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public Shared.AbsenceCalenderCells Absences { get; set; }
        /// <summary>
        /// Starts each employee row with an empty absence list rather than null.
        /// </summary>
        public GroupAbsenceViewCell()
        {
            this.Absences = new Shared.AbsenceCalenderCells();
        }
    }

    public class GroupAbsenceViewCells : List<GroupAbsenceViewCell>
    {

    }
}
