/*
 * Sends blocking HTTP GET and POST requests, each under its own 8000 ms cancellation timer, and
 * wraps the outcome in a single-item Tuple of ResultObject. On a success status the body is
 * deserialized from JSON into T and stored untyped in T. A non-success status puts the raw
 * response body in ErrorMessage and leaves T as default(T). Exceptions are caught, not rethrown,
 * and callers read Item1 and cast T back themselves.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using LandaLia.Common.Functions;

namespace LandaLia.Common
{
    public class ApiCaller
    {
        #region Properties

        private TimeSpan _TimeoutSpan
        {
            get
            {
                return TimeSpan.FromMilliseconds(8000);
            }
        }

        /// <summary>
        /// Each read builds a fresh source whose 8000 ms timer starts at that read, so every
        /// request gets its own full timeout instead of sharing one.
        /// </summary>
        private System.Threading.CancellationTokenSource _CancellationTokenSource
        {
            get
            {
                var cancellationTokenSource = new System.Threading.CancellationTokenSource();
                cancellationTokenSource.CancelAfter(_TimeoutSpan);
                return cancellationTokenSource;
            }
        }
        #endregion

        /// <summary>
        /// A string argument binds here rather than to the object overload, so it takes the string
        /// query path.
        /// </summary>
        public Tuple<ResultObject> Get<T>(string Url, string parameters)
        {
            return this.Get<T>(Url, parameters, true);
        }


        /// <summary>
        /// When IsString is true, parameters must be a string and is appended to Url. Otherwise the
        /// object is turned into query parameters added to uri through the ref call.
        /// </summary>
        public Tuple<ResultObject> Get<T>(string Url, object parameters, bool IsString = false)
        {
            try
            {
                using (var client = LandaLia.Common.Helpers.HttpClient_Helper.GetClient())
                {
                    var uri = new Uri(Url);

                    if (!IsString)
                    {
                        LandaLia.Common.Functions.StringManipulation_Functions.AddContentAsQueryString(ref uri, parameters);
                    }
                    else
                    {
                        Url += LandaLia.Common.Functions.StringManipulation_Functions.StringContentAsQueryString((string)parameters);
                        uri = new Uri(Url);
                    }

                    // Reading Result blocks until the response arrives and wraps any failure,
                    // including the timeout's TaskCanceledException, in an AggregateException,
                    // which is why the catch inspects InnerException.
                    var call = client.GetAsync(uri, _CancellationTokenSource.Token);
                    // The body is read before the status check because both branches use it: it is
                    // deserialized on success and returned verbatim as the error on failure.
                    var content = call.Result.Content.ReadAsStringAsync();

                    if (call.Result.IsSuccessStatusCode)
                    {

                        // For T of bool, an empty success body is treated as true instead of being
                        // deserialized, e.g. a 204 reply with no body yields T = true.
                        if (typeof(T) == typeof(bool) && string.IsNullOrEmpty(content.Result))
                            return new Tuple<ResultObject>(new ResultObject() { T = true, ErrorMessage = "" });

                        var value = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(content.Result);
                        return new Tuple<ResultObject>(new ResultObject() { T = value, ErrorMessage = "" });
                    }
                    else
                    {
                        return new Tuple<ResultObject>(new ResultObject() { T = default(T), ErrorMessage = content.Result });
                    }
                }
            }
            catch (Exception ex)
            {

                // The caller always gets a ResultObject back; T is then default(T) and only
                // ErrorMessage describes the problem.
                var message = ex.Message;

                //filter connection errors, do not filter converting issues and most net errors.
                if (!ex.Source.Equals("Newtonsoft.Json", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The raw exception text is replaced by a translation looked up by key.
                    message = Translation_Functions.GetTranslation("Geneal_Error_Cant_Connect_To_Server");

                    // A TaskCanceledException, meaning the 8000 ms timeout fired, keeps the
                    // can't-connect text. The no-internet text is used only when no cancellation
                    // occurred and no network interface is available.
                    if ((ex.InnerException == null || ex.InnerException.GetType() != typeof(System.Threading.Tasks.TaskCanceledException)) && !System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                    {
                        message = Translation_Functions.GetTranslation("General_Error_No_Internet");
                    }

                }

                return new Tuple<ResultObject>(new ResultObject() { T = default(T), ErrorMessage = message });
            }
        }

        /// <summary>
        /// A value typed as string at the call site binds to the string overload and is sent
        /// unchanged. A string held in an object variable lands here and is serialized into a
        /// quoted JSON string.
        /// </summary>
        public Tuple<ResultObject> Post<T>(string Url, object parameters)
        {
            return this.Post<T>(Url, Newtonsoft.Json.JsonConvert.SerializeObject(parameters));
        }

        public Tuple<ResultObject> Post<T>(string Url, string parameters)
        {
            try
            {
                using (var client = LandaLia.Common.Helpers.HttpClient_Helper.GetClient())
                {
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                    // The body is sent as UTF-8 with content type application/json; Result blocks
                    // as in Get, so failures reach the catch wrapped.
                    var call = client.PostAsync(new Uri(Url),
                        new System.Net.Http.StringContent(parameters, Encoding.UTF8,
                        "application/json"),
                        _CancellationTokenSource.Token);

                    if (call.Result.IsSuccessStatusCode)
                    {
                        var content = call.Result.Content.ReadAsStringAsync();

                        if (typeof(T) == typeof(bool) && string.IsNullOrEmpty(content.Result))
                            return new Tuple<ResultObject>(new ResultObject() { T = true, ErrorMessage = "" });

                        var value = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(content.Result);
                        return new Tuple<ResultObject>(new ResultObject() { T = value, ErrorMessage = "" });
                    }
                    else
                    {
                        var content = call.Result.Content.ReadAsStringAsync();
                        return new Tuple<ResultObject>(new ResultObject() { T = default(T), ErrorMessage = content.Result });
                    }
                }

            }
            catch (Exception ex)
            {
                var message = ex.Message;

                //filter connection errors, do not filter converting issues and most net errors.
                if (!ex.Source.Equals("Newtonsoft.Json", StringComparison.CurrentCultureIgnoreCase))
                {
                    message = Translation_Functions.GetTranslation("Geneal_Error_Cant_Connect_To_Server");

                    if ((ex.InnerException == null || ex.InnerException.GetType() != typeof(System.Threading.Tasks.TaskCanceledException)) && !System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                    {
                        message = Translation_Functions.GetTranslation("General_Error_No_Internet");
                    }

                }

                return new Tuple<ResultObject>(new ResultObject() { T = default(T), ErrorMessage = message });
            }
        }
    }
}
