/*
 * Token states implicitly numbered 0 to 4; the default value is TokenIsValid.
 */
using System;

namespace LandaLia.Common.Models.Login {
    public enum ZALDAREXSrvTFAStatus : Int32 { TokenIsValid, TokenExpired, TokenNotPresent, TokenIsWaiting, TokenCodeInvalid }
}
