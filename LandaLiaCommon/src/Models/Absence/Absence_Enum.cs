/*
 * Five int-backed categories numbered consecutively from zero, with Verlof as the default.
 */
namespace LandaLia.Common.Models.Absence {
    public enum Absence_Enum : int {
        Verlof = 0,
        Overuren = 1,
        Declaratie = 2,
        Taak = 3,
        Melding = 4
    }
}
