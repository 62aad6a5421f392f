/*
 * Fetches page definitions, page data and request status, permission and delete-confirmation data
 * from a web API through the inherited apiCaller, and converts field values between server and
 * display forms. Each fetch method returns either the error message string from the first tuple
 * item or the payload, so callers receive object and must check for a string before using the
 * result. Cast parses floating values with the invariant culture when sending to the server and
 * formats them per Language when going the other way. The two GetDataTypes overloads map a data
 * type, given as a name or as an enum number, to a CLR type.
 */
using LandaLia.Common.Functions;
using LandaLia.Common.Helpers;
using LandaLia.Common.Models.Dynamic;
using System;
using System.Collections.Generic;
using System.Globalization;
using PortableRazor;

namespace LandaLia.Common.Models
{
    public class Dynamic_Models : BaseModel
    {
        public Dynamic_Models() : base()
        {
        }

        public object GetPageDefinition(Dynamic_Params param)
        {
            var result = apiCaller.Get<PageDefinition>(MakeProperApiCallUrl("PageDefinition/GetPageDefinition"), param, false);
            // A non-empty ErrorMessage takes precedence, and the message string is returned
            // instead of the PageDefinition, which is why the return type is object.
            if (result != null && !string.IsNullOrEmpty(result.Item1.ErrorMessage))
                return result.Item1.ErrorMessage;
            return (PageDefinition)result.Item1.T;
        }


        public object GetPageData(string controller, string action, DynamicData_Params param)
        {
            // The controller and action are first combined by MakeProperDynamicUrl into the
            // endpoint path, then MakeProperApiCallUrl builds the full URL. The payload comes back
            // untyped as object and is returned without a cast.
            var result = apiCaller.Get<object>(MakeProperApiCallUrl(ApiCall_Helper.MakeProperDynamicUrl(controller, action)), param, false);
            if (result != null && !string.IsNullOrEmpty(result.Item1.ErrorMessage))
                return result.Item1.ErrorMessage;
            return result.Item1.T;
        }
        /// <summary>
        /// Same request and error handling as GetPageData. Only the type of the parameter object
        /// sent differs.
        /// </summary>
        public object GetPageDefaultData(string controller, string action, DynamicDefaultData_Params param)
        {
            var result = apiCaller.Get<object>(MakeProperApiCallUrl(ApiCall_Helper.MakeProperDynamicUrl(controller, action)), param, false);
            if (result != null && !string.IsNullOrEmpty(result.Item1.ErrorMessage))
                return result.Item1.ErrorMessage;
            return result.Item1.T;
        }

        /// <summary>
        /// Same request and error handling as GetPageData, here with a single-record parameter
        /// object.
        /// </summary>
        public object GetPageSingleRecordData(string controller, string action, DynamicSingleRecordData_Params param)
        {
            var result = apiCaller.Get<object>(MakeProperApiCallUrl(ApiCall_Helper.MakeProperDynamicUrl(controller, action)), param, false);
            if (result != null && !string.IsNullOrEmpty(result.Item1.ErrorMessage))
                return result.Item1.ErrorMessage;
            return result.Item1.T;
        }

        public object Get_RequestStatus(string tablename, string employeeId, string status)
        {
            // The arguments are sent as a hand-built query string that also carries UserSessionId.
            // Unlike the page calls, this passes true as the third argument and sends a string
            // instead of a parameter object.
            var result = apiCaller.Get<List<DynamicStatus_Item>>(MakeProperApiCallUrl("Request/GetRequestStatuesValues"), "usersessionId=" + UserSessionId + "&tablename=" + tablename + "&employeeId=" + employeeId + "&currentStatus=" + status, true);
            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
                return result.Item1.ErrorMessage;
            return (List<DynamicStatus_Item>)result.Item1.T;
        }

        public object Get_RequestSecurityPermissions(string tablename, string employeeId, string status)
        {
            var result = apiCaller.Get<DynamicSecurityPermissions_Item>(MakeProperApiCallUrl("Request/GetRequestSecurityPemissions"), "usersessionId=" + UserSessionId + "&tablename=" + tablename + "&employeeId=" + employeeId + "&currentStatus=" + status, true);
            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
                return result.Item1.ErrorMessage;
            return (DynamicSecurityPermissions_Item)result.Item1.T;
        }

        public object Get_RequestDeleteConfirmation(string tablename, long status)
        {
            // Same shape as the status and permission calls, but the query string is built by
            // interpolation and the status is a long.
            var result = apiCaller.Get<string>(MakeProperApiCallUrl("Request/GetRequestDeleteConfirmation"), $"usersessionId={UserSessionId}&tablename={tablename}&currentStatus={status}", true);
            if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
                return result.Item1.ErrorMessage;
            return (string)result.Item1.T;
        }



        /// <summary>
        /// With castToServer true, floating values are normalised to invariant notation before
        /// conversion. With castToServer false, empty input becomes null for non-string types and
        /// floating values are reformatted for the current Language. Every other type goes straight
        /// to Convert.ChangeType.
        /// </summary>
        public static object Cast(object source, Type dest, bool castToServer)
        {
            if (castToServer)
            {
                // convert typed data to single decimal notation
                if (dest == typeof(float) || dest == typeof(double) || dest == typeof(float))
                {
                    // Replacing the comma lets either decimal separator parse under the invariant
                    // culture, for example "3,25" becomes "3.25" and then 3.25.
                    source = source.ToString().Replace(",", ".");

                    // The TryParse result is ignored, so text that does not parse leaves outTemp
                    // at 0 and 0 is sent on. For example, "1.234,5" becomes "1.234.5", fails to
                    // parse and yields 0.
                    double.TryParse(source.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out double outTemp);
                    source = outTemp;
                }
            }
            else
            {
                // Empty or missing input means no value for every type except string, which keeps
                // the empty string.
                if (string.IsNullOrEmpty(source?.ToString()) && dest != typeof(string))
                    return null;

                // The number is turned into a language-formatted string, and Convert.ChangeType
                // then parses that string back into dest using the current culture.
                if (dest == typeof(float) || dest == typeof(double) || dest == typeof(float))
                    source = StringManipulation_Functions.ConvertDoubleAsString(Convert.ToDouble(source), Language);
            }

            return Convert.ChangeType(source, dest);
        }




        /// <summary>
        /// The name is compared case-insensitively with each DataTypes member name in turn, so
        /// "DTCURRENCY" yields double. dtBlob maps to Guid while dtBlobAsHex maps to string, and
        /// three members (dtDate, dtDateTime and dtTime) share DateTime. Null, empty or unmatched
        /// names return null.
        /// </summary>
        public static Type GetDataTypes(string dataType)
        {
            if (!string.IsNullOrEmpty(dataType))
            {
                if (dataType.Equals(DataTypes.dtLong.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(long);
                else if (dataType.Equals(DataTypes.dtString.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(string);
                else if (dataType.Equals(DataTypes.dtBoolean.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(bool);
                else if (dataType.Equals(DataTypes.dtDate.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(DateTime);
                else if (dataType.Equals(DataTypes.dtBlob.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(Guid);
                else if (dataType.Equals(DataTypes.dtBlobAsHex.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(string);
                else if (dataType.Equals(DataTypes.dtCurrency.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(double);
                else if (dataType.Equals(DataTypes.dtDateTime.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(DateTime);
                else if (dataType.Equals(DataTypes.dtFloat.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(float);
                else if (dataType.Equals(DataTypes.dtInteger.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(Int32);
                else if (dataType.Equals(DataTypes.dtTime.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(DateTime);
                else if (dataType.Equals(DataTypes.dtNull.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return typeof(Nullable);
            }

            return null;
        }


        /// <summary>
        /// The same mapping as the string overload, keyed by the enum's integer value. Negative or
        /// unmatched numbers return null, and both overloads have to be changed together to stay in
        /// step.
        /// </summary>
        public static Type GetDataTypes(int elementDataType)
        {
            if (elementDataType >= 0)
            {
                if (elementDataType == (int)DataTypes.dtLong)
                    return typeof(long);
                else if (elementDataType == (int)DataTypes.dtString)
                    return typeof(string);
                else if (elementDataType == (int)DataTypes.dtBoolean)
                    return typeof(bool);
                else if (elementDataType == (int)DataTypes.dtDate)
                    return typeof(DateTime);
                else if (elementDataType == (int)DataTypes.dtBlob)
                    return typeof(Guid);
                else if (elementDataType == (int)DataTypes.dtBlobAsHex)
                    return typeof(string);
                else if (elementDataType == (int)DataTypes.dtCurrency)
                    return typeof(double);
                else if (elementDataType == (int)DataTypes.dtDateTime)
                    return typeof(DateTime);
                else if (elementDataType == (int)DataTypes.dtFloat)
                    return typeof(float);
                else if (elementDataType == (int)DataTypes.dtInteger)
                    return typeof(Int32);
                else if (elementDataType == (int)DataTypes.dtTime)
                    return typeof(DateTime);
                else if (elementDataType == (int)DataTypes.dtNull)
                    return typeof(Nullable);
            }

            return null;
        }

    }
}
