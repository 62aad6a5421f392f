/*
 * Holds one allowance entry; Saldo is a double and every other member is a string, the identifier
 * and Color included.
 */
namespace LandaLia.Shared.Absence
{
    public class AbsenceAllowances
    {
        public string Toegestaanverlofid { get; set; }
        public string Name { get; set; }
        public double Saldo { get; set; }
        public string Color { get; set; }
        public string Verlofunits_picklistvalue { get; set; }
    }
}
