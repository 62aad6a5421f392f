// Part of the back-end stand-in: Picklists/GetPicklistValues.
namespace ApiServer.Routes
{
    public static class PicklistRoutes
    {
        public class PickListValue
        {
            public int Id { get; set; }
            public string Value { get; set; }
        }

        /// <summary>The choice list of a field, from Data/picklists.json ("table.field": [...]).</summary>
        public static List<PickListValue> Values(Store store, string table, string field)
        {
            var lists = store.Module<Dictionary<string, List<PickListValue>>>("picklists");
            return lists.FirstOrDefault(l => l.Key.Equals($"{table}.{field}", StringComparison.OrdinalIgnoreCase)).Value;
        }

        public static void Map(Api api)
        {
            // Raw query: userSessionId, TableName, FieldName.
            api.Get("Picklists/GetPicklistValues", c =>
                Values(c.Store, c.Required("TableName"), c.Required("FieldName"))
                    ?? throw new ApiError(404, $"There is no choice list for {c.Query("TableName")}.{c.Query("FieldName")}."));
        }
    }
}
