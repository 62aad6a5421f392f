/*
 * One notification carried as nine strings: ids, type, origin, message, two dates and an employee
 * name; nothing here parses the dates.
 */
namespace Telrilor.MobileShared.Notifications
{
    public class NotificationsItem
    {
        public string notificatieid { get; set; }
        public string notificatietypeseq { get; set; }
        public string notificatietype { get; set; }
        public string originseq { get; set; }
        public string notificatiebericht { get; set; }
        public string notificatiedatum { get; set; }
        public string afloopdatum { get; set; }
        public string werknemerid { get; set; }
        public string werknemer_naam { get; set; }
    }
}
