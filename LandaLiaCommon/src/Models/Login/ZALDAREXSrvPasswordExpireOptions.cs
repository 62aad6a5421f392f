/*
 * Password expiry states, implicitly numbered 0 to 3, with None as the default.
 */
using System;

namespace LandaLia.Common.Models.Login {
    public enum ZALDAREXSrvPasswordExpireOptions : Int32 { None, Shortly, Expired, ForceRenew }
}
