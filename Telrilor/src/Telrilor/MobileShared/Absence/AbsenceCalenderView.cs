/*
 * A calendar view from StartDate holding cells and legend entries; both lists are created empty,
 * so neither is null after construction. Cells carry a LegendIndex and legend items an Index.
 */
using System;

namespace Telrilor.MobileShared.Absence
{
    public class AbsenceCalenderView
    {
        public DateTime StartDate { get; set; }
        public Shared.AbsenceCalenderCells ViewCells { get; set; }
        public Shared.LegendItems Legend { get; set; }

        public AbsenceCalenderView()
        {
            this.ViewCells = new Shared.AbsenceCalenderCells();
            this.Legend = new Shared.LegendItems();
        }
    }
}
