// Part of the back-end stand-in: the company directory: every
// employee of Data/seed.json, and one employee's contact card. Photos: Employees/GetEmployeePicture
// (EmployeeRoutes.cs) and the card's foto/photograph read the same Photo of the seed.
using LandaLia.Shared.EmployeeDirectory;
using Telrilor.MobileShared.Employees;

namespace ApiServer.Routes
{
    public static class EmployeeDirectoryRoutes
    {
        public static void Map(Api api)
        {
            // Query: UserSessionId. Everyone in the company, whatever the user's own list.
            api.Get("Employees/GetEmployeeList", c =>
            {
                var list = new Employees();
                list.AddRange(c.Store.Seed.Employees.Select(e => e.ToEmployee()));
                return list;
            });

            // Query: UserSessionId, EmployeeId. The directory card of one employee, as a one-item list.
            api.Get("EmployeeDirectory/GetEmployeeDetails", c =>
            {
                var employeeId = c.RequiredLong("EmployeeId");
                var e = c.Store.FindEmployee(employeeId) ?? throw new ApiError(404, $"Employee {employeeId} is not in the directory.");
                return new EmployeeDirectoryItems
                {
                    new EmployeeDirectoryItem
                    {
                        werknemerid = e.Id,
                        rowguid = e.RowGuid.ToString(),
                        roepnaam = e.Roepnaam,
                        achternaam = e.Achternaam,
                        tussenvoegsels = e.Tussenvoegsels,
                        postnaam = e.Postnaam,
                        naam = e.Naam,
                        foto = e.Photo,
                        photograph = e.Photo,
                        zakelijk_email = e.ZakelijkEmail,
                        zakelijk_telefoonnummer = e.ZakelijkTelefoonnummer,
                        functiedefinitiesid_functie = e.Functie,
                        afdelingenid_afdeling = e.Afdeling
                    }
                };
            });
        }
    }
}
