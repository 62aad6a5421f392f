/*
 * A status as a sequence number and display text, plus a list that checks whether a sequence
 * number is present.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileLib.Shared
{
    public class StatusValue
    {
        public long ValueSeq { get; set; }
        public string DisplayValue { get; set; }

        /// <summary>
        /// Defaults ValueSeq to -1 and DisplayValue to an empty string, so an unset status differs
        /// from one with sequence 0.
        /// </summary>
        public StatusValue()
        {
            this.ValueSeq = -1;
            this.DisplayValue = "";
        }
    }

    public class StatusValues : List<StatusValue>
    {
        /// <summary>
        /// True when any item has this ValueSeq; an empty list gives false.
        /// </summary>
        public Boolean IsStatusPresent(long valueSeq)
        {
            foreach (StatusValue item in this)
            {
                if (item.ValueSeq == valueSeq)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
