/*
 * A dashboard entry is an int id with a visibility flag; DashboardItems is a plain list of them.
 */
using System;
using System.Collections.Generic;
using Telrilor.MobileLib.Shared;

namespace Telrilor.MobileShared.Dashboard
{
    public class DashboardItem
    {
        public int ItemId { get; set; }
        public Boolean Visible { get; set; }
    }

    public class DashboardItems : List<DashboardItem>
    {

    }
}
