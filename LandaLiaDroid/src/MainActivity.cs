/*
 * Runs a hybrid app whose screens are HTML pages in a WebView. The pages call native code by
 * navigating to "hybrid:Method?query" URLs, and the nested client parses each one and hands it to
 * MainController and the model classes. Static members of the activity hold state that these
 * requests share: the current activity, the employee and year last chosen, a one-slot back
 * history, the pending camera or gallery upload, and the time of the next session check. OnCreate
 * must run first, because it stores the activity, reads the API base URL from config.xml and then
 * logs in either from saved preferences or from the login page. Camera and gallery requests start
 * another activity, and OnActivityResult then compresses the returned picture and posts it as an
 * expense ticket or a profile photo.
 */
using System;
using System.Collections.Specialized;
using System.Xml.Linq;

using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Webkit;

using LandaLia.Common.Functions;
using LandaLia.Common.Models;
using LandaLia.Common.Models.Dashboard;
using LandaLia.Common.Models.Employee;
using LandaLia.Common.Models.Expenses;
using LandaLia.Common.Models.Login;
using LandaLia.Common.Models.MyData;
using LandaLia.Common.Models.Payslips;

namespace LandaLia.Droid
{
    /// <summary>
    /// MainLauncher makes this the activity that starts the app. Because orientation and screen
    /// size are listed in ConfigurationChanges, Android does not recreate the activity when the
    /// device rotates, so the WebView keeps its loaded page and the static state stays in place.
    /// </summary>
    [Activity(Icon = "@drawable/icon", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Theme = "@android:style/Theme.Black.NoTitleBar")]
    public class MainActivity : Activity
    {
        private const string ImageFileRootUrl = "file:///android_asset/Images/";

        /// <summary>
        /// Set to the running instance in OnCreate. The nested client, the static helpers and the
        /// Preference property use it for dialogs, preferences and starting activities, so none of
        /// them work before OnCreate has run.
        /// </summary>
        public static Activity activity;
        /// <summary>
        /// Assigned in OnCreate from the layout. OnKeyDown and the two upload methods use it to
        /// navigate back or to run page JavaScript after an upload.
        /// </summary>
        public WebView webView;
        /// <summary>
        /// Holds the query parameters of the OpenCamera or OpenGallery request, with "filename"
        /// added. They are kept while the external activity runs, and OnActivityResult and the
        /// upload methods read "origin", "employeeid" and "expenseid" from them and append
        /// "content".
        /// </summary>
        public static NameValueCollection ParametersForUpload;
        /// <summary>
        /// The request codes let OnActivityResult tell a gallery pick (1000) from a camera capture
        /// (0).
        /// </summary>
        public const int GALLERY_PICKIMAGE_CODE = 1000;
        public const int CAMERA_IMAGE_CODE = 0;
        public static string FileNameToBeSaved { get; set; }
        /// <summary>
        /// The file that the camera app is told to write to. OnActivityResult reads the picture
        /// back from this same path.
        /// </summary>
        public static Java.IO.File UploadedFullPathFileName { get; set; }
        /// <summary>
        /// The picture that OnActivityResult decoded last. It is compressed to JPEG right after it
        /// is loaded.
        /// </summary>
        public static Bitmap bitmap { get; set; }
        /// <summary>
        /// Each read fetches the default shared preferences of the stored activity, so the property
        /// needs OnCreate to have set activity.
        /// </summary>
        public static ISharedPreferences Preference => PreferenceManager.GetDefaultSharedPreferences(activity);
        /// <summary>
        /// A one-slot history. Some screens store their request parameters here, plus a "method"
        /// entry, so that a later GoBack request can replay them. The assignment shares the
        /// collection with the request, so adding "method" also changes that request's parameters.
        /// </summary>
        public static NameValueCollection HistoryParameters;
        /// <summary>
        /// The earliest time at which the session is checked again. It starts at DateTime.MinValue,
        /// so the first request that is not a login always checks.
        /// </summary>
        public static DateTime CheckSessionTime { get; set; }
        /// <summary>
        /// The employee chosen on the current screen. Most branches keep the old value when a
        /// request has no id, so it carries over from screen to screen. Dashboard clears it.
        /// </summary>
        public static string EmployeeId { get; set; }
        /// <summary>
        /// Like EmployeeId, the year carries over between requests unless a branch replaces it, and
        /// the week registration branch resets it to "".
        /// </summary>
        public static string Year { get; set; }

        /// <summary>
        /// Intercepts every navigation in the WebView. URLs with the "hybrid:" scheme are treated
        /// as calls into native code and are not loaded as pages.
        /// </summary>
        public class HybridWebViewClient : WebViewClient
        {
            /// <summary>
            /// Returning true tells the WebView the URL was handled and must not load. Returning
            /// false lets the WebView load it normally. The steps run in a fixed order: link check,
            /// scheme check, parsing, tracking, Login decoding, session check, GoBack replay, and
            /// then dispatch on the method name.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                var Scheme = "hybrid:";

                // When MainController's check returns true, the URL is consumed here, before any
                // hybrid parsing takes place.
                if (MainController.CheckIfUrlContainsMailOrTel(webView, url))
                    return true;

                // Any other URL, such as an ordinary page link, is returned to the WebView to
                // load.
                if (url.StartsWith(Scheme) == false)
                    return false;

                // Everything after "hybrid:" is split at '?'. For example "hybrid:Payslips?year=2"
                // gives methodName = "Payslips" and the query "year=2". Without a '?', parameters stays
                // null, so every branch that reads parameters relies on the page always sending a
                // query string. The page encodes its query once, so a '+' that the first decoding
                // gives (as in Base64 values) is kept from the second.
                var urlParts = url.Substring(Scheme.Length).Split('?');
                // methodName keeps its original case. All comparisons below ignore case, and a few
                // branches match only part of the name, so a name can carry extra text such as a
                // flag after an underscore.
                var methodName = urlParts[0];
                NameValueCollection parameters = null;
                // Only the text between the first and the second '?' is parsed. For example
                // "hybrid:X?a=1?b=2" yields only a=1. Keys are looked up without regard to case,
                // because NameValueCollection compares keys that way by default.
                if (urlParts.Length > 1)
                    parameters = System.Web.HttpUtility.ParseQueryString(System.Web.HttpUtility.UrlDecode(urlParts[1]).Replace("+", "%2B"));

                // Every hybrid call is tracked before the session check, using the raw method
                // name, so a GoBack request is recorded as "GoBack" and not as the screen it
                // replays.
                TrackScreen(methodName);

                // The values of a Login request arrive Base64-encoded and are decoded as UTF-8
                // into a new collection that replaces parameters. This prefix test is
                // case-sensitive, unlike the method comparisons further down.
                if (url.StartsWith("hybrid:Login?") == true)
                {
                    NameValueCollection decodedParameters = new NameValueCollection();
                    foreach (var key in parameters)
                    {
                        // A value that is not valid Base64 makes Convert.FromBase64String throw a
                        // FormatException, and the exception leaves this method.
                        var bytes = Convert.FromBase64String(parameters[key.ToString()]);
                        string value = System.Text.Encoding.UTF8.GetString(bytes);
                        decodedParameters.Set(key.ToString(), value);
                    }
                    parameters = decodedParameters;
                }

                // The session is checked at most once per ten minutes, and never for Login, which
                // runs before a session exists. For example, a check at 12:00 that gets an answer
                // skips every request until 12:10.
                if (CheckSessionTime < DateTime.Now && methodName.Equals("Login", StringComparison.OrdinalIgnoreCase) == false)
                {
                    var isAliveOrException = new Common.Models.Session.Session_Models().IsSessionAlive();
                    // When IsSessionAlive returns something other than a bool, the method returns
                    // false, so the WebView loads the hybrid URL itself. CheckSessionTime is not
                    // moved forward in that case, so the next request checks again.
                    if (isAliveOrException.GetType() == typeof(bool))
                    {
                        // The next check is scheduled before the result is looked at, so a dead
                        // session also postpones the next check by ten minutes.
                        CheckSessionTime = DateTime.Now.AddMinutes(10);
                        if ((bool)isAliveOrException == false)
                        {
                            // When the session has ended, MainController decides whether to log in
                            // again. The method returns true, so the requested method never runs.
                            MainController.CheckPreferenceAndLoginIfNeeded(webView, activity);
                            return true;
                        }
                    }
                    else
                        return false;
                }

                // GoBack replays the last screen that registered itself in HistoryParameters,
                // using the method and parameters stored then. The "method" key is removed first
                // so the replayed parameters look like the originals. This also means a second
                // GoBack finds no method and falls through to plain "GoBack" handling, as does a
                // GoBack before any screen registered itself.
                if (methodName.Equals("GoBack", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(HistoryParameters?["method"]))
                {
                    methodName = HistoryParameters["method"];
                    HistoryParameters.Remove("method");
                    // parameters is now the same object as HistoryParameters. A replayed branch
                    // that registers itself again, such as Absence_requests_DetailsByDate, adds
                    // "method" back, so the next GoBack can replay it once more.
                    parameters = HistoryParameters;
                }

                if (methodName.Equals("Login", StringComparison.OrdinalIgnoreCase))
                {
                    var username = parameters["username"];
                    var password = parameters["password"];
                    var rememberMe = parameters["rememberme"];

                    // Convert.ToBoolean turns a missing "rememberme" into false, accepts "true" or
                    // "false" in any case, and throws a FormatException on other text. The final
                    // false is the login from the page, while OnCreate passes true on its
                    // stored-credentials path.
                    MainController.LoadLogin(webView, username, password, Convert.ToBoolean(rememberMe), false);
                }
                else if (methodName.Equals("CheckTFACode", StringComparison.OrdinalIgnoreCase))
                {
                    // A missing or empty code becomes "" so that CheckTFACode never receives null.
                    // The same defaulting pattern appears in many branches below.
                    var tfaCode = !string.IsNullOrEmpty(parameters["tfaCode"]) ? parameters["tfaCode"] : "";

                    MainController.CheckTFACode(webView, tfaCode);
                }
                else if (methodName.Equals("RequestNewTFACode", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.RequestNewTFACode(webView);
                }
                else if (methodName.Equals("ChangePassword", StringComparison.OrdinalIgnoreCase))
                {
                    // ChangePassword values are Base64-encoded like the Login values. Here the
                    // decoding sits inside the branch, so it runs for any spelling of the method
                    // name that matches without regard to case.
                    NameValueCollection decodedParameters = new NameValueCollection();
                    foreach (var key in parameters)
                    {
                        var bytes = Convert.FromBase64String(parameters[key.ToString()]);
                        string value = System.Text.Encoding.UTF8.GetString(bytes);
                        decodedParameters.Set(key.ToString(), value);
                    }
                    parameters = decodedParameters;

                    var oldPassword = !string.IsNullOrEmpty(parameters["oldpassword"]) ? parameters["oldpassword"] : "";
                    var newPassword = !string.IsNullOrEmpty(parameters["newpassword"]) ? parameters["newpassword"] : "";

                    MainController.LoadChangePassword(webView, oldPassword, newPassword);
                }

                // dashboard
                else if (methodName.Equals("Dashboard", StringComparison.OrdinalIgnoreCase))
                {
                    // Clearing the id means later screens start with no selected employee. For
                    // example, Week_registratie_module then treats its next visit as a first
                    // visit.
                    EmployeeId = string.Empty;

                    MainController.LoadDashboard(webView);
                }

                // absence requests
                else if (methodName.Equals($"{Dashboard_Enum.Absence_requests}", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.AbsenceRequests(webView, parameters);
                }
                else if (methodName.Equals("Absence_requests_Details", StringComparison.OrdinalIgnoreCase))
                {
                    // A missing or empty id or year keeps the earlier value, so the details screen
                    // can be reached without repeating them.
                    EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : EmployeeId;
                    Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : Year;

                    var employeeName = parameters["employeename"];
                    var openAllowanceDetailsId = parameters["openallowancedetailsid"];

                    MainController.LoadAbsenceRequestsDetails(webView, employeeName, openAllowanceDetailsId);
                }
                else if (methodName.Equals("Absence_requests_DetailsByDate", StringComparison.OrdinalIgnoreCase))
                {
                    EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : EmployeeId;
                    Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : Year;

                    var date = parameters["date"];

                    // With an "originid", the branch opens the request screen for that date,
                    // passing "" as the absence id. Without one, it registers this screen for
                    // GoBack and shows the calendar.
                    if (!string.IsNullOrEmpty(parameters["originid"]))
                    {
                        MainController.LoadAbsenceNewRequestOrDetails(webView, EmployeeId, "", date);
                    }
                    else
                    {
                        HistoryParameters = parameters;
                        HistoryParameters.Add("method", "Absence_requests_DetailsByDate");

                        MainController.LoadAbsenceCalendarView(webView, EmployeeId, Year, parameters["employeename"], date);
                    }
                }
                else if (methodName.Equals("Absence_requests_NewRequest", StringComparison.OrdinalIgnoreCase))
                {
                    EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : EmployeeId;
                    Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : Year;

                    MainController.LoadAbsenceNewRequestOrDetails(webView, EmployeeId, "", "");
                }
                else if (methodName.ToLower().Contains("SaveAbsenceNewRequest_".ToLower()))
                {

                    // The employee for this save comes from the "employees" key and not from
                    // "employeeid".
                    EmployeeId = !string.IsNullOrEmpty(parameters["employees"]) ? parameters["employees"] : EmployeeId;
                    Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : Year;

                    var absenceId = !string.IsNullOrEmpty(parameters["absenceid"]) ? parameters["absenceid"] : "";
                    var isNewRequest = methodName.ToLower().Contains("true");

                    MainController.AbsenceRequestSaveNewRequest(webView, parameters, absenceId, isNewRequest);
                }

                // absence history
                else if (methodName.Equals("Absence_History", StringComparison.OrdinalIgnoreCase))
                {
                    // SetEmployeeId decides the employee for the history screens from the
                    // incoming parameters.
                    EmployeeId = MainController.SetEmployeeId(parameters);
                    // The year keeps its earlier value when it is not sent, as on the other
                    // absence screens.
                    Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : Year;

                    var employeeName = parameters["employeename"];
                    var date = parameters["date"];

                    // A true result from CheckAbsenceHistoryPreference leads to the list view and
                    // anything else leads to the calendar. Either way the view shown is written
                    // back, just as the two explicit view branches below do.
                    if (MainController.CheckAbsenceHistoryPreference())
                    {
                        MainController.WriteAbsenceHistoryInPreferences("listview");

                        MainController.HandleAbsenceListView(webView, parameters, employeeName);
                    }
                    else
                    {
                        MainController.WriteAbsenceHistoryInPreferences("calendar");

                        MainController.HandleAbsenceCalendar(webView, parameters, employeeName, date);
                    }
                }
                else if (methodName.Equals("Absence_ListView", StringComparison.OrdinalIgnoreCase))
                {
                    EmployeeId = MainController.SetEmployeeId(parameters);
                    Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : Year;
                    var employeeName = parameters["employeename"];

                    MainController.WriteAbsenceHistoryInPreferences("listview");

                    MainController.HandleAbsenceListView(webView, parameters, employeeName);
                }
                else if (methodName.Equals("Absence_Calendar", StringComparison.OrdinalIgnoreCase))
                {
                    EmployeeId = MainController.SetEmployeeId(parameters);
                    Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : Year;

                    var employeeName = parameters["employeename"];
                    var date = parameters["date"];

                    MainController.WriteAbsenceHistoryInPreferences("calendar");

                    MainController.HandleAbsenceCalendar(webView, parameters, employeeName, date);
                }
                else if (methodName.Equals($"{Dashboard_Enum.Absence_group_viewer}", StringComparison.OrdinalIgnoreCase))
                {
                    // The group viewer registers itself under its own name, so GoBack from a later
                    // screen returns here with the same parameters.
                    HistoryParameters = parameters;
                    HistoryParameters.Add("method", "Absence_group_viewer");

                    MainController.LoadGroupAbsence(webView);
                }

                // log out
                else if (methodName.Equals("logout", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.LoadLogOut(webView);
                }

                // notifications or read notices
                else if (methodName.Equals($"{Dashboard_Enum.Notifications}", StringComparison.OrdinalIgnoreCase))
                {
                    // With no parameters the list opens. With an "action" value, the value is
                    // split at '_': for example "Approve_12" gives ["Approve", "12"]. The first
                    // part picks the handler and the whole array is passed on. Other first parts,
                    // or parameters that have no "action", do nothing.
                    if (parameters.Count == 0)
                    {
                        MainController.LoadNotifications(webView);
                    }
                    else if (!string.IsNullOrEmpty(parameters.Get("action")))
                    {
                        var questionResponse = parameters["action"].Split('_');

                        //Instantiate the dialog box
                        Show_Dialog dialogBox = new Show_Dialog(MainActivity.activity);

                        //NOTIFICATIONS
                        if (questionResponse[0].Equals("Approve", StringComparison.OrdinalIgnoreCase))
                        {
                            MainController.NotificationsProcessApprove(webView, questionResponse, dialogBox);
                        }
                        else if (questionResponse[0].Equals("Details", StringComparison.OrdinalIgnoreCase))
                        {
                            MainController.NotificationsProcessDetails(webView, parameters, questionResponse);
                        }
                        else if (questionResponse[0].Equals("Close", StringComparison.OrdinalIgnoreCase))
                        {
                            MainController.NotificationsProcessClose(webView, questionResponse, dialogBox);
                        }
                    }
                }

                // pay slips
                else if (methodName.Equals($"{Dashboard_Enum.Pay_slips}", StringComparison.OrdinalIgnoreCase))
                {
                    // The whole parameter collection goes to MainController, which picks the
                    // payslip view from it.
                    MainController.ProcessPaySlips(webView, parameters);
                }

                else if (methodName.Equals("OpenPDF", StringComparison.OrdinalIgnoreCase))
                {
                    var rowGuid = parameters["rowguid"];
                    var filename = parameters["filename"];

                    // Payslips_Models builds the PDF address from the row guid. The System.Uri
                    // constructor throws UriFormatException if that address is not an absolute
                    // URI.
                    var payslipsUrl = new Payslips_Models(false).Get_PdfUrl(rowGuid);
                    Uri uri = new Uri(payslipsUrl);
                    MainController.OpenFile(webView, filename, uri);
                }

                // employee directory
                else if (methodName.Equals($"{Dashboard_Enum.Employee_directory}", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.ProcessEmployeeDirectory(webView, parameters);
                }

                // declaration module
                else if (methodName.Equals($"{Dashboard_Enum.Declaratie_module}", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.ProcessDeclaratieModule(webView, parameters);
                }
                else if (methodName.Equals("Declaratie_module_Save", StringComparison.OrdinalIgnoreCase))
                {
                    // SetEmployeeId chooses the employee from the parameters, as on the absence
                    // history screens. A missing origin becomes "".
                    EmployeeId = MainController.SetEmployeeId(parameters);
                    var originId = !string.IsNullOrEmpty(parameters["originid"]) ? parameters["originid"] : "";

                    MainController.ProcessDeclaratieSave(webView, parameters, originId);
                }
                else if (methodName.Equals("Declaratie_module_NewOrEdit", StringComparison.OrdinalIgnoreCase))
                {
                    EmployeeId = MainController.SetEmployeeId(parameters);
                    var expenseId = !string.IsNullOrEmpty(parameters["expenseid"]) ? parameters["expenseid"] : "";
                    var expenseRuleId = !string.IsNullOrEmpty(parameters["expenseruleid"]) ? parameters["expenseruleid"] : "";
                    var originId = !string.IsNullOrEmpty(parameters["originid"]) ? parameters["originid"] : "";
                    // isEditable stays a string, and it defaults to the text "False" when the
                    // value is not sent.
                    var isEditable = !string.IsNullOrEmpty(parameters["iseditable"]) ? parameters["iseditable"] : "False";

                    MainController.ProcessDeclaratieModuleNewOrEdit(webView, parameters, expenseId, expenseRuleId, originId, isEditable);
                }
                else if (methodName.ToLower().Contains("SaveExpenseNewOrEdit_".ToLower()))
                {
                    EmployeeId = MainController.SetEmployeeId(parameters);
                    var expenseId = !string.IsNullOrEmpty(parameters["expenseid"]) ? parameters["expenseid"] : "";
                    var expenseRuleId = !string.IsNullOrEmpty(parameters["expenseruleid"]) ? parameters["expenseruleid"] : "";
                    var originId = !string.IsNullOrEmpty(parameters["originid"]) ? parameters["originid"] : "";
                    var isEditable = !string.IsNullOrEmpty(parameters["iseditable"]) ? parameters["iseditable"] : "False";

                    MainController.ProcessExpenseSave(webView, parameters, expenseId, expenseRuleId, originId, isEditable);
                }
                else if (methodName.ToLower().Contains("DeclaratieRule_module_Delete".ToLower()))
                {
                    // A missing id gives 0, and that value still goes to the dialog. Text that is
                    // not a number makes Convert.ToInt32 throw a FormatException.
                    var expenseRuleId = !string.IsNullOrEmpty(parameters["recordid"]) ? Convert.ToInt32(parameters["recordid"]) : 0;

                    //Instantiate the dialog box
                    Show_Dialog dialogBox = new Show_Dialog(MainActivity.activity);

                    // The dialog receives the translated texts, an action key, the id of the
                    // record to delete, and the JavaScript call "GoBack();". The other delete
                    // branches use the same shape with their own keys, payloads and calls.
                    dialogBox.ShowCustomDialogBox(Translation_Functions.GetTranslation("Expenses_DeleteRule"),
                                                  Translation_Functions.GetTranslation("General_Delete_Text_Message"),
                                                  Translation_Functions.GetTranslation("General_Ok"),
                                                  Translation_Functions.GetTranslation("General_Cancel"),
                                                  "",
                                                  Translation_Functions.GetTranslation("General_Cancelled"),
                                                  "delete_expenseRule",
                                                  expenseRuleId.ToString(),
                                                  "GoBack();",
                                                  webView);
                }

                // history
                else if (methodName.Equals("Declaratie_module_History", StringComparison.OrdinalIgnoreCase))
                {
                    // Only the employee id is carried over. The year is left as it was.
                    EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : EmployeeId;

                    MainController.LoadExpensesHistory(webView);
                }

                // ticket
                else if (methodName.Equals("Declaratie_module_Ticket", StringComparison.OrdinalIgnoreCase))
                {
                    EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : EmployeeId;
                    var expenseId = !string.IsNullOrEmpty(parameters["expenseid"]) ? parameters["expenseid"] : "";
                    var originId = !string.IsNullOrEmpty(parameters["originid"]) ? parameters["originid"] : "";
                    var isEditable = !string.IsNullOrEmpty(parameters["iseditable"]) ? parameters["iseditable"] : "False";

                    // The ticket registers under "Declaratie_module", so GoBack from the ticket
                    // reopens the module screen with the ticket's parameters.
                    HistoryParameters = parameters;
                    HistoryParameters.Add("method", "Declaratie_module");

                    MainController.LoadExpensesTicket(webView, expenseId, originId, isEditable);
                }
                else if (methodName.Equals("OpenImage", StringComparison.OrdinalIgnoreCase))
                {
                    // Both storage permissions must be granted. Permissions are requested only in
                    // OnCreate, so here a missing permission only shows the message, and returning
                    // true keeps the WebView on its page.
                    if (ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.WriteExternalStorage) != Permission.Granted ||
                        ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.ReadExternalStorage) != Permission.Granted)
                    {
                        new Show_Dialog(activity).ShowDialog("", Translation_Functions.GetTranslation("General_Gallery_Permissi"), true, false, Show_Dialog.MessageResult.OK, Show_Dialog.MessageResult.NONE, Show_Dialog.MessageResult.NONE, Android.Resource.Attribute.AlertDialogIcon);

                        return true;
                    }

                    var filename = parameters["filename"];
                    var rowGuid = parameters["rowguid"];

                    // The image address comes from Expenses_Ticket_Models using the row guid, and
                    // new Uri throws if it is not absolute.
                    var imageUrl = new Expenses_Ticket_Models().Get_ImageUrl(rowGuid);
                    Uri uri = new Uri(imageUrl);
                    // The VM policy is replaced with one that has no checks, just before OpenFile
                    // is called, in the same way as in the camera branch.
                    StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder();
                    StrictMode.SetVmPolicy(builder.Build());
                    MainController.OpenFile(webView, filename, uri);
                }
                else if (methodName.ToLower().Contains("Expenses_Ticket_DeleteFile".ToLower()))
                {
                    var rowGuid = !string.IsNullOrEmpty(parameters["rowguid"]) ? parameters["rowguid"] : "";

                    //Instantiate the dialog box
                    Show_Dialog dialogBox = new Show_Dialog(activity);

                    dialogBox.ShowCustomDialogBox(Translation_Functions.GetTranslation("Expenses_Ticket_DeleteFile_Title"),
                                                  Translation_Functions.GetTranslation("General_Delete_Text_Message"),
                                                  Translation_Functions.GetTranslation("General_Ok"),
                                                  Translation_Functions.GetTranslation("General_Cancel"),
                                                  "",
                                                  Translation_Functions.GetTranslation("General_Cancelled"),
                                                  "delete_expenseFile",
                                                  rowGuid,
                                                  "Refresh_Ticket();",
                                                  webView);
                }
                else if (methodName.Equals("OpenCamera", StringComparison.OrdinalIgnoreCase))
                {
                    // Without camera permission, the message is shown and nothing is started.
                    if (ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.Camera) != Permission.Granted)
                    {
                        new Show_Dialog(activity).ShowDialog("", Translation_Functions.GetTranslation("General_Camera_Permissi"), true, false, Show_Dialog.MessageResult.OK, Show_Dialog.MessageResult.NONE, Show_Dialog.MessageResult.NONE, Android.Resource.Attribute.AlertDialogIcon);

                        return true;
                    }

                    // The name has minute precision, in the form Upload_dd_MM_yyyy_HH_mm. Two
                    // pictures taken within the same minute therefore get the same name and the
                    // same target file.
                    var filename = $"Upload_{DateTime.Now.ToString("dd_MM_yyyy_HH_mm")}";
                    ParametersForUpload = parameters;
                    // "filename" is appended to the request's own collection. If the page already
                    // sent a "filename", NameValueCollection.Add keeps both values, and the
                    // indexer returns them joined by a comma.
                    ParametersForUpload.Add("filename", filename);

                    Intent intent = new Intent(MediaStore.ActionImageCapture);
                    // The target is <external storage>/Pictures/<filename>.jpg.
                    UploadedFullPathFileName = new Java.IO.File(System.IO.Path.Combine(System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryPictures), $"{filename}.jpg"));
                    // ExtraOutput tells the camera app to write the full-size picture to that
                    // file. OnActivityResult reads the file back instead of reading a thumbnail
                    // from the result intent.
                    intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(UploadedFullPathFileName));
                    // The camera is started only when some installed activity can handle the
                    // capture intent. Otherwise nothing opens, and the method still returns true
                    // at its end.
                    if (MainActivity.activity.PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly).Count > 0)
                    {
                        try
                        {
                            StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder();
                            StrictMode.SetVmPolicy(builder.Build());
                            activity.StartActivityForResult(intent, CAMERA_IMAGE_CODE);
                        }
                        catch (Exception)
                        {
                            // If starting the camera throws, returning false lets the WebView load
                            // the hybrid URL itself.
                            return false;
                        }
                    }
                }
                else if (methodName.Equals("OpenGallery", StringComparison.OrdinalIgnoreCase))
                {
                    if (ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.WriteExternalStorage) != Permission.Granted ||
                        ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.ReadExternalStorage) != Permission.Granted)
                    {
                        new Show_Dialog(activity).ShowDialog("", Translation_Functions.GetTranslation("General_Gallery_Permissi"), true, false, Show_Dialog.MessageResult.OK, Show_Dialog.MessageResult.NONE, Show_Dialog.MessageResult.NONE, Android.Resource.Attribute.AlertDialogIcon);

                        return true;
                    }

                    var filename = $"Upload_{DateTime.Now.ToString("dd_MM_yyyy_HH_mm")}";
                    ParametersForUpload = parameters;
                    ParametersForUpload.Add("filename", filename);

                    // ActionPick on the external images collection opens a picker, and the chosen
                    // image's content URI comes back in the result intent's Data.
                    Intent intent = new Intent(Android.Content.Intent.ActionPick, Android.Provider.MediaStore.Images.Media.ExternalContentUri);

                    StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder();
                    StrictMode.SetVmPolicy(builder.Build());

                    activity.StartActivityForResult(intent, GALLERY_PICKIMAGE_CODE);
                }

                // my data
                else if (methodName.Equals($"{Dashboard_Enum.My_data}", StringComparison.OrdinalIgnoreCase))
                {
                    // With zero parameters the data view opens and with exactly one the edit view
                    // opens. A request with more parameters does nothing.
                    if (parameters.Count == 0)
                    {
                        MainController.LoadMyData(webView);
                    }
                    else if (parameters.Count == 1)
                    {
                        MainController.LoadMyDataEdit(webView);
                    }
                }
                else if (methodName.Equals("My_data_History", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.LoadMyDataHistory(webView);
                }
                else if (methodName.Equals("My_data_SaveEdit", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.ProcessMyDataSave(webView, parameters);
                }

                // my contacts
                else if (methodName.Equals($"{Dashboard_Enum.My_contacts}", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.LoadMyContacts(webView);
                }
                else if (methodName.Equals("My_contacts_NewOrEdit", StringComparison.OrdinalIgnoreCase))
                {
                    var recordId = !string.IsNullOrEmpty(parameters["recordid"]) ? parameters["recordid"] : "";

                    MainController.LoadMyContactsEdit(webView, recordId);
                }
                else if (methodName.Equals("My_contacts_Delete", StringComparison.OrdinalIgnoreCase))
                {
                    var tableName = !string.IsNullOrEmpty(parameters["tablename"]) ? parameters["tablename"] : "";
                    // Convert.ToInt64 throws on text that is not a number. The dialog is shown
                    // only when a table name is present and the id is greater than 0.
                    var recordId = !string.IsNullOrEmpty(parameters["recordid"]) ? Convert.ToInt64(parameters["recordid"]) : 0;

                    if (!string.IsNullOrEmpty(tableName) && recordId > 0)
                    {
                        Show_Dialog dialogBox = new Show_Dialog(activity);
                        dialogBox.ShowCustomDialogBox(Translation_Functions.GetTranslation("My_contacts_Delete_Text"),
                                                      Translation_Functions.GetTranslation("General_Delete_Text_Message"),
                                                      Translation_Functions.GetTranslation("General_Ok"),
                                                      Translation_Functions.GetTranslation("General_Cancel"),
                                                      "",
                                                      Translation_Functions.GetTranslation("General_Cancelled"),
                                                      "delete_userdata",
                                                      $"{tableName}|{recordId}",
                                                      "My_Contacts();",
                                                      webView);
                    }
                }
                else if (methodName.Equals("My_contacts_Save", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.ProcessMyContactsSave(webView, parameters);
                }

                // overtime
                else if (methodName.Equals($"{Dashboard_Enum.Overtime_requests}", StringComparison.OrdinalIgnoreCase))
                {
                    EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : EmployeeId;

                    // The check uses the logged-in user's own id from BaseModel, not the
                    // EmployeeId just set. When that user is not in the list, a dialog is shown
                    // and the overtime screen does not load.
                    if (MainActivity.EmployeePresentInOwnList(webView, $"{Translation_Functions.GetTranslation("General_User_Not_In_List")}",
                                                              BaseModel.UserEmployeeId.ToString()))
                    {

                        MainController.LoadOvertime(webView);
                    }
                }
                else if (methodName.Equals("Overtime_NewOrEdit", StringComparison.OrdinalIgnoreCase))
                {
                    var recordId = !string.IsNullOrEmpty(parameters["recordid"]) ? parameters["recordid"] : "";
                    // Unlike most branches, a missing employee id resets EmployeeId to "" and does
                    // not keep the earlier value.
                    EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : "";

                    // Only editing an existing record registers a GoBack target, which is the
                    // overtime list. A new request leaves the earlier history in place.
                    if (!string.IsNullOrEmpty(recordId))
                    {
                        MainActivity.HistoryParameters = parameters;
                        MainActivity.HistoryParameters.Add("method", "Overtime_requests");
                    }

                    MainController.LoadOvertimeEdit(webView, recordId, EmployeeId);
                }
                else if (methodName.Equals("Overtime_Delete", StringComparison.OrdinalIgnoreCase))
                {
                    var tableName = !string.IsNullOrEmpty(parameters["tablename"]) ? parameters["tablename"] : "";
                    var recordId = !string.IsNullOrEmpty(parameters["recordid"]) ? Convert.ToInt64(parameters["recordid"]) : 0;
                    // A status is added to the payload here, giving "table|id|status". A missing
                    // status becomes 0.
                    var statusId = !string.IsNullOrEmpty(parameters["statusid"]) ? Convert.ToInt64(parameters["statusid"]) : 0;

                    if (!string.IsNullOrEmpty(tableName) && recordId > 0)
                    {
                        Show_Dialog dialogBox = new Show_Dialog(activity);
                        dialogBox.ShowCustomDialogBox(Translation_Functions.GetTranslation("Overtime_Delete_Text"),
                                                      Translation_Functions.GetTranslation("General_Delete_Text_Message"),
                                                      Translation_Functions.GetTranslation("General_Ok"),
                                                      Translation_Functions.GetTranslation("General_Cancel"),
                                                      "",
                                                      Translation_Functions.GetTranslation("General_Cancelled"),
                                                      "delete_dynamic_request_screen",
                                                      $"{tableName}|{recordId}|{statusId}",
                                                      "OverTime();",
                                                      webView);
                    }
                }
                else if (methodName.Equals("Overtime_Save", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.ProcessOverTimeSave(webView, parameters);
                }

                // links
                else if (methodName.Equals("OpenLink", StringComparison.OrdinalIgnoreCase))
                {
                    // A missing "linkUri" parses an empty string. SetDataAndType sets both the URI
                    // and the "text/html" type, and NewTask starts the viewer as a separate task.
                    Android.Net.Uri uri = Android.Net.Uri.Parse(!string.IsNullOrEmpty(parameters["linkUri"]) ? parameters["linkUri"] : "");
                    Intent intent = new Intent(Intent.ActionView);
                    intent.SetDataAndType(uri, "text/html");
                    intent.SetFlags(ActivityFlags.NewTask);
                    webView.Context.StartActivity(intent);
                }

                // week registratie module
                else if (methodName.Equals($"{Dashboard_Enum.Week_registratie_module}", StringComparison.OrdinalIgnoreCase))
                {
                    EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : EmployeeId;
                    // A missing year resets Year to "", while a missing week is passed on as "".
                    Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : "";
                    var week = !string.IsNullOrEmpty(parameters["week"]) ? parameters["week"] : "";
                    // It counts as a first visit only when no employee id came in and none is
                    // left over from an earlier screen.
                    var isFirst = string.IsNullOrEmpty(EmployeeId);

                    if (MainActivity.EmployeePresentInOwnList(webView, $"{Translation_Functions.GetTranslation("General_User_Not_In_List")}",
                                                              BaseModel.UserEmployeeId.ToString()))
                    {
                        // The user check uses the logged-in user's id, as in the overtime branch,
                        // before the week screen loads.
                        MainController.LoadProjectHours(webView, isFirst, EmployeeId, Year, week);
                    }
                }
                else if (methodName.Equals("ProjectHours_CreateWeek", StringComparison.OrdinalIgnoreCase))
                {
                    var employeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : "";
                    var year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : "";
                    var week = !string.IsNullOrEmpty(parameters["week"]) ? parameters["week"] : "";
                    var copyFromExisting = !string.IsNullOrEmpty(parameters["copyfromexisting"]) ? parameters["copyfromexisting"] : "";
                    // A missing copy source defaults to "-1", while the other missing values
                    // default to "".
                    var copyFromYear = !string.IsNullOrEmpty(parameters["copyfromyear"]) ? parameters["copyfromyear"] : "-1";
                    var copyFromWeek = !string.IsNullOrEmpty(parameters["copyfromweek"]) ? parameters["copyfromweek"] : "-1";

                    MainController.ProcessProjectHoursCreateWeek(webView, employeeId, year, week, copyFromExisting, copyFromYear, copyFromWeek);

                }
                else if (methodName.Equals("ProjectHours_SaveProject", StringComparison.OrdinalIgnoreCase))
                {
                    // Keys such as "recordId" and "newStatus" also match lower-case keys from the
                    // page, because lookups ignore case.
                    var recordId = !string.IsNullOrEmpty(parameters["recordId"]) ? parameters["recordId"] : "";
                    var newStatus = !string.IsNullOrEmpty(parameters["newStatus"]) ? parameters["newStatus"] : "";
                    var notes = !string.IsNullOrEmpty(parameters["notes"]) ? parameters["notes"] : "";
                    var employeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : "";
                    var year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : "";
                    var week = !string.IsNullOrEmpty(parameters["week"]) ? parameters["week"] : "";

                    MainController.ProcessProjectHoursSaveProject(webView, recordId, newStatus, notes, employeeId, year, week);
                }
                else if (methodName.Equals("ProjectHours_Details", StringComparison.OrdinalIgnoreCase))
                {
                    // The details screen registers the week overview as its GoBack target, with
                    // the details' parameters.
                    HistoryParameters = parameters;
                    HistoryParameters.Add("method", "Week_registratie_module");

                    MainController.ProcessProjectHoursDetails(webView, parameters);
                }
                else if (methodName.Equals("ProjectHoursDetails_SaveDayLine", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.ProcessProjectHoursDetailsSaveDayLine(webView, parameters);
                }
                else if (methodName.Equals("ProjectHoursDetails_InsertNewLine", StringComparison.OrdinalIgnoreCase))
                {
                    MainController.ProcessProjectHoursDetailsInsertNewLine(webView, parameters);
                }

                // A method name that matches no branch still ends here with true, so the WebView
                // never loads a hybrid URL that reaches this point.
                return true;
            }

            /// <summary>
            /// A new EventTracker is created for each call and the method name is sent as the
            /// event.
            /// </summary>
            public void TrackScreen(string method)
            {
                var tracker = new EventTracker();
                tracker.SendEvent(method);
            }
        }

        /*****************
         * Android methods
         *****************/
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // This must come first, because Preference, Show_Dialog and the nested client all read
            // the static activity.
            activity = this;

            SetContentView(Resource.Layout.main);

            // The API base URL must be set before any model call, including the login calls at the
            // end of this method.
            BaseModel.EnvironmentApiCallUrl = GetApiCallUrl(this.Assets);
            BaseModel.ImageFileRootUrl = ImageFileRootUrl;

            webView = FindViewById<WebView>(Resource.Id.webview);
            // Text zoom is fixed at 100 percent, so the page layout does not change with the
            // system font scale.
            webView.Settings.TextZoom = 100;
            // Pages loaded from file URLs may not read content from other origins.
            webView.Settings.AllowUniversalAccessFromFileURLs = false;
            webView.Settings.JavaScriptEnabled = true;
            // REM: we call it jq
            webView.AddJavascriptInterface(new MyJSInterface(this), "jq");
            // The client is installed before any page loads, so every hybrid URL from the first
            // page on goes through ShouldOverrideUrlLoading.
            webView.SetWebViewClient(new HybridWebViewClient());

            var rememberMe = Preference.GetString("RememberMeEncrypted", null);

            // RequestPermissions is asynchronous. The method goes straight on to the login step,
            // and the user's answer has no effect on what happens next here.
            if (ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.Internet) != Permission.Granted ||
                ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.Camera) != Permission.Granted ||
                ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.WriteExternalStorage) != Permission.Granted ||
                ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission.ReadExternalStorage) != Permission.Granted)
            {
                ActivityCompat.RequestPermissions(activity, new string[] { Manifest.Permission.Internet,
                                                                           Manifest.Permission.Camera,
                                                                           Manifest.Permission.WriteExternalStorage,
                                                                           Manifest.Permission.ReadExternalStorage, }, 101);
            }

            Login_Models loginModel = new Login_Models();
            // The conditions run from left to right, so IsInitDisplayCorrect runs only when a
            // stored value exists. The Password check then reads the same model, and the direct
            // login uses the username and password from that model.
            if (string.IsNullOrEmpty(rememberMe) == false && loginModel.IsInitDisplayCorrect(rememberMe) && string.IsNullOrEmpty(loginModel.Password) == false)
            {
                EventTracker tracker = new EventTracker();
                tracker.SendEvent("DirectLogin");

                MainController.LoadLogin(webView, loginModel.Username, loginModel.Password, loginModel.RememberMe, true);
            }
            else
                MainController.LoadLoginFromStart(webView, loginModel);
        }

        /// <summary>
        /// The Back key moves back in the WebView's page history when there is any. Otherwise it
        /// gets default handling, which closes the activity. This history is separate from the
        /// hybrid GoBack and HistoryParameters.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // accept back press as back journey...
            if (keyCode == Keycode.Back && webView.CanGoBack())
            {
                webView.GoBack();
                return true;
            }

            return base.OnKeyDown(keyCode, e);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only a successful result is processed. If the user cancels, or the picture cannot be
            // loaded, no upload happens and the pending ParametersForUpload stays as it was.
            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    // A media scan broadcast is sent first so that the new file appears in the
                    // gallery. The bitmap is then decoded from the file the camera wrote.
                    case CAMERA_IMAGE_CODE:
                        try
                        {
                            Intent mediaScanIntent = new Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE");
                            var imageUri = Android.Net.Uri.FromFile(MainActivity.UploadedFullPathFileName);
                            mediaScanIntent.SetData(imageUri);
                            SendBroadcast(mediaScanIntent);

                            MainActivity.bitmap = Android.Provider.MediaStore.Images.Media.GetBitmap(this.ContentResolver, imageUri);
                        }
                        catch (Java.IO.IOException)
                        {
                            // An IOException ends the method before any upload takes place. Other
                            // exception types leave the method.
                            return;
                        }
                        break;

                    case GALLERY_PICKIMAGE_CODE:

                        try
                        {
                            // For a gallery pick, data.Data holds the content URI of the chosen
                            // image.
                            MainActivity.bitmap = Android.Provider.MediaStore.Images.Media.GetBitmap(this.ContentResolver, data.Data);
                        }
                        catch (Java.IO.IOException)
                        {
                            return;
                        }
                        break;
                }

                using (var stream = new System.IO.MemoryStream())
                {
                    // This uses the static bitmap that the switch has just loaded.
                    MainActivity.bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 80, stream);
                    // The bitmap is compressed at JPEG quality 80 of 100. The bytes are later sent
                    // as Base64, which is about four thirds of their size: 300,000 bytes become
                    // 400,000 characters.
                    byte[] array = stream.ToArray();

                    // Without an "origin" the picture goes to the expense ticket, and with
                    // "mydata" in any case it becomes the profile photo. Any other origin uploads
                    // nothing.
                    if (ParametersForUpload["origin"] == null)
                    {
                        this.UploadExpenseTicket(array);
                    }
                    else if (ParametersForUpload["origin"] != null && ParametersForUpload["origin"].Equals("mydata", StringComparison.OrdinalIgnoreCase))
                    {
                        this.UploadMyDataPhoto(array);
                    }
                }

                // A full garbage collection is requested once the stream and the byte array are
                // out of scope.
                GC.Collect();
            }
        }

        /// <summary>
        /// The pending parameters, with the Base64 picture added as "content", are sent as one
        /// string built by ToString. A collection from ParseQueryString renders as an encoded query
        /// string.
        /// </summary>
        public void UploadExpenseTicket(byte[] array)
        {
            ParametersForUpload.Add("content", Convert.ToBase64String(array));

            // The employee and expense ids come from the OpenCamera or OpenGallery request that
            // started the upload.
            var isSuccessOrException = new Expenses_Ticket_Models(ParametersForUpload["employeeid"],
                                                                  ParametersForUpload["expenseid"]).Post_AttachExpenseDocument(ParametersForUpload.ToString());

            // A true result refreshes the ticket through page JavaScript, and false does nothing.
            // Any other result type is shown as error text through Convert.ToString.
            if (isSuccessOrException.GetType() == typeof(bool))
            {
                if ((bool)isSuccessOrException)
                    webView.LoadUrl("javascript:Refresh_Ticket();");
            }
            else
            {
                //Instantiate the dialog box
                Show_Dialog dialogBox = new Show_Dialog(activity);
                dialogBox.ShowCustomDialogBox($"{Translation_Functions.GetTranslation("General_Error_Title_Message")}",
                                                   $"{Convert.ToString(isSuccessOrException)}", "", "",
                                                   $"{Translation_Functions.GetTranslation("General_Ok")}", "", "", "", "",
                                                   webView);
            }
        }

        /// <summary>
        /// This follows the same steps as UploadExpenseTicket but posts to the employee picture
        /// call and refreshes the My data page on success.
        /// </summary>
        public void UploadMyDataPhoto(byte[] array)
        {
            ParametersForUpload.Add("content", Convert.ToBase64String(array));

            var isSuccessOrException = new MyData_Models(false).Post_ChangeEmployeePicture(ParametersForUpload.ToString());

            if (isSuccessOrException.GetType() == typeof(bool))
            {
                if ((bool)isSuccessOrException)
                    webView.LoadUrl("javascript:Refresh_MyData();");
            }
            else
            {
                //Instantiate the dialog box
                Show_Dialog dialogBox = new Show_Dialog(activity);
                dialogBox.ShowCustomDialogBox($"{Translation_Functions.GetTranslation("General_Error_Title_Message")}",
                                                   $"{Convert.ToString(isSuccessOrException)}", "", "",
                                                   $"{Translation_Functions.GetTranslation("General_Ok")}", "", "", "", "",
                                                   webView);
            }
        }

        /// <summary>
        /// Reads assets/config.xml, whose root element must be appSettings with an EnvironmentUrl
        /// child. For example,
        /// &lt;appSettings&gt;&lt;EnvironmentUrl&gt;X&lt;/EnvironmentUrl&gt;&lt;/appSettings&gt;
        /// returns "X". If either element is absent, Element returns null and reading Value throws
        /// a NullReferenceException.
        /// </summary>
        public static string GetApiCallUrl(Android.Content.Res.AssetManager assets)
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(assets.Open("config.xml")))
            {
                String result = sr.ReadToEnd();
                return XDocument.Parse(result)
                    .Element("appSettings")
                    .Element("EnvironmentUrl")
                    .Value;
            }
        }

        /// <summary>
        /// Returns true when Employee_Models finds the id in the user's own list. Otherwise it
        /// shows an information dialog with the given message and "GoBack();" as its page call, and
        /// returns false, so the caller skips loading its screen.
        /// </summary>
        internal static bool EmployeePresentInOwnList(WebView webView, string message, string employeeId)
        {
            var employeeModel = new Employee_Models();

            // check if user is it his own list...
            if (employeeModel.EmployeePresentInOwnList(employeeId))
                return true;

            Show_Dialog dialogBox = new Show_Dialog(activity);
            dialogBox.ShowCustomDialogBox($"{Translation_Functions.GetTranslation("General_Information_Title_Message")}",
                                          $"{message}", "", "",
                                          $"{Translation_Functions.GetTranslation("General_Ok")}", "", "", "", "GoBack();",
                                          webView);
            return false;
        }
    }
}
