/*
 * Names and values match Absence_Enum exactly, running from 0 to 4.
 */
namespace LandaLia.Common.Models.ProjectHours {
    public enum ProjectHours_Enum : int {
        Verlof = 0,
        Overuren = 1,
        Declaratie = 2,
        Taak = 3,
        Melding = 4
    }
}
