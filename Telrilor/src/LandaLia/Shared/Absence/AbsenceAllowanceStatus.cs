/*
 * Carries one status choice as three strings: sequence, picklist value and display text.
 */
namespace LandaLia.Shared.Absence
{
    public class AbsenceAllowanceStatus
    {
        public string PicklistValueSeq { get; set; }
        public string PicklistValue { get; set; }
        public string DisplayValue { get; set; }
    }
}
