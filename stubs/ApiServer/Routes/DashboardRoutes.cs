// Part of the back-end stand-in: Dashboard/GetDashboardItems.
using Telrilor.MobileShared.Dashboard;

namespace ApiServer.Routes
{
    public static class DashboardRoutes
    {
        public static void Map(Api api)
        {
            // The session user's tiles, in display order (the client shows only Visible ones).
            api.Get("Dashboard/GetDashboardItems", c =>
            {
                var items = new DashboardItems();
                items.AddRange(c.User.Dashboard.Select(d => new DashboardItem { ItemId = d.ItemId, Visible = d.Visible }));
                return items;
            });
        }
    }
}
