/*
 * Requests one employee's details from the directory API and maps them into an
 * EmployeeDirectory_Details_Item. Get_Data returns the API error text as a string on failure,
 * otherwise the first mapped row, or null when the API sends no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LandaLia.Shared;
using LandaLia.Shared.EmployeeDirectory;
using LandaLia.Common.Models;

namespace LandaLia.Common.Models.EmployeeDirectory
{
    public class EmployeeDirectory_Details_Models : BaseModel
    {
       public long EmployeeId { get; set; }

        /// <summary>
        /// Convert.ToInt32 throws FormatException for non-numeric text and OverflowException for
        /// values outside the int range.
        /// </summary>
        public EmployeeDirectory_Details_Models(string employeeId)
        {
            EmployeeId = Convert.ToInt32(employeeId);
        }

        public object Get_Data()
        {
            var parameter = new EmployeeDirectory_Details_Param()
            {
                UserSessionId = UserSessionId,
                EmployeeId = EmployeeId
            };
            var results = apiCaller.Get<EmployeeDirectoryItems>(Models.BaseModel.MakeProperApiCallUrl("EmployeeDirectory/GetEmployeeDetails"), parameter);

            if (!string.IsNullOrEmpty(results.Item1.ErrorMessage))
            {
                return results.Item1.ErrorMessage;
            }

            var data = (EmployeeDirectoryItems)results.Item1.T;

            // Convert datamodel to presentation
            var returnlist = new List<EmployeeDirectory_Details_Item>();
            // Every row is mapped, but only the first one is returned.
            foreach (var item in data)
            {
                // Photo is empty when foto is null or empty. ImageUrl is always the noavatar
                // placeholder under ImageFileRootUrl, whatever the photo holds.
                var newitem = new EmployeeDirectory_Details_Item()
                {
                    EmployeeId = item.werknemerid,
                    Name = item.naam,
                    Business_Email = item.zakelijk_email,
                    Business_Telephone = item.zakelijk_telefoonnummer,
                    Department = item.afdelingenid_afdeling,
                    FullName = item.postnaam,
                    InBetween = item.tussenvoegsels,
                    Rowguid = item.rowguid,
                    Function = item.functiedefinitiesid_functie,
                    Lastname = item.achternaam,
                    Nickname = item.roepnaam,
                    Photo = !string.IsNullOrEmpty(item.foto) ? Getbase64photo(item.foto) : "",
                    Photographie = item.photograph,
                    ImageUrl = Models.BaseModel.ImageFileRootUrl + "noavatar.png"
                };
                returnlist.Add(newitem);
            }

            return returnlist.FirstOrDefault();

        }

        /// <summary>
        /// Decodes rawphoto and re-encodes the whole byte array, so the output is base64 text in
        /// standard form. Input that is not valid base64 throws FormatException, which propagates
        /// out of Get_Data.
        /// </summary>
        string Getbase64photo(string rawphoto)
        {
            byte[] byteInput;

            byteInput = Convert.FromBase64String(rawphoto);

            return Convert.ToBase64String(byteInput, 0, byteInput.Length);    
        }
    }
}
