/*
 * Holds one allowance's figures for a period as two date strings and six double amounts; none are
 * computed or cross-checked here.
 */
namespace LandaLia.Shared.Absence
{
    public class AbsenceAllowancesDetails
    {
        public string Toegestaanverlofid { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Startdatum and Einddatum are plain strings, so any date parsing or comparison is left to
        /// the code that reads them.
        /// </summary>
        public string Startdatum { get; set; }
        public string Einddatum { get; set; }
        public double Toegestaan { get; set; }
        public double Gebruikt { get; set; }
        public double Mutaties { get; set; }
        public double Overgenomen { get; set; }
        public double Overgenomenverloren { get; set; }
        /// <summary>
        /// Saldo is stored as given; nothing in this class derives it from Toegestaan, Gebruikt,
        /// Mutaties, Overgenomen or Overgenomenverloren.
        /// </summary>
        public double Saldo { get; set; }
    }
}
