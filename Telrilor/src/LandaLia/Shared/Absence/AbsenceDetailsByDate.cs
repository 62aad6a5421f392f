/*
 * Holds the same seventeen string members as AbsenceDetailsByAllowanceId plus a leading datum
 * string, so each row carries a single day value next to the record's own startdatum and
 * einddatum.
 */
namespace LandaLia.Shared.Absence
{
    public class AbsenceDetailsByDate
    {
        /// <summary>
        /// No check here ties datum to the startdatum–einddatum range, and several rows may share
        /// one recordid while their datum differs.
        /// </summary>
        public string datum { get; set; }
        public string werknemerid { get; set; }
        public string recordid { get; set; }
        public string verlofregelingid { get; set; }
        public string naam { get; set; }
        public string opnamevolgorde { get; set; }
        public string opnamevolgorde_picklistvalue { get; set; }
        public string startdatum { get; set; }
        public string einddatum { get; set; }
        public string reden { get; set; }
        public string reden_picklistvalue { get; set; }
        public string notes { get; set; }
        public string behandelddoor { get; set; }
        public string status { get; set; }
        public string status_picklistvalue { get; set; }
        public string afwijkend { get; set; }
        public string vr_verlofunits { get; set; }
        public string IsRequest { get; set; }
    }
}
