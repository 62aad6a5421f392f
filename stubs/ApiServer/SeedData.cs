// Part of the back-end stand-in: the shapes of Data/seed.json (users, employees, password policy)
// and of a login session. Other modules keep their own data in Data/<module>.json (Store.Module).
using LandaLia.Shared.Security;
using Telrilor.MobileShared.Dashboard;
using Telrilor.MobileShared.Employees;

namespace ApiServer
{
    public class SeedData
    {
        public PasswordPolicy PasswordPolicy { get; set; }

        /// <summary>Days a newly changed password stays valid (RenewPasswordInfo.DaysLeft).</summary>
        public int PasswordLifetimeDays { get; set; }

        /// <summary>Minutes a two-factor code stays valid after it was sent.</summary>
        public int TfaCodeLifetimeMinutes { get; set; }

        public List<EmployeeRecord> Employees { get; set; } = new List<EmployeeRecord>();
        public List<UserRecord> Users { get; set; } = new List<UserRecord>();
    }

    /// <summary>An employee: the client's Employee fields plus the directory details.</summary>
    public class EmployeeRecord : Employee
    {
        public string Tussenvoegsels { get; set; }
        public string Afdeling { get; set; }
        public string Functie { get; set; }
        public string ZakelijkEmail { get; set; }
        public string ZakelijkTelefoonnummer { get; set; }
        /// <summary>Base64 image of the employee's photo, or null.</summary>
        public string Photo { get; set; }

        public long Id
        {
            get { return long.Parse(WerknemerId); }
        }

        /// <summary>A copy of exactly the fields the client's Employee has.</summary>
        public Employee ToEmployee()
        {
            return new Employee
            {
                WerknemerId = WerknemerId,
                RowGuid = RowGuid,
                Achternaam = Achternaam,
                Voorletters = Voorletters,
                Roepnaam = Roepnaam,
                Postnaam = Postnaam,
                Naam = Naam,
                MobielNummer = MobielNummer,
                PersoneelsNummer = PersoneelsNummer
            };
        }
    }

    /// <summary>A login account, linked to one employee.</summary>
    public class UserRecord
    {
        public long UserSeq { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public long EmployeeId { get; set; }

        /// <summary>"0", "1" or "2": the values the client lets in.</summary>
        public string UserType { get; set; }

        /// <summary>1 = NL, 2 = EN.</summary>
        public int LanguageSeq { get; set; }
        public string Region { get; set; }
        public long CustomerId { get; set; }

        /// <summary>True: every login must be confirmed with a code sent by "SMS".</summary>
        public bool TwoFactor { get; set; }

        /// <summary>0 None, 1 Shortly, 2 Expired, 3 ForceRenew (ZALDAREXSrvPasswordExpireOptions).</summary>
        public int PasswordExpireStatus { get; set; }
        public int PasswordDaysLeft { get; set; }
        public string LoginDisplayMessage { get; set; }

        /// <summary>Employees this user may act for (Employees/GetMyEmployeeList), in display order.</summary>
        public List<long> MyEmployees { get; set; } = new List<long>();

        /// <summary>Dashboard tiles in display order.</summary>
        public DashboardItems Dashboard { get; set; } = new DashboardItems();
    }

    /// <summary>The client's ZALDAREXSrvTFAStatus values.</summary>
    public enum TfaStatus
    {
        TokenIsValid = 0,
        TokenExpired = 1,
        TokenNotPresent = 2,
        TokenIsWaiting = 3,
        TokenCodeInvalid = 4
    }

    /// <summary>One login: its URL-safe id, its user and its two-factor state.</summary>
    public class UserSession
    {
        public string Id { get; set; }
        public UserRecord User { get; set; }
        public bool Ended { get; set; }

        /// <summary>TokenIsValid when no code is needed or the right one was entered.</summary>
        public TfaStatus TfaStatus { get; set; }
        public string TfaCode { get; set; }
        public DateTime TfaCodeSentAt { get; set; }

        public bool IsVerified
        {
            get { return TfaStatus == TfaStatus.TokenIsValid; }
        }
    }
}
