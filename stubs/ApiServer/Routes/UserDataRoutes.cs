// Part of the back-end stand-in: UserData/*.
// The generic store: rows per table (Data/userdata.json), keyed by the table's primary key field,
// with new keys handed out on insert. Dynamic pages name its routes in their page definitions
// (Data/pagedefinitions.json); other modules read their tables with UserDataRoutes.Table.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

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

        static readonly Dictionary<string, Action<Call, JsonObject, JsonObject>> SaveChecks = new Dictionary<string, Action<Call, JsonObject, JsonObject>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A module whose rules govern a table's rows checks a row before it is stored (the stored
        /// row, null on insert, and the new one), and may complete it (called from its Map).
        /// </summary>
        public static void OnSave(string tableName, Action<Call, JsonObject, JsonObject> check)
        {
            SaveChecks[tableName] = check;
        }

        static void CheckSave(Call c, string tableName, JsonObject stored, JsonObject row)
        {
            if (SaveChecks.TryGetValue(tableName?.Trim() ?? "", out var check))
                check(c, stored, row);
        }

        /// <summary>A table of the generic store, or null.</summary>
        public static UserTable Table(Store store, string tableName)
        {
            return store.Module<UserTables>("userdata").TryGetValue(tableName ?? "", out var table) ? table : null;
        }

        static UserTable RequiredTable(Call c, string tableName)
        {
            if (string.IsNullOrWhiteSpace(tableName))
                throw new ApiError(400, "The table name is missing.");
            return Table(c.Store, tableName.Trim()) ?? throw new ApiError(404, $"There is no table '{tableName}'.");
        }

        public static void Map(Api api)
        {
            // D1. Query: UserSessionId, TableName, ParentKeyName, ParentKeyValue, MaxRows (-1 = all),
            // FilterSeq, ViewModel, PageModel. The rows whose parent key has that value.
            api.Get("UserData/GetData", c =>
            {
                var table = RequiredTable(c, c.Query("TableName"));
                IEnumerable<JsonObject> rows = table.Rows.Where(r => table.MayReach(c, r));
                if (!string.IsNullOrWhiteSpace(c.Query("ParentKeyName")))
                {
                    var field = table.RequiredField(c.Query("ParentKeyName"));
                    var value = UserTable.Plain(table.Value(field, JsonValue.Create(c.Required("ParentKeyValue"))));
                    if (field.Equals(table.EmployeeField, StringComparison.OrdinalIgnoreCase) && !c.User.MyEmployees.Any(e => e.ToString(CultureInfo.InvariantCulture) == value))
                        throw new ApiError(403, $"You may not see the data of employee {value}.");
                    rows = rows.Where(r => UserTable.Plain(r[field]) == value);
                }
                if (int.TryParse(c.Query("MaxRows"), out var maxRows) && maxRows > 0)
                    rows = rows.Take(maxRows);
                return rows.Select(r => table.Output(c.Store, r)).ToList();
            });

            // D2. Query: UserSessionId, TableName, ParentFieldName, ParentRecordId (the new record's
            // negative id). [{FieldName, FieldValue, FieldDataType}] for every field of a new record;
            // the primary key is that id unless the table's Defaults name the key.
            api.Get("UserData/GetDefaultData", c =>
            {
                var table = RequiredTable(c, c.Query("TableName"));
                long.TryParse(c.Query("ParentRecordId"), out var newId);
                return table.Fields.Select(f =>
                {
                    JsonNode value;
                    if (f.Key.Equals(table.PrimaryKey, StringComparison.OrdinalIgnoreCase) && !table.Defaults.ContainsKey(f.Key))
                        value = JsonValue.Create(newId < 0 ? newId : -1);
                    else if (f.Key.Equals(table.EmployeeField, StringComparison.OrdinalIgnoreCase))
                        value = JsonValue.Create(c.User.EmployeeId);
                    else
                        value = table.Default(f.Key);
                    return new { FieldName = f.Key, FieldValue = value, FieldDataType = UserTable.TypeNumber(f.Value) };
                }).ToList();
            });

            // D3. Query: UserSessionId, TableName, RecordId. [row] with scalar values.
            api.Get("UserData/GetSingleRecord", c =>
            {
                var table = RequiredTable(c, c.Query("TableName"));
                var row = table.Reachable(c, c.RequiredLong("RecordId"));
                return new[] { table.Output(c.Store, row) };
            });

            // Query: UserSessionId. Body: {TableName, Data:[{FieldName, FieldValue, FieldDataType}]}.
            // The primary key sent (-1) is replaced by a new one.
            api.Post("UserData/InsertData", c =>
            {
                var body = c.Body<UserDataPost>();
                var table = RequiredTable(c, body.TableName);
                var row = new JsonObject();
                foreach (var field in table.Fields.Keys)
                    row[field] = null;
                table.Apply(row, body.Data);
                table.Check(c, row);
                CheckSave(c, body.TableName, null, row);
                row[table.PrimaryKey] = table.NewKey();
                table.Rows.Add(row);
                return true;
            });

            // Query: UserSessionId. Body: {TableName, RecordId, Data:[...]}: the listed fields change.
            api.Post("UserData/UpdateData", c =>
            {
                var body = c.Body<UserDataPost>();
                var table = RequiredTable(c, body.TableName);
                if (!table.CanUpdate)
                    throw new ApiError(400, $"Records of '{body.TableName}' cannot be changed.");
                var row = table.Reachable(c, body.RecordId);
                var changed = (JsonObject)row.DeepClone();
                table.Apply(changed, body.Data);
                table.Check(c, changed);
                CheckSave(c, body.TableName, row, changed);
                table.Rows[table.Rows.IndexOf(row)] = changed;
                return true;
            });

            // Query: UserSessionId. Body: DeletePostData {recordid, tablename}. A table a module
            // registered with OnDelete is its module's; any other goes to the generic store.
            api.Post("UserData/DeleteData", c =>
            {
                var body = c.Body<DeletePostData>();
                if (!Deleters.TryGetValue(body.tablename ?? "", out var delete))
                {
                    var table = Table(c.Store, body.tablename);
                    if (table == null || !table.CanDelete)
                        throw new ApiError(400, $"Records of '{body.tablename}' cannot be deleted.");
                    delete = table.Delete;
                }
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

        /// <summary>The body of InsertData (PostInsert_UserData_Item) and UpdateData (PostUpdate_UserData_Item).</summary>
        public class UserDataPost
        {
            public string TableName { get; set; }
            public long RecordId { get; set; }
            public List<FieldPost> Data { get; set; } = new List<FieldPost>();
        }

        public class FieldPost
        {
            public string FieldName { get; set; }
            public JsonNode FieldValue { get; set; }
            public int FieldDataType { get; set; }
        }
    }

    /// <summary>The tables of the generic store (Data/userdata.json), by name in any case.</summary>
    public class UserTables : Dictionary<string, UserTable>
    {
        public UserTables() : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }

    /// <summary>One table of the generic store: its fields, its rules and its rows.</summary>
    public class UserTable
    {
        /// <summary>The client's DataTypes, by number.</summary>
        static readonly string[] TypeNames =
        {
            "dtNull", "dtString", "dtInteger", "dtFloat", "dtDate", "dtDateTime", "dtTime", "dtCurrency", "dtBoolean", "dtBlob", "dtBlobAsHex", "dtLong"
        };

        long lastKey;

        /// <summary>The whole-number field that keys the rows.</summary>
        public string PrimaryKey { get; set; }

        /// <summary>
        /// The field naming the employee a row belongs to, or null: a user reaches, adds and
        /// changes only rows of the employees he may act for (UserRecord.MyEmployees).
        /// </summary>
        public string EmployeeField { get; set; }

        /// <summary>Every field (spelled as the rows spell it), with its DataTypes name (dtString, dtLong, dtInteger, dtDate, dtDateTime, dtBoolean, ...).</summary>
        public Dictionary<string, string> Fields { get; set; } = new Dictionary<string, string>();

        /// <summary>Fields a stored row must have a value in.</summary>
        public List<string> Required { get; set; } = new List<string>();

        /// <summary>
        /// Values of a new record (GetDefaultData); the text "@today" stands for today's date. A
        /// primary key named here is given instead of the new record's negative id.
        /// </summary>
        public Dictionary<string, JsonNode> Defaults { get; set; } = new Dictionary<string, JsonNode>();

        public bool CanUpdate { get; set; } = true;
        public bool CanDelete { get; set; } = true;

        public List<JsonObject> Rows { get; set; } = new List<JsonObject>();

        /// <summary>The field's name as the table spells it; 400 when the table has no such field.</summary>
        public string RequiredField(string name)
        {
            return Fields.Keys.FirstOrDefault(f => f.Equals(name?.Trim(), StringComparison.OrdinalIgnoreCase))
                ?? throw new ApiError(400, $"There is no field '{name}'.");
        }

        public static long? Key(JsonNode value)
        {
            return long.TryParse(Plain(value), NumberStyles.Integer, CultureInfo.InvariantCulture, out var key) ? key : null;
        }

        public JsonObject Find(long key)
        {
            return Rows.FirstOrDefault(r => Key(r[PrimaryKey]) == key);
        }

        /// <summary>The employee of a row (EmployeeField), or null.</summary>
        public long? EmployeeOf(JsonObject row)
        {
            return EmployeeField == null ? null : Key(row[EmployeeField]);
        }

        public bool MayReach(Call c, JsonObject row)
        {
            return EmployeeField == null || (EmployeeOf(row) is long employee && c.User.MyEmployees.Contains(employee));
        }

        /// <summary>The row with this key that the user may reach: 404 when there is none, 403 when it is another's.</summary>
        public JsonObject Reachable(Call c, long key)
        {
            var row = Find(key) ?? throw new ApiError(404, $"Record {key} does not exist.");
            if (!MayReach(c, row))
                throw new ApiError(403, $"You may not see or change record {key}.");
            return row;
        }

        public long NewKey()
        {
            lastKey = Math.Max(lastKey, Rows.Select(r => Key(r[PrimaryKey]) ?? 0).DefaultIfEmpty(0).Max()) + 1;
            return lastKey;
        }

        /// <summary>Sets the posted fields (all but the primary key) in the row, each as its field's type.</summary>
        public void Apply(JsonObject row, List<UserDataRoutes.FieldPost> data)
        {
            foreach (var item in data ?? new List<UserDataRoutes.FieldPost>())
            {
                var field = RequiredField(item.FieldName);
                if (!field.Equals(PrimaryKey, StringComparison.OrdinalIgnoreCase))
                    row[field] = Value(field, item.FieldValue);
            }
        }

        /// <summary>400 when a required field is empty; 403 when the row is of an employee the user may not act for.</summary>
        public void Check(Call c, JsonObject row)
        {
            foreach (var field in Required)
            {
                if (string.IsNullOrWhiteSpace(Plain(row[field])))
                    throw new ApiError(400, $"The field '{field}' must be filled in.");
            }
            if (!MayReach(c, row))
                throw new ApiError(403, $"You may not change the data of employee {Plain(row[EmployeeField])}.");
        }

        public bool Delete(Call c, long key)
        {
            var row = Find(key);
            if (row == null)
                return false;
            if (!MayReach(c, row))
                throw new ApiError(403, $"You may not delete record {key}.");
            return Rows.Remove(row);
        }

        /// <summary>
        /// A copy of the row with every field, and for each field that has a choice list
        /// (Data/picklists.json "table.field") its text as "field_picklistvalue".
        /// </summary>
        public JsonObject Output(Store store, JsonObject row)
        {
            var table = Table(store);
            var output = new JsonObject();
            foreach (var field in Fields.Keys)
                output[field] = row[field]?.DeepClone();
            foreach (var field in Fields.Keys)
            {
                var list = PicklistRoutes.Values(store, table, field);
                if (list != null)
                    output[field + "_picklistvalue"] = list.FirstOrDefault(p => Key(row[field]) == p.Id)?.Value;
            }
            return output;
        }

        string Table(Store store)
        {
            return store.Module<UserTables>("userdata").First(t => t.Value == this).Key;
        }

        public JsonNode Default(string field)
        {
            if (!Defaults.TryGetValue(field, out var value) || value == null)
                return null;
            if (Plain(value) == "@today")
                value = JsonValue.Create(DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            return Value(field, value);
        }

        /// <summary>A scalar as its text (strings without quotes), or null.</summary>
        public static string Plain(JsonNode value)
        {
            if (value == null || value.GetValueKind() == JsonValueKind.Null)
                return null;
            return value.GetValueKind() == JsonValueKind.String ? value.GetValue<string>() : value.ToJsonString();
        }

        public static int TypeNumber(string typeName)
        {
            return Math.Max(0, Array.FindIndex(TypeNames, t => t.Equals(typeName, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// A posted value as the field's type stores it: numbers and yes/no as JSON numbers and
        /// booleans, dates as "yyyy-MM-dd", date-times as "yyyy-MM-ddTHH:mm:ss"; an empty value of a
        /// field other than a string is null. 400 when the value does not fit the type.
        /// </summary>
        public JsonNode Value(string field, JsonNode value)
        {
            if (value != null && value.GetValueKind() is JsonValueKind.Object or JsonValueKind.Array)
                throw new ApiError(400, $"The value of '{field}' must be a single value.");
            var type = Fields[field];
            var text = Plain(value);
            if (type.Equals("dtString", StringComparison.OrdinalIgnoreCase))
                return text == null ? null : JsonValue.Create(text);
            if (string.IsNullOrWhiteSpace(text))
                return null;
            text = text.Trim();
            var invariant = CultureInfo.InvariantCulture;
            switch (type.ToLowerInvariant())
            {
                case "dtlong":
                case "dtinteger":
                    if (long.TryParse(text, NumberStyles.Integer, invariant, out var number))
                        return JsonValue.Create(number);
                    throw new ApiError(400, $"The value '{text}' of '{field}' is not a whole number.");
                case "dtfloat":
                case "dtcurrency":
                    if (double.TryParse(text.Replace(',', '.'), NumberStyles.Float, invariant, out var amount))
                        return JsonValue.Create(amount);
                    throw new ApiError(400, $"The value '{text}' of '{field}' is not a number.");
                case "dtboolean":
                    if (bool.TryParse(text, out var flag))
                        return JsonValue.Create(flag);
                    throw new ApiError(400, $"The value '{text}' of '{field}' is not true or false.");
                case "dtdate":
                case "dtdatetime":
                case "dttime":
                    if (!DateTime.TryParse(text, invariant, DateTimeStyles.None, out var date))
                        throw new ApiError(400, $"The value '{text}' of '{field}' is not a date.");
                    return JsonValue.Create(date.ToString(type.Equals("dtDate", StringComparison.OrdinalIgnoreCase) ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss", invariant));
                default:
                    return JsonValue.Create(text);
            }
        }
    }
}
