/*
 * Same names as Absence_Enum but different values, plus ProjectUren, so casting between them
 * changes the name.
 */
namespace LandaLia.Common.Models.Notifications {
    public enum Notifications_Enum : int {
        Verlof = 2,
        Overuren = 8,
        Declaratie = 5,
        Taak = 4,
        Melding = 3,
        ProjectUren = 6
    }
}
