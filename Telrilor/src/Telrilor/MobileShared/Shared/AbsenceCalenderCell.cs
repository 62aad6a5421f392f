/*
 * A calendar cell with an int Offset, a double Duration with its ShowDuration flag, a LegendIndex,
 * a request flag and a record id, plus a plain list.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileShared.Shared
{
    public class AbsenceCalenderCell
    {
        public int Offset { get; set; }
        public double Duration { get; set; }
        public Boolean ShowDuration { get; set; }
        public int LegendIndex { get; set; }
        public Boolean IsRequest { get; set; }
        public long RecordId { get; set; }
    }
    
    public class AbsenceCalenderCells : List<AbsenceCalenderCell>
    {

    }
}
