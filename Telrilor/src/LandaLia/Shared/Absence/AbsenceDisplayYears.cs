/*
 * Two int years, Startjaar and Eindjaar; nothing enforces their order.
 */
namespace LandaLia.Shared.Absence
{
    public class AbsenceDisplayYears
    {
        public int Startjaar { get; set; }
        public int Eindjaar { get; set; }
    }
}
