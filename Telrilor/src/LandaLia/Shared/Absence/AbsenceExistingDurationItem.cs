/*
 * Holds one day's hour figures; most members are strings, while ResultingHours and RequestedHours
 * are doubles, unlike AbsenceDay, where every number is typed.
 */
namespace LandaLia.Shared.Absence
{
    public class AbsenceExistingDurationItem
    {
        public string RecordDate { get; set; }
        public string JulianDate { get; set; }
        public string HourlyRate { get; set; }
        public string JobHours { get; set; }
        public string CompanyHours { get; set; }
        public double ResultingHours { get; set; }
        public string IsCompanyHoliday { get; set; }
        public double RequestedHours { get; set; }
    }
}
