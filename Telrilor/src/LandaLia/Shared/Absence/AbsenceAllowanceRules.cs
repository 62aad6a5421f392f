/*
 * A property bag of seven strings for an absence allowance rule; Bookingorder and Verlofunits each
 * sit beside a matching _picklistvalue string.
 */
namespace LandaLia.Shared.Absence
{
    public class AbsenceAllowanceRules
    {
        public string Verlofregelingid { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public string Bookingorder { get; set; }
        public string Bookingorder_picklistvalue { get; set; }
        public string Verlofunits { get; set; }
        public string Verlofunits_picklistvalue { get; set; }
    }
}
