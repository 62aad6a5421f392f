/*
 * Holds a call's untyped result and an error text whose getter strips a server-exception prefix.
 */
using System;

namespace LandaLia.Common
{
    public class ResultObject
    {
        private string errorMessage;

        public object T { get; set; }

        public string ErrorMessage
        {
            get
            {
                var message = errorMessage;

                // Removes the prefix's length from the start, e.g. "An exception occurred on the
                // server: Not found" becomes "Not found".
                if (message.IndexOf("An exception occurred on the server:") != -1)
                {
                    message = message.Substring("An exception occurred on the server:".Length);
                    message = message.Trim();
                }


                return message;
            }

            set { errorMessage = value; }
        }
    }
}
