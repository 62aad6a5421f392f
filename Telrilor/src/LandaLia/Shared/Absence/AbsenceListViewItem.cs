/*
 * One row of an absence list: strings for ids, name, dates, status and units, with duur the only
 * numeric member as a double.
 */
namespace LandaLia.Shared.Absence
{
    public class AbsenceListViewItem
    {
        public string recordid { get; set; }
        public string verlofregelingid { get; set; }
        public string naam { get; set; }
        public string startdatum { get; set; }
        public string einddatum { get; set; }
        public double duur { get; set; }
        public string status { get; set; }
        public string status_picklistvalue { get; set; }
        public string vr_verlofunits { get; set; }
        /// <summary>
        /// IsRequest is a string, not a bool, so comparing it needs the exact text the source uses.
        /// </summary>
        public string IsRequest { get; set; }
    }
}
