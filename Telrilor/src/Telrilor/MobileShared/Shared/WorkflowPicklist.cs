/*
 * A picklist entry with a long sequence, value and display text, plus a plain list; the sequence
 * is a long here but a string in AbsenceAllowanceStatus.
 */
using System.Collections.Generic;

namespace Telrilor.MobileShared.Shared
{
    public class WorkflowPicklistValue
    {
        public long PicklistValueSeq { get; set; }
        public string PicklistValue { get; set; }
        public string DisplayValue { get; set; }
    }

    public class WorkflowPicklistValues : List<WorkflowPicklistValue>
    {

    }
}
