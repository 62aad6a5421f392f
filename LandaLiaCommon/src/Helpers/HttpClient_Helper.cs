/*
 * Builds a new HttpClient with a default Authorization header. The header is either Basic, with
 * the Base64 of the UTF-8 text "username:password" from the constants, or Bearer, with a caller's
 * token. Each call returns a fresh client that the caller owns.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System;
using System.Text;

namespace LandaLia.Common.Helpers
{
    public static class HttpClient_Helper
    {
        #region Variables
        const string CUserName = "YOUR_API_USERNAME";
        const string CPassword = "YOUR_API_PASSWORD";
        #endregion

        #region Methods
        public static HttpClient GetClient()
        {
            return new HttpClient
            {
                DefaultRequestHeaders =
				{
					Authorization = new AuthenticationHeaderValue("Basic",
						Convert.ToBase64String(
							Encoding.UTF8.GetBytes(CUserName +":" +CPassword)))
				}
            };
        }

        /// <summary>
        /// The token goes into the header unchanged.
        /// </summary>
        public static HttpClient GetClient(string token)
        {
            return new HttpClient
            {
                DefaultRequestHeaders =
				{
					Authorization = new AuthenticationHeaderValue("Bearer", token)
				}
            };
        }
        #endregion
    }
}
