/*
 * Summarises one week's project hours: id, year, week, three double hour figures, notes and
 * OverviewLines, created empty.
 */
namespace Telrilor.MobileLib.ProjectHours
{
    public class WeekLinesOverview
    {
        public long ProjectHourId { get; set; }
        public int Year { get; set; }
        public int Week { get; set; }
        public double TotalRegisteredHours { get; set; }
        public double ContractualHours { get; set; }
        /// <summary>
        /// Difference is stored as given; nothing here computes it from TotalRegisteredHours and
        /// ContractualHours.
        /// </summary>
        public double Difference { get; set; }
        public string Notes { get; set; }
        public OverviewLines ProjectLines { get; set; }

        public WeekLinesOverview()
        {
            this.ProjectLines = new OverviewLines();
        }
    }
}
