/*
 * Int-backed element kinds numbered 0 to 11; etCheckBox is 0, so an unassigned ElementTypes field
 * reads as etCheckBox.
 */
namespace LandaLia.Common.Models.Dynamic {
    public enum ElementTypes : int {
        etCheckBox = 0,
        etCurrencyEdit = 1,
        etDataLabel = 2,
        etDateEdit = 3,
        etFixedPicklist = 4,
        etFloatEdit = 5,
        etLinkedDatabrowser = 6,
        etMemoEdit = 7,
        etTextEdit = 8,
        etTimeEdit = 9,
        etVariablePicklist = 10,
        etWorkflowStatus = 11
    }
}
