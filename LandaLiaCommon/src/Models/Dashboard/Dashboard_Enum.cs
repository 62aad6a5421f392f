/*
 * Int-backed dashboard item identifiers with explicit values that do not follow declaration order,
 * so Employee_directory (200) sorts before every module numbered 1000 and up.
 */
namespace LandaLia.Common.Models.Dashboard {
    public enum Dashboard_Enum : int {
        Notifications = 100,
        Week_registratie_module = 1000,
        Declaratie_module = 1010,
        Gesprekscyclus_module = 1020,
        Employee_directory = 200,
        Library = 2000,
        Absence_requests = 2010,
        My_data = 2020,
        Pay_slips = 2030,
        My_contacts = 2040,
        Absence_group_viewer = 2050,
        Overtime_requests = 2060,
        Salary_records = 2070,
        My_Picture = 2080
    }
}
