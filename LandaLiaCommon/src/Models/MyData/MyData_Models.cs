/*
 * Loads, shows and changes the current user's personal data through the API. The constructor
 * fetches the current record into ItemToDisplay and then, when an employee id was found, its
 * photo; the photo call reads ItemToDisplay.EmployeeId, so Get_Current_Data must have filled it
 * first. API errors from either fetch are stored in ErrorMessage rather than thrown, while the
 * post method returns the error text or a bool. The small classes at the end carry the session and
 * employee parameters and the history display fields.
 */
using LandaLia.Common.Functions;
using LandaLia.Common.Models.BaseModel_Param;
using LandaLia.Common.Models.Dynamic;
using LandaLia.Shared.MyData;
using Newtonsoft.Json;
using PortableRazor;
using PortableRazor.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace LandaLia.Common.Models.MyData
{
    public class MyData_Models : BaseModel
    {
        /// <summary>
        /// Stays null when the current-record call reports an error or returns no records, so code
        /// that reads it must handle null.
        /// </summary>
        public MyData_Item ItemToDisplay { get; set; }

        /// <summary>
        /// Loading by default means plain construction makes two API calls; the photo call runs
        /// only when a record with a positive employee id was loaded.
        /// </summary>
        public MyData_Models(bool loadData = true)
            : base()
        {
            if (loadData)
            {
                Get_Current_Data();
                // ItemToDisplay is checked first because a failed or empty fetch leaves it null,
                // and Get_EmployeePhoto would dereference it.
                if (ItemToDisplay != null && ItemToDisplay.EmployeeId > 0)
                {
                    Get_EmployeePhoto();
                }
            }

        }
        public void Get_Current_Data()
        {
            MyData_Param myData_Param = new MyData_Param()
            {
                UserSessionId = UserSessionId
            };
            var resultObject = apiCaller.Get<List<MyDataCurrentItem>>(MakeProperApiCallUrl("MyData/GetEmployeeCurrentMyDataRecord"), myData_Param, false);
            if (!string.IsNullOrEmpty(resultObject.Item1.ErrorMessage))
            {
                // On an API error only ErrorMessage is set and ItemToDisplay keeps its earlier
                // value, which is null on a new model, so the constructor then skips the photo.
                ErrorMessage = resultObject.Item1.ErrorMessage;
                return;
            }
            var myDataCurrentItem = (List<MyDataCurrentItem>)resultObject.Item1.T;
            if (myDataCurrentItem != null && myDataCurrentItem.Count > 0)
            {
                ItemToDisplay = new MyData_Item();
                // If several records come back, each overwrites the last, so the final record
                // wins.
                foreach (var item in myDataCurrentItem)
                {
                    ItemToDisplay.EmployeeId = item.werknemerid;
                    ItemToDisplay.Rowguid = item.rowguid;
                    ItemToDisplay.Address = item.straatnaam;
                    ItemToDisplay.HomeNumber = item.huisnummer;
                    ItemToDisplay.PostCode = item.postcode;
                    ItemToDisplay.City = item.woonplaats;
                    // Missing picklist ids become -1 and a missing gender becomes GenderType.Unknown,
                    // so later code can test without nullables.
                    ItemToDisplay.Country_Id = item.land.HasValue ? item.land.Value : -1;
                    ItemToDisplay.Country_Name = item.land_picklistvalue;
                    ItemToDisplay.Private_Email = item.prive_email;
                    ItemToDisplay.LandLine_Number = item.telefoonnummer;
                    ItemToDisplay.Mobile_Number = item.mobielnummer;
                    // Picklist labels fall back to an empty string instead of null, while address
                    // and other plain text fields keep whatever the server sent, null included.
                    ItemToDisplay.Marital_Status = !string.IsNullOrEmpty(item.burgerlijkestaat_picklistvalue) ? item.burgerlijkestaat_picklistvalue : "";
                    ItemToDisplay.Marital_StatusId = item.burgerlijkestaat.HasValue ? item.burgerlijkestaat.Value : -1;
                    ItemToDisplay.UserNameId = item.gebruiknaam.HasValue ? item.gebruiknaam.Value : -1;
                    ItemToDisplay.UserName = !string.IsNullOrEmpty(item.gebruiknaam_picklistvalue) ? item.gebruiknaam_picklistvalue : "";
                    ItemToDisplay.Partner_LastName = item.achternaampartner;
                    ItemToDisplay.Partner_Infix = item.tussenvoegselspartner;
                    ItemToDisplay.Infix = item.tussenvoegsels;
                    ItemToDisplay.LastName = item.achternaam;
                    ItemToDisplay.Gender = item.geslacht.HasValue ? item.geslacht.Value : (int)GenderType.Unknown;
                    // The image URL is always the default avatar; the real picture goes into
                    // Photo.
                    ItemToDisplay.ImageUrl = ImageFileRootUrl + "noavatar.png";
                }
            }
        }

        /// <summary>
        /// Must run after Get_Current_Data has set ItemToDisplay, since the request's EmployeeId is
        /// read from it; calling it while ItemToDisplay is null throws.
        /// </summary>
        public void Get_EmployeePhoto()
        {
            MyDataPhoto_Param myData_Param = new MyDataPhoto_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = ItemToDisplay.EmployeeId
            };
            var resultObject = apiCaller.Get<List<MyDataPhotoItem>>(MakeProperApiCallUrl("Employees/GetEmployeePicture"), myData_Param, false);
            if (!string.IsNullOrEmpty(resultObject.Item1.ErrorMessage))
            {
                // An error here overwrites any ErrorMessage set earlier and leaves Photo
                // unchanged.
                ErrorMessage = resultObject.Item1.ErrorMessage;
                return;
            }
            var myDataImageList = (List<MyDataPhotoItem>)resultObject.Item1.T;
            if (myDataImageList != null && myDataImageList.Count > 0)
            {
                foreach (var item in myDataImageList)
                {
                    // Later photos overwrite earlier ones; an empty photograph gives an empty
                    // string.
                    ItemToDisplay.Photo = !string.IsNullOrEmpty(item.photograph) ? Getbase64photo(item.photograph) : "";
                }
            }
        }

        /// <summary>
        /// Takes a form-encoded string carrying employeeid and content; the session id goes in the
        /// query string and the id and picture go in the posted body. Returns the error text on
        /// failure, otherwise the bool result.
        /// </summary>
        public object Post_ChangeEmployeePicture(string parameters)
        {
            MyData_Param myData_Param = new MyData_Param()
            {
                UserSessionId = UserSessionId
            };
            var url = new Uri(MakeProperApiCallUrl("Employees/ChangeEmployeePicture"));
            StringManipulation_Functions.AddContentAsQueryString(ref url, myData_Param);

            var keyValues = PortableRazor.Web.HttpUtility.ParseQueryString(parameters).ToList();
            // The body is parsed as a query string with case-insensitive keys; a missing or empty
            // employeeid becomes -1, and a non-numeric one makes Convert.ToInt64 throw.
            var employeeId = !string.IsNullOrEmpty(keyValues.FirstOrDefault(p => p.Key.ToLower() == "employeeid").Value) ? Convert.ToInt64(keyValues.FirstOrDefault(p => p.Key.ToLower() == "employeeid").Value) : -1;

            // A missing content key leaves EmployeePicture null, because FirstOrDefault returns a
            // default pair whose Value is null.
            ChangePhoto_PostData data = new ChangePhoto_PostData() { EmployeeId = employeeId, EmployeePicture = keyValues.FirstOrDefault(p => p.Key.ToLower() == "content").Value };

            var resultObject = apiCaller.Post<bool>(url.ToString(), data);
            if (!string.IsNullOrEmpty(resultObject.Item1.ErrorMessage))
            {
                return resultObject.Item1.ErrorMessage;
            }
            return (bool)resultObject.Item1.T;
        }
        /// <summary>
        /// Decoding and re-encoding throws FormatException on input that is not valid base64, so
        /// bad data fails here.
        /// </summary>
        private string Getbase64photo(string rawphoto)
        {
            // Round-tripping through bytes returns the standard base64 form of the decoded bytes;
            // for example, whitespace that FromBase64String ignores in the input is absent from
            // the result.
            var bytes = Convert.FromBase64String(rawphoto);
            return Convert.ToBase64String(bytes, 0, bytes.Length);
        }
    }

    /// <summary>
    /// Flat, all-string record filled by MyData_History_Models for display; Date is already
    /// formatted text, not a DateTime.
    /// </summary>
    public class MyDataHistory_Item
    {
        public string Date { get; set; }
        public string Address { get; set; }
        public string HomeNumber { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country_Name { get; set; }
        public string Marital_Status { get; set; }
        public string UserName { get; set; }
        public string Partner_LastName { get; set; }
        public string Partner_Infix { get; set; }
    }

    public class MyDataEditPost_Item
    {
        public string fieldname { get; set; }
        public string fieldvalue { get; set; }
    }

    public class MyData_Param
    {
        public string UserSessionId { get; set; }
    }

    /// <summary>
    /// Adds EmployeeId to the session parameter so Get_EmployeePhoto can send both in one parameter
    /// object.
    /// </summary>
    public class MyDataPhoto_Param : MyData_Param
    {
        public long EmployeeId { get; set; }
    }
}
