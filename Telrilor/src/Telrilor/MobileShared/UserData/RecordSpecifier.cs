/*
 * Names one record by table name and long record id.
 */
namespace Telrilor.MobileShared.UserData
{
    public class RecordSpecifier
    {
        public string TableName { get; set; }
        public long RecordId { get; set; }
    }
}
