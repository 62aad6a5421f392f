// Part of the back-end stand-in: my data and the own photo.
// The personal data are the "persoonlijkegegevens" rows of the generic store
// (UserDataRoutes, Data/userdata.json): every change is a new dated row (UserData/InsertData), the
// current one is the latest by start date, the others are the history. Data/mydata.json holds what
// the rows do not: each employee's gender.
using System.Globalization;
using System.Text.Json.Nodes;
using LandaLia.Shared.MyData;

namespace ApiServer.Routes
{
    public static class MyDataRoutes
    {
        const string TableName = "persoonlijkegegevens";

        public class MyDataSeed
        {
            /// <summary>Employee id → geslacht (33 male, 34 female, 35 unknown).</summary>
            public Dictionary<string, int> Gender { get; set; } = new Dictionary<string, int>();
        }

        /// <summary>Body of Employees/ChangeEmployeePicture (the client's ChangePhoto_PostData).</summary>
        public class ChangePhoto
        {
            public long EmployeeId { get; set; }
            public string EmployeePicture { get; set; }
        }

        /// <summary>The employee's personal-data rows, newest first (by start date, then by key).</summary>
        static List<JsonObject> RowsNewestFirst(Call c, long employeeId)
        {
            var table = UserDataRoutes.Table(c.Store, TableName);
            return table.Rows
                .Where(r => table.EmployeeOf(r) == employeeId)
                .OrderByDescending(r => StartDate(r))
                .ThenByDescending(r => UserTable.Key(r[table.PrimaryKey]))
                .ToList();
        }

        static DateTime StartDate(JsonObject row)
        {
            return DateTime.TryParse(UserTable.Plain(row["startdatum"]), CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.MinValue;
        }

        static string Text(JsonObject row, string field)
        {
            return UserTable.Plain(row[field]);
        }

        static int? Number(JsonObject row, string field)
        {
            return (int?)UserTable.Key(row[field]);
        }

        public static void Map(Api api)
        {
            // Query: UserSessionId. [the current record of the session's employee], or [] when he has none.
            api.Get("MyData/GetEmployeeCurrentMyDataRecord", c =>
            {
                var employee = c.Store.FindEmployee(c.User.EmployeeId);
                var current = RowsNewestFirst(c, c.User.EmployeeId).FirstOrDefault();
                if (current == null)
                    return new List<MyDataCurrentItem>();
                var row = UserDataRoutes.Table(c.Store, TableName).Output(c.Store, current);
                var genders = c.Store.Module<MyDataSeed>("mydata").Gender;
                return new List<MyDataCurrentItem>
                {
                    new MyDataCurrentItem
                    {
                        werknemerid = c.User.EmployeeId,
                        rowguid = Text(row, "rowguid"),
                        straatnaam = Text(row, "straatnaam"),
                        huisnummer = Text(row, "huisnummer"),
                        postcode = Text(row, "postcode"),
                        woonplaats = Text(row, "woonplaats"),
                        land = UserTable.Key(row["land"]),
                        land_picklistvalue = Text(row, "land_picklistvalue"),
                        prive_email = Text(row, "emailadres"),
                        telefoonnummer = Text(row, "telefoonnummer"),
                        mobielnummer = Text(row, "mobielnummer"),
                        burgerlijkestaat = Number(row, "burgerlijkestaat"),
                        burgerlijkestaat_picklistvalue = Text(row, "burgerlijkestaat_picklistvalue"),
                        gebruiknaam = Number(row, "gebruiknaam"),
                        gebruiknaam_picklistvalue = Text(row, "gebruiknaam_picklistvalue"),
                        achternaam = employee?.Achternaam,
                        tussenvoegsels = employee?.Tussenvoegsels,
                        achternaampartner = Text(row, "achternaampartner"),
                        tussenvoegselspartner = Text(row, "tussenvoegselspartner"),
                        geslacht = genders.TryGetValue(c.User.EmployeeId.ToString(CultureInfo.InvariantCulture), out var gender) ? gender : null
                    }
                };
            });

            // Query: UserSessionId. The session employee's earlier records (all but the current one), newest first.
            api.Get("MyData/GetEmployeeAddressHistoryRecords", c =>
            {
                var table = UserDataRoutes.Table(c.Store, TableName);
                return RowsNewestFirst(c, c.User.EmployeeId).Skip(1).Select(r =>
                {
                    var row = table.Output(c.Store, r);
                    return new MyDataHistoryItem
                    {
                        rowguid = Text(row, "rowguid"),
                        persoonlijkegegevenswijzigenid = UserTable.Key(row[table.PrimaryKey]) ?? 0,
                        startdatum = StartDate(row).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                        straatnaam = Text(row, "straatnaam"),
                        huisnummer = Text(row, "huisnummer"),
                        postcode = Text(row, "postcode"),
                        woonplaats = Text(row, "woonplaats"),
                        land = UserTable.Key(row["land"]),
                        land_picklistvalue = Text(row, "land_picklistvalue"),
                        burgerlijkestaat = Number(row, "burgerlijkestaat"),
                        burgerlijkestaat_picklistvalue = Text(row, "burgerlijkestaat_picklistvalue"),
                        gebruiknaam = Number(row, "gebruiknaam"),
                        gebruiknaam_picklistvalue = Text(row, "gebruiknaam_picklistvalue"),
                        achternaampartner = Text(row, "achternaampartner"),
                        tussenvoegselspartner = Text(row, "tussenvoegselspartner")
                    };
                }).ToList();
            });

            // Query: UserSessionId. Body: {EmployeeId (-1 = the session's employee), EmployeePicture
            // (base64 JPEG or PNG)}. The new photo becomes the employee's Photo (Employees/GetEmployeePicture).
            api.Post("Employees/ChangeEmployeePicture", c =>
            {
                var body = c.Body<ChangePhoto>();
                var employeeId = body.EmployeeId == -1 ? c.User.EmployeeId : body.EmployeeId;
                if (employeeId != c.User.EmployeeId)
                    throw new ApiError(403, "You can only change your own photo.");
                if (string.IsNullOrWhiteSpace(body.EmployeePicture))
                    throw new ApiError(400, "The photo is missing.");
                byte[] bytes;
                try
                {
                    bytes = Convert.FromBase64String(body.EmployeePicture.Trim());
                }
                catch (FormatException)
                {
                    throw new ApiError(400, "The photo could not be read.");
                }
                var jpeg = bytes.Length > 3 && bytes[0] == 0xFF && bytes[1] == 0xD8 && bytes[2] == 0xFF;
                var png = bytes.Length > 8 && bytes.Take(8).SequenceEqual(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
                if (!jpeg && !png)
                    throw new ApiError(400, "The photo must be a JPEG or PNG picture.");
                var employee = c.Store.FindEmployee(employeeId) ?? throw new ApiError(404, "No such employee.");
                employee.Photo = Convert.ToBase64String(bytes);
                return true;
            });
        }
    }
}
