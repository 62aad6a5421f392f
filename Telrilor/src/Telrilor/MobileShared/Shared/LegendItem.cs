/*
 * A legend entry of index, name and colour, plus a plain list.
 */
using System;
using System.Collections.Generic;

namespace Telrilor.MobileShared.Shared
{
    public class LegendItem
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }

        public LegendItem(int index, string name, string color)
        {
            this.Index = index;
            this.Name = name;
            this.Color = color;
        }

        /// <summary>
        /// Leaves all three members unset, so Index is 0 and Name and Color are null until
        /// assigned.
        /// </summary>
        public LegendItem()
        {

        }
    }

    public class LegendItems : List<LegendItem>
    {

    }
}
