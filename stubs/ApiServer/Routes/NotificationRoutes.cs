// Part of the back-end stand-in: Notifications/*. A manager's
// notifications are made from the stored data: each module whose requests wait for approval
// registers them with OnApproval; info and task notifications come from Data/notifications.json.
using System.Globalization;
using Telrilor.MobileShared.Notifications;

namespace ApiServer.Routes
{
    public static class NotificationRoutes
    {
        /// <summary>A request of an employee that waits for the user's approval.</summary>
        public class Waiting
        {
            public long RecordId { get; set; }
            public long EmployeeId { get; set; }
            public string Message { get; set; }
            public DateTime Date { get; set; }
        }

        /// <summary>An info (type 3) or task (type 4) notification to one employee.</summary>
        public class Notice
        {
            public long Id { get; set; }
            public long EmployeeId { get; set; }
            public int TypeSeq { get; set; }
            public string Message { get; set; }
            public DateTime Date { get; set; }
        }

        public class NotificationsData
        {
            public Dictionary<int, string> Types { get; set; } = new Dictionary<int, string>();
            public List<Notice> Notices { get; set; } = new List<Notice>();
            /// <summary>Ids of the notifications that their user has closed.</summary>
            public HashSet<long> Closed { get; set; } = new HashSet<long>();
        }

        class Approval
        {
            public Func<Call, IEnumerable<Waiting>> Waiting;
            public Action<Call, long> Approve;
        }

        static readonly Dictionary<int, Approval> Approvals = new Dictionary<int, Approval>();

        /// <summary>
        /// A module tells which of its requests wait for the session user's approval (notification
        /// type typeSeq: 2 absence, 5 expense claim, 6 project week, 8 overtime) and approves one
        /// by its record id. Called from its Map.
        /// </summary>
        public static void OnApproval(int typeSeq, Func<Call, IEnumerable<Waiting>> waiting, Action<Call, long> approve)
        {
            Approvals[typeSeq] = new Approval { Waiting = waiting, Approve = approve };
        }

        /// <summary>Employees of the user's list other than the user: those whose requests the user reviews.</summary>
        public static bool Reviews(UserRecord user, long employeeId)
        {
            return employeeId != user.EmployeeId && user.MyEmployees.Contains(employeeId);
        }

        static NotificationsData Data(Store store)
        {
            return store.Module<NotificationsData>("notifications");
        }

        /// <summary>The id of a notification about a record: its type and the record id in one number.</summary>
        static long IdOf(int typeSeq, long recordId)
        {
            return typeSeq * 1000000L + recordId;
        }

        static List<NotificationsItem> Active(Call c)
        {
            var data = Data(c.Store);
            var items = Approvals.SelectMany(a => a.Value.Waiting(c).Select(w => Item(c, a.Key, IdOf(a.Key, w.RecordId), w.EmployeeId, w.RecordId, w.Message, w.Date)))
                .Concat(data.Notices.Where(n => n.EmployeeId == c.User.EmployeeId).Select(n => Item(c, n.TypeSeq, n.Id, n.EmployeeId, 0, n.Message, n.Date)));
            return items.Where(i => !data.Closed.Contains(long.Parse(i.notificatieid))).OrderByDescending(i => i.notificatiedatum).ToList();
        }

        static NotificationsItem Item(Call c, int typeSeq, long id, long employeeId, long recordId, string message, DateTime date)
        {
            return new NotificationsItem
            {
                notificatieid = id.ToString(CultureInfo.InvariantCulture),
                notificatietypeseq = typeSeq.ToString(CultureInfo.InvariantCulture),
                notificatietype = Data(c.Store).Types.GetValueOrDefault(typeSeq, ""),
                originseq = recordId.ToString(CultureInfo.InvariantCulture),
                notificatiebericht = message,
                notificatiedatum = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                werknemerid = employeeId.ToString(CultureInfo.InvariantCulture),
                werknemer_naam = c.Store.FindEmployee(employeeId)?.Naam ?? ""
            };
        }

        /// <summary>The user's active notification whose id the body holds (bare text).</summary>
        static NotificationsItem Find(Call c)
        {
            var id = (c.BodyText ?? "").Trim().Trim('"');
            return Active(c).FirstOrDefault(i => i.notificatieid == id)
                ?? throw new ApiError(404, $"Notification {id} is not open (any more).");
        }

        public static void Map(Api api)
        {
            // Query: UserSessionId. The user's open notifications, newest first.
            api.Get("Notifications/GetActiveNotifications", c => Active(c));

            // POST; query UserSessionId; body: the notification id. It is not shown again.
            api.Post("Notifications/CloseNotification", c =>
            {
                Data(c.Store).Closed.Add(long.Parse(Find(c).notificatieid));
                return true;
            });

            // POST; query UserSessionId; body: the notification id. Approves the request it is about.
            api.Post("Notifications/ApproveFromNotification", c =>
            {
                var item = Find(c);
                if (!Approvals.TryGetValue(int.Parse(item.notificatietypeseq), out var approval))
                    throw new ApiError(400, "This notification asks for no approval.");
                approval.Approve(c, long.Parse(item.originseq));
                return true;
            });
        }
    }
}
