// Part of the back-end stand-in: UserData/* (notes/api-routes.md row 25 and section 3).
namespace ApiServer.Routes
{
    public static class UserDataRoutes
    {
        static readonly Dictionary<string, Func<Call, long, bool>> Deleters = new Dictionary<string, Func<Call, long, bool>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A module whose data holds a table's rows deletes them (called from its Map).</summary>
        public static void OnDelete(string tableName, Func<Call, long, bool> delete)
        {
            Deleters[tableName] = delete;
        }

        public static void Map(Api api)
        {
            // Query: UserSessionId. Body: DeletePostData {recordid, tablename}.
            api.Post("UserData/DeleteData", c =>
            {
                var body = c.Body<DeletePostData>();
                if (!Deleters.TryGetValue(body.tablename ?? "", out var delete))
                    throw new ApiError(400, $"Records of '{body.tablename}' cannot be deleted.");
                if (!delete(c, body.recordid))
                    throw new ApiError(404, $"Record {body.recordid} of '{body.tablename}' does not exist.");
                return true;
            });
        }

        public class DeletePostData
        {
            public long recordid { get; set; }
            public string tablename { get; set; }
        }
    }
}
