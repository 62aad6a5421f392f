/*
 * Two registration types with fixed values 159 and 158, with Uren listed first.
 */
namespace LandaLia.Common.Models.ProjectHours {
    public enum ProjectHours_AvailableLines_RegistratieTypeEnum {
        Uren = 159,
        Aantallen = 158
    }
}
