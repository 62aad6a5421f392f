// Part of the back-end stand-in: all server data, in memory, loaded from Data/*.json at start.
// Route handlers run under Store.Lock (see Api.cs); call Store methods from elsewhere (tests) as is:
// each takes the lock itself.
using System.Security.Cryptography;
using System.Text.Json;

namespace ApiServer
{
    public sealed class Store
    {
        private readonly Dictionary<string, UserSession> _sessions = new Dictionary<string, UserSession>(StringComparer.Ordinal);
        private readonly Dictionary<string, object> _modules = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _sentCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The one lock around all data.</summary>
        public object Lock { get; } = new object();

        /// <summary>Folder of seed.json and the module files.</summary>
        public string DataDirectory { get; }

        /// <summary>Users, employees and the password policy (Data/seed.json).</summary>
        public SeedData Seed { get; private set; }

        public Store(string dataDirectory)
        {
            DataDirectory = dataDirectory;
            Reset();
        }

        /// <summary>Back to the seed files: reloads all data and ends every session.</summary>
        public void Reset()
        {
            lock (Lock)
            {
                Seed = Load<SeedData>("seed");
                _modules.Clear();
                _sessions.Clear();
                _sentCodes.Clear();
            }
        }

        /// <summary>
        /// The data of a module, read from Data/&lt;name&gt;.json on first use and kept in memory
        /// (changes stay until Reset).
        /// </summary>
        public T Module<T>(string name) where T : class
        {
            lock (Lock)
            {
                if (!_modules.TryGetValue(name, out var data))
                {
                    data = Load<T>(name);
                    _modules[name] = data;
                }
                return (T)data;
            }
        }

        private T Load<T>(string name)
        {
            var path = Path.Combine(DataDirectory, name + ".json");
            return JsonSerializer.Deserialize<T>(File.ReadAllText(path), Server.Json);
        }

        /// <summary>Data/ beside the assembly, else stubs/ApiServer/Data above the current or base folder.</summary>
        public static string FindDataDirectory()
        {
            var beside = Path.Combine(AppContext.BaseDirectory, "Data");
            if (File.Exists(Path.Combine(beside, "seed.json")))
                return beside;

            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var candidate = Path.Combine(dir.FullName, "stubs", "ApiServer", "Data");
                    if (File.Exists(Path.Combine(candidate, "seed.json")))
                        return candidate;
                }
            }
            throw new FileNotFoundException("Data/seed.json of stubs/ApiServer was not found.");
        }

        #region Users and employees

        public UserRecord FindUser(string userName)
        {
            lock (Lock)
                return Seed.Users.FirstOrDefault(u => string.Equals(u.UserName, userName?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public EmployeeRecord FindEmployee(long employeeId)
        {
            lock (Lock)
                return Seed.Employees.FirstOrDefault(e => e.Id == employeeId);
        }

        /// <summary>The employees the user may act for, in the seed's order.</summary>
        public List<EmployeeRecord> MyEmployees(UserRecord user)
        {
            lock (Lock)
                return user.MyEmployees.Select(FindEmployee).Where(e => e != null).ToList();
        }

        #endregion

        #region Sessions

        /// <summary>Opens a session (id = hex GUID, URL-safe); a two-factor user gets a code sent.</summary>
        public UserSession OpenSession(UserRecord user)
        {
            lock (Lock)
            {
                var session = new UserSession
                {
                    Id = Guid.NewGuid().ToString("N"),
                    User = user,
                    TfaStatus = TfaStatus.TokenIsValid
                };
                _sessions[session.Id] = session;
                if (user.TwoFactor)
                    SendTfaCode(session);
                return session;
            }
        }

        /// <summary>The live session with this id, or null (unknown, empty or ended).</summary>
        public UserSession FindSession(string sessionId)
        {
            if (string.IsNullOrWhiteSpace(sessionId))
                return null;
            lock (Lock)
                return _sessions.TryGetValue(sessionId.Trim(), out var session) && !session.Ended ? session : null;
        }

        public void EndSession(UserSession session)
        {
            lock (Lock)
                session.Ended = true;
        }

        #endregion

        #region Two-factor codes

        /// <summary>
        /// Makes a new 6-digit code for the session, "sends" it (the console stands in for the SMS)
        /// and sets the session to waiting for it.
        /// </summary>
        public string SendTfaCode(UserSession session)
        {
            lock (Lock)
            {
                session.TfaCode = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
                session.TfaCodeSentAt = DateTime.Now;
                session.TfaStatus = TfaStatus.TokenIsWaiting;
                _sentCodes[session.User.UserName] = session.TfaCode;
                Console.WriteLine($"[SMS] code for {session.User.UserName}: {session.TfaCode}");
                return session.TfaCode;
            }
        }

        /// <summary>The last two-factor code sent to this user, or null.</summary>
        public string LastSentCode(string userName)
        {
            lock (Lock)
                return _sentCodes.TryGetValue(userName ?? "", out var code) ? code : null;
        }

        /// <summary>True when the session's code is older than the seed's TfaCodeLifetimeMinutes.</summary>
        public bool TfaCodeExpired(UserSession session)
        {
            lock (Lock)
                return session.TfaCode != null && DateTime.Now > session.TfaCodeSentAt.AddMinutes(Seed.TfaCodeLifetimeMinutes);
        }

        #endregion
    }
}
