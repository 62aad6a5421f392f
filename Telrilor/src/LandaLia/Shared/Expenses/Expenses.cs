/*
 * Four expense shapes: a header with count, total and status, its lines, line types and attached
 * files. ExpenseLinesItem shares declaratiesid with ExpenseItem and declaratiedefinitieid with
 * ExpenseTypeItem.
 */
using System;

namespace LandaLia.Shared.Expenses
{
    /// <summary>
    /// Same three members as PaySlipPDF: a file rowguid, an int sequence and a name.
    /// </summary>
    public class ExpenseTicketItem
    {
            public string attfile_rowguid { get; set; }
            public int attfile_attachedfileseq { get; set; }
            public string attfile_name { get; set; }
    }

    public class ExpenseTypeItem
    {
        public int declaratiedefinitieid { get; set; }
        public string soort { get; set; }
        public Boolean isaantal { get; set; }
    }

    public class ExpenseLinesItem 
    {
        public string datum { get; set; }
        public int declaratiesid { get; set; }
        public int declaratieregelsid { get; set; } 
        public int declaratiedefinitieid { get; set; }  
        public string soort { get; set; }
        /// <summary>
        /// waarde, geldwaarde and btwbedrag are nullable, so a line may leave any of them unset;
        /// arithmetic on them needs a null check first.
        /// </summary>
        public double? waarde { get; set; } 
        public double? geldwaarde { get; set; } 
        public double? btwbedrag { get; set; }
        public string omschrijving { get; set; }         
    }

    public class ExpenseItem
    {
        public int declaratiesid { get; set; }     
        public string eigenreferentie { get; set; }     
        public int aantaldeclaraties { get; set; }     
        /// <summary>
        /// totaalbedrag and aantaldeclaraties are stored values; nothing here sums or counts them
        /// from ExpenseLinesItem entries.
        /// </summary>
        public double totaalbedrag { get; set; }     
        /// <summary>
        /// status is an int code here, with its text kept beside it in status_picklistvalue.
        /// </summary>
        public int status { get; set; }
        public string status_picklistvalue { get; set; }
        public string notes { get; set; }                
    }
}
