/*
 * Mirrors AbsenceAllowanceStatus's three strings: sequence, picklist value and display text.
 */
namespace LandaLia.Shared.Expense
{
    public class ExpenseStatus
    {
        public string PicklistValueSeq { get; set; }
        public string PicklistValue { get; set; }
        public string DisplayValue { get; set; }
    }
}
