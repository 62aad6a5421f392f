/*
 * Groups a project, subproject and activity line with its DayLineValue entries; DayLineData is
 * never initialized here, so it starts null.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileLib.ProjectHours
{
    public class DayLineValues
    {
        public string ProjectName { get; set; }
        public string SubprojectName { get; set; }
        public string ActivityName { get; set; }
        public Boolean ReadOnly { get; set; }
        public List<DayLineValue> DayLineData { get; set; }
    }
}
