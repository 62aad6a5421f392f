/*
 * Gender values use fixed codes 33 to 35 instead of zero-based numbering.
 */
namespace LandaLia.Common.Models.MyData {
    public enum GenderType {
        Male = 33,
        Female = 34,
        Unknown = 35
    }
}
