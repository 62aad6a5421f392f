// Part of the back-end stand-in: PageDefinition/GetPageDefinition.
// The definitions of the dynamic pages are data: Data/pagedefinitions.json, keyed by
// table and page kind ("overview", "detail"), each in the shape of the client's PageDefinition.
using System.Text.Json;

namespace ApiServer.Routes
{
    public static class PageDefinitionRoutes
    {
        public static void Map(Api api)
        {
            // Query: UserSessionId, TableName, ViewModel (mobile), PageModel (overview or detail).
            api.Get("PageDefinition/GetPageDefinition", c =>
            {
                var tableName = c.Required("TableName");
                var pageModel = c.Required("PageModel");
                var definitions = c.Store.Module<Dictionary<string, Dictionary<string, JsonElement>>>("pagedefinitions");
                var pages = definitions.FirstOrDefault(d => d.Key.Equals(tableName, StringComparison.OrdinalIgnoreCase)).Value;
                var page = pages?.FirstOrDefault(p => p.Key.Equals(pageModel, StringComparison.OrdinalIgnoreCase)).Value;
                if (page == null || page.Value.ValueKind != JsonValueKind.Object)
                    throw new ApiError(404, $"There is no {pageModel} page for '{tableName}'.");
                return page.Value;
            });
        }
    }
}
