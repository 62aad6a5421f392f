/*
 * Int-backed data type codes from 0 to 11, with dtNull as zero and therefore the default value.
 */
namespace LandaLia.Common.Models.Dynamic {
    public enum DataTypes : int {
        dtNull = 0,
        dtString = 1,
        dtInteger = 2,
        dtFloat = 3,
        dtDate = 4,
        dtDateTime = 5,
        dtTime = 6,
        dtCurrency = 7,
        dtBoolean = 8,
        dtBlob = 9,
        dtBlobAsHex = 10,
        dtLong = 11
    }
}
