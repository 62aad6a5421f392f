/*
 * Connects the app's WebView to the shared model and Razor view layer. Most methods build a model,
 * render the matching view to an HTML string with GenerateString, and load it with the
 * android_asset folder as base URL; others run a JavaScript function in the page already shown.
 * Model calls return object: a bool means success (for login, any non-string), and other values
 * are message text shown in a dialog or passed to the page's SetLabelText. Login runs LoadLogin,
 * then ProcessSecurityCheck, which leads to the dashboard, a password change or the two-factor
 * page. Cross-call state sits in MainActivity's static EmployeeId, Year and HistoryParameters, and
 * in the default shared preferences.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;

using LandaLia.Common.Functions;
using LandaLia.Common.Models;
using LandaLia.Common.Models.Absence;
using LandaLia.Common.Models.Dashboard;
using LandaLia.Common.Models.EmployeeDirectory;
using LandaLia.Common.Models.Expenses;
using LandaLia.Common.Models.GroupAbsence;
using LandaLia.Common.Models.Login;
using LandaLia.Common.Models.MyContacts;
using LandaLia.Common.Models.MyData;
using LandaLia.Common.Models.Notifications;
using LandaLia.Common.Models.OverTime;
using LandaLia.Common.Models.Payslips;
using LandaLia.Common.Models.ProjectHours;
using LandaLia.Common.Models.Session;
using LandaLia.Common.Views.Absence;
using LandaLia.Common.Views.Dashboard;
using LandaLia.Common.Views.EmployeeDirectory;
using LandaLia.Common.Views.Expenses;
using LandaLia.Common.Views.GroupAbsence;
using LandaLia.Common.Views.Login;
using LandaLia.Common.Views.MyContacts;
using LandaLia.Common.Views.MyData;
using LandaLia.Common.Views.Notifications;
using LandaLia.Common.Views.OverTime;
using LandaLia.Common.Views.Payslips;
using LandaLia.Common.Views.ProjectHours;

using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;

using PortableRazor.Web;

using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.Content;
using Android.Webkit;
using Android.Widget;
using Uri = Android.Net.Uri;

namespace LandaLia.Droid
{
    /// <summary>
    /// Has only static members and keeps no state of its own. Anything that must outlive a call
    /// goes into Preference or into MainActivity's static fields, so callers can use these methods
    /// in any order as long as those fields hold what each method reads.
    /// </summary>
    public class MainController
    {
        /// <summary>
        /// Looked up again on every access from MainActivity.activity, so that activity must be set
        /// before any preference is read or written here.
        /// </summary>
        public static Android.Content.ISharedPreferences Preference
        {
            get { return Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(MainActivity.activity); }
        }
        /// <summary>
        /// Check, if an email- or telephoneadress is called, then start device for this action
        /// </summary>
        /// <param name="url">The Url of the Link that is called</param>
        internal static bool CheckIfUrlContainsMailOrTel(WebView webView, string url)
        {
            // A true result tells the caller that the link was handed to another app. Any scheme
            // other than mailto: or tel: returns false and starts nothing.
            if (url.StartsWith("mailto:"))
            {
                // The scheme is stripped first. The split on '?' below then keeps only the part
                // before any query, so for mailto:X?subject=Y the recipient is X and the subject
                // part is dropped.
                url = url.Replace("mailto:", "");
                var emailIntent = new Intent(Intent.ActionSend);
                emailIntent.SetType("application/octet-stream");
                // Intent.ExtraEmail takes a string array of recipients, so the single address is
                // wrapped in a one-element array.
                emailIntent.PutExtra(Intent.ExtraEmail, new[] { url.Split('?')[0] });

                webView.Context.StartActivity(emailIntent);

                return true;
            }
            else if (url.StartsWith("tel:"))
            {
                // ActionDial opens the dialer with the number filled in and waits for the user; it
                // does not place the call. The full tel: URL is parsed as is.
                var intent = new Intent(Intent.ActionDial, Uri.Parse(url));
                webView.Context.StartActivity(intent);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Check preference of "Remember me". 
        /// If preference is set, then take the username and password and login,
        /// else present login view
        /// </summary>
        internal static void CheckPreferenceAndLoginIfNeeded(WebView webView, Android.App.Activity activity)
        {
            // Reads the encrypted blob that WriteRememberMeInPreferences stores. The value is null
            // when nothing was ever stored or after an editor Clear.
            var rememberMeEncrypted = Preference.GetString("RememberMeEncrypted", null);

            Login_Models model = new Login_Models();
            Show_Dialog msg = new Show_Dialog(activity);

            // Auto login needs all three conditions: a stored blob, a true result from
            // IsInitDisplayCorrect, and a non-empty Password on the model after that call.
            // LoadLogOut and WriteRememberMeInPreferences with rememberme off store an empty
            // password, so in those cases this test fails and the login form is shown.
            if (!string.IsNullOrEmpty(rememberMeEncrypted) && model.IsInitDisplayCorrect(rememberMeEncrypted) && !string.IsNullOrEmpty(model.Password))
            {
                // Passing true for IsAutoLogin keeps LoadLogin from rewriting the preferences. It
                // also makes a failed attempt render the full login view instead of calling a
                // script in the current page.
                LoadLogin(webView, model.Username, model.Password, model.RememberMe, true); //auto login
            }
            else
            {
                // Shown whenever auto login is not possible. The session-ended dialog goes on top
                // of the login page that is loaded right after it.
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"),
                    Translation_Functions.GetTranslation("Session_Ended_LoginAgain"),
                    "", "", Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);


                // Renders the login view with the same model instance that was used in the check
                // above.
                string view = new LandaLia.Common.Views.Login.Login { Model = model }.GenerateString();
                //Load html file as string for menu mainview
                webView.LoadDataWithBaseURL("file:///android_asset/", view, "text/html", "UTF-8", null);
            }
        }
        /// <summary>
        /// Try to login the user.
        /// Save username, password and rememberme in preferences (if this flag is set)
        /// </summary>
        internal static void LoadLogin(WebView webView, string username, string password, bool rememberme, bool IsAutoLogin)
        {
            // When CrossDeviceInfo.Current is null, the null-conditional access sends null for
            // both the device id and the device name.
            IDeviceInfo deviceInfo = CrossDeviceInfo.Current;

            // LoginUser returns object. A string is either failure text or a whole HTML page; any
            // other type means the login succeeded.
            object result = new Session_Models().LoginUser(username, password, deviceInfo?.Id, deviceInfo?.DeviceName);

            if (result.GetType() != typeof(string))
            {
                //User is already in memory while writing in database in Session_Models (for later use)
                if (!IsAutoLogin) //Dialog login
                {
                    // Only a login typed into the dialog saves the credentials. An auto login
                    // already came from the stored blob, so there is nothing new to write.
                    WriteRememberMeInPreferences(username, password, rememberme);
                }

                //Set session check time to 10 minutes
                MainActivity.CheckSessionTime = DateTime.Now.AddMinutes(10);

                // Passes true for IsMustCheckStatus on TFA_Models. CheckTFACode later passes false
                // for the same step.
                ProcessSecurityCheck(webView, true);
            }
            else
            {
                // The compare is lower-cased, so a doctype line in any casing counts as a complete
                // page from the server. That page replaces the current content unchanged.
                if (result.ToString().ToLower().StartsWith("<!doctype html public"))
                {
                    string final = result.ToString();
                    webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
                }
                else if (IsAutoLogin)
                {
                    // For a failed auto login the login page is rebuilt with the error text, the
                    // username and the RememberMe flag. The password is left empty, so the user
                    // has to type it again.
                    Login_Models model = new Login_Models();
                    model.ErrorMessage = result.ToString();
                    model.Username = username;
                    model.RememberMe = rememberme;

                    //Load html file as string for menu mainview
                    string loginView = new LandaLia.Common.Views.Login.Login
                    {
                        Model = model
                    }.GenerateString();

                    webView.LoadDataWithBaseURL("file:///android_asset/", loginView, "text/html", "UTF-8", null);
                }
                else
                {
                    //Execute javascript for dialog login
                    string execute = "SetLabelText('" + PortableRazor.Web.HttpUtility.HtmlEncode(result.ToString()) + "');";
                    // For a failed dialog login the HTML-encoded message is passed to the page's
                    // SetLabelText function, and the login page stays loaded.
                    webView.LoadUrl("javascript:" + execute);
                }
            }
        }
        /// <summary>
        /// Write encrypted RememberMe in preferences
        /// </summary>
        internal static void WriteRememberMeInPreferences(string username, string password, bool rememberme)
        {
            // One editor handles the whole write. Nothing reaches the preferences until Apply
            // below.
            Android.Content.ISharedPreferencesEditor edit = Preference.Edit();

            try
            {
                Login_Models model = new Login_Models();
                model.Username = username;
                // The password is kept only when rememberme is true. Otherwise an empty password
                // is encrypted, which CheckPreferenceAndLoginIfNeeded treats as no auto login.
                model.Password = rememberme ? password : "";
                model.RememberMe = rememberme;

                // The output of EncryptFile is the stored string, and IsInitDisplayCorrect reads
                // it back later.
                edit.PutString("RememberMeEncrypted", model.EncryptFile());
            }
            catch (Exception)
            {
                // If building or encrypting the model throws, Clear marks every key in the default
                // preferences for removal, including AbsenceHistory, not only the remember-me
                // entry.
                edit.Clear();
            }

            // Apply updates the in-memory preferences at once and writes them to disk
            // asynchronously.
            edit.Apply();
        }

        /// <summary>
        /// Check, if the setting of the absence history page should be shown in a calendar or listview,
        /// </summary>
        internal static bool CheckAbsenceHistoryPreference()
        {
            // List view is the default. Only a stored value equal to calendar, ignoring case,
            // turns it off; a missing value, an empty value or any other text keeps the list.
            var showAsListView = true; // default value

            var absenceHistory = Preference.GetString("AbsenceHistory", null);
            if (!string.IsNullOrEmpty(absenceHistory))
            {
                if (absenceHistory.Equals("listview", StringComparison.CurrentCultureIgnoreCase))
                    showAsListView = true;
                else if (absenceHistory.Equals("calendar", StringComparison.CurrentCultureIgnoreCase))
                    showAsListView = false;
            }
            return showAsListView;
        }
        /// <summary>
        /// Write selected absence history in preferences
        /// </summary>
        internal static void WriteAbsenceHistoryInPreferences(string viewType)
        {
            Android.Content.ISharedPreferencesEditor edit = Preference.Edit();

            try
            {
                // The value is stored as given, with no check. Only listview and calendar have an
                // effect in CheckAbsenceHistoryPreference.
                edit.PutString("AbsenceHistory", viewType);
            }
            catch (Exception)
            {
                // As in WriteRememberMeInPreferences, a failure here clears every preference key,
                // including the remember-me blob.
                edit.Clear();
            }

            edit.Apply();
        }

        /// <summary>
        /// Decides which page follows a login or a TFA step, based on the status returned by
        /// TFA_Models.CheckStatus.
        /// </summary>
        internal static void ProcessSecurityCheck(WebView webView, bool isMustCheckStatus)
        {
            TFA_Result_Object resultItem = new TFA_Models() { IsMustCheckStatus = isMustCheckStatus }.CheckStatus();

            // When there is a password item, the result either allows the dashboard or requires a
            // password change. In every other case the two-factor page is shown.
            if (resultItem.IsPasswordItem)
            {
                if (resultItem.PasswordItem.ShowDashBoard)
                {
                    LoadDashboard(webView);
                }
                else
                {
                    // InfoMessage and CanBeCancelled come from the server's status and are passed
                    // straight to ChangePassword_Models.
                    LoadChangePassword(webView, resultItem.PasswordItem.InfoMessage, resultItem.PasswordItem.CanBeCancelled);
                }
            }
            else
            {
                // On this branch only TFAItem is read; PasswordItem is not used.
                LoadTFA(webView, resultItem.TFAItem.InfoMessage, resultItem.TFAItem.IsExpired);
            }
        }

        /// <summary>
        /// This overload only renders the change-password form with a message. The overload that
        /// takes oldPassword and newPassword submits the form.
        /// </summary>
        internal static void LoadChangePassword(WebView webView, string infoMessage, bool canBeCancelled)
        {
            ChangePassword_Models model = new ChangePassword_Models(infoMessage, canBeCancelled);

            //Load html file as string
            string final = new LandaLia.Common.Views.Login.Login_ChangePassword
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadTFA(WebView webView, string infoMessage, bool isExpired)
        {
            TFA_Models model = new TFA_Models();
            // A null or empty info message becomes an empty string, so the view never gets null.
            model.ErrorMessage = !string.IsNullOrEmpty(infoMessage) ? infoMessage : "";
            model.IsExpired = isExpired;

            //Load html file as string for menu mainview
            string final = new LandaLia.Common.Views.Login.Login_TwoFactorAuthentication
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadDashboard(WebView webView)
        {
            // Get_Data returns object. The cast expects a List of Dashboard_Item and throws
            // InvalidCastException for anything else.
            var dashboard = (List<Dashboard_Item>)new Dashboard_Models().Get_Data();

            //Load html file as string
            string final = new LandaLia.Common.Views.Dashboard.Dashboard
            {
                Model = dashboard
            }.GenerateString();

            // The login message is shown only once: it is cleared right after the dialog call, so
            // later dashboard loads skip it.
            if (!string.IsNullOrEmpty(BaseModel.UserInformation.LoginDisplayMessage))
            {
                Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Information_Title_Message"), BaseModel.UserInformation.LoginDisplayMessage,
                    "", "", Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
                BaseModel.UserInformation.LoginDisplayMessage = "";
            }

            // The page is loaded after the dialog has been requested, and the dialog stays on top
            // of the WebView.
            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// Renders the login view from a model built by the caller. It skips the preference check
        /// and shows no dialog.
        /// </summary>
        internal static void LoadLoginFromStart(WebView webView, Login_Models model)
        {
            //Load html file as string for menu mainview
            string final = new LandaLia.Common.Views.Login.Login
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void CheckTFACode(WebView webView, string tfaCode)
        {
            // RegisterCode sends the entered code. Its DisplayMessage, when present, is shown
            // before the app moves on.
            var result = new TFA_Models().RegisterCode(tfaCode);

            if (!string.IsNullOrEmpty(result.DisplayMessage))
            {
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(MainActivity.activity);
                builder.SetMessage(result.DisplayMessage);
                // The status check runs only after the user taps Ok, so the next page does not
                // replace the content while the message is open.
                builder.SetNeutralButton("Ok", ((object senderAlert, DialogClickEventArgs args) =>
                {
                    ProcessSecurityCheck(webView, false);
                }));

                builder.Create().Show();
            }
            else
            {
                // With no message the app moves on at once. Both branches end in
                // ProcessSecurityCheck with false.
                ProcessSecurityCheck(webView, false);
            }
        }

        internal static void RequestNewTFACode(WebView webView)
        {
            var response = new TFA_Models().RequestNewTFACode();
            // A bool result means a new code was sent, and the TFA page reloads with the code-sent
            // message and IsExpired false. Any other result is shown as text in the current page's
            // label.
            if (response.GetType() == typeof(bool))
            {
                LoadTFA(webView, Translation_Functions.GetTranslation("TFA_SecurityCode_CodeSent_Message"), false);
            }
            else
            {
                webView.LoadUrl("javascript:" + "SetLabelText('" + PortableRazor.Web.HttpUtility.HtmlEncode(response.ToString()) + "');");
            }
        }

        /// <summary>
        /// Chooses what to do from the number of query parameters. Counts other than 0 and 2 do
        /// nothing.
        /// </summary>
        internal static void AbsenceRequests(WebView webView, NameValueCollection parameters)
        {
            if (parameters.Count == 0)
            {
                // With no parameters the user's own absence loads, but only when
                // EmployeePresentInOwnList returns true for BaseModel.UserEmployeeId.
                if (MainActivity.EmployeePresentInOwnList(webView, Translation_Functions.GetTranslation("General_User_Not_In_List"), BaseModel.UserEmployeeId.ToString()))
                    LoadAbsence(webView);
            }
            else if (parameters.Count == 2)// invoked when calling other employee, or selecting new year
            {
                // SetEmployeeId uses the employeeid parameter and falls back to the current
                // MainActivity.EmployeeId through StringManipulation_Functions.
                MainActivity.EmployeeId = SetEmployeeId(parameters);
                // A missing or empty year keeps the previous MainActivity.Year. For example,
                // choosing another employee while viewing a given year keeps that year.
                MainActivity.Year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : MainActivity.Year;

                Absence_Models model = new Absence_Models(MainActivity.EmployeeId, MainActivity.Year);

                //Load html file as string
                string final = new LandaLia.Common.Views.Absence.Absence
                {
                    Model = model
                }.GenerateString();

                webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
            }
        }
        internal static void LoadAbsence(WebView webView)
        {
            // The parameterless model is used here, unlike the (EmployeeId, Year) model built in
            // AbsenceRequests.
            Absence_Models model = new Absence_Models();
            //Load html file as string
            string final = new LandaLia.Common.Views.Absence.Absence
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// Opens a local file in whatever app the system offers for its MIME type. The download
        /// overload also ends here.
        /// </summary>
        internal static void OpenFile(WebView webView, string fullpathfilename)
        {
            //https://alvinalexander.com/android/how-to-open-view-file-intent-android-app-default-viewer/
            //https://alvinalexander.com/android/how-open-document-file-intent-android/
            //https://stackoverflow.com/questions/11376796/activitynotfoundexception-couldnt-find-a-class-to-handle-the-given-file
            //https://stackoverflow.com/questions/5322768/what-is-mime-type-to-use-for-a-binary-file-thats-specific-to-my-program/15057178#15057178
            //https://stackoverflow.com/questions/19583862/android-activitynotfoundexception-for-my-intent

            var type = "";
            // The extension is lower-cased, so .PDF maps like .pdf. A name without an extension
            // gives an empty string and falls to the default case.
            switch (Path.GetExtension(fullpathfilename).ToLower())
            {
                case ".txt":
                    type = "text/plain";
                    break;
                case ".doc":
                case ".docx":
                    type = "application/msword";
                    break;
                case ".pdf":
                    type = "application/pdf";
                    break;
                case ".xls":
                case ".xlsx":
                    type = "application/vnd.ms-excel";
                    break;
                case ".jpg":
                case ".jpeg":
                case ".png":
                    type = "image/jpeg";
                    break;
                default:
                    // The wildcard type lets any installed viewer offer to open the file.
                    type = "*/*";
                    break;
            }
            
            Android.Net.Uri uri = Android.Net.Uri.FromFile(new Java.IO.File(fullpathfilename));
            Intent intent = new Intent(Intent.ActionView);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                uri = FileProvider.GetUriForFile(webView.Context, webView.Context.PackageName + ".fileprovider", new Java.IO.File(fullpathfilename));
                intent.SetDataAndType(uri, type);
                // SetFlags replaces all flags with the read grant, so the receiving app can read
                // the content URI. NoHistory is then added so the viewer does not stay in the back
                // stack.
                intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                intent.AddFlags(ActivityFlags.NoHistory);
            }
            else
            {
                intent.SetDataAndType(uri, type);
                // Before N the plain file URI is used, and the viewer starts as a new task and
                // document.
                intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.NewDocument);
            }

            // If no app handles the type, StartActivity throws ActivityNotFoundException. The
            // download overload catches it and shows it as a toast.
            webView.Context.StartActivity(intent);
        }

        internal static void LoadChangePassword(WebView webView, string oldPassword, string newPassword)
        {
            // UpdatePassword returns a bool on success and message text otherwise.
            var response = new ChangePassword_Models().UpdatePassword(oldPassword, newPassword);
            string final;
            if (response.GetType() == typeof(bool))
            {
                // Keeps the stored remember-me blob in step with the new password, so a later auto
                // login does not use the old one.
                ReadAndWriteNewRememberMeFile(newPassword);
                // Runs the page's own Dashboard() function instead of loading the dashboard from
                // here.
                final = "Dashboard();";
            }
            else
            {
                // On failure the encoded message goes to the page's label, and the change-password
                // form stays on screen.
                final = "SetLabelText('" + PortableRazor.Web.HttpUtility.HtmlEncode(response.ToString()) + "');";
            }

            webView.LoadUrl("javascript:" + final);
        }

        internal static void LoadAbsenceRequestsDetails(WebView webView, string employeeName, string absenceAllowanceId)
        {
            // Uses the employee and year that AbsenceRequests last stored in MainActivity.
            Absence_Models model = new Absence_Models(MainActivity.EmployeeId, MainActivity.Year, employeeName, absenceAllowanceId);

            //Load html file as string
            string final = new LandaLia.Common.Views.Absence.Absence_Details
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void ReadAndWriteNewRememberMeFile(string newPassword)
        {
            // Nothing is written unless a blob exists and decodes.
            var rememberMeEncrypted = Preference.GetString("RememberMeEncrypted", null);

            Login_Models model = new Login_Models();
            if (!string.IsNullOrEmpty(rememberMeEncrypted) && model.IsInitDisplayCorrect(rememberMeEncrypted))
            {
                // The stored RememberMe is kept. When it is false, WriteRememberMeInPreferences
                // still stores an empty password rather than newPassword.
                WriteRememberMeInPreferences(model.Username, newPassword, model.RememberMe);
            }
        }

        internal static void LoadEmployeeDirectory(WebView webView)
        {
            EmployeeDirectory_Models model = new EmployeeDirectory_Models();

            //Load html file as string
            string final = new LandaLia.Common.Views.EmployeeDirectory.EmployeeDirectory
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }
        internal static void LoadAbsenceNewRequestOrDetails(WebView webView, string employeeId, string originId, string dateRequested)
        {
            // The year always comes from the current date on the device, not from
            // MainActivity.Year.
            Absence_Request_Models model = new Absence_Request_Models(employeeId, DateTime.Now.Year.ToString(), originId, dateRequested);

            //Load html file as string
            string final = new LandaLia.Common.Views.Absence.Absence_NewRequest
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void AbsenceRequestSaveNewRequest(WebView webView, NameValueCollection parameters, string absenceid, bool isInsert)
        {
            object insertResult;
            // A status of -99 sends the record to the generic delete call. absenceid is converted
            // with Convert.ToInt64, which throws on non-numeric text and would leave this method
            // without a dialog.
            if (parameters["status"] == "-99")
            {
                insertResult = new BaseModel().PostUserData_DeleteData("verlofaanvragen", Convert.ToInt64(absenceid));
            }
            else if (isInsert)
            {
                // An insert passes empty ids. The update below passes absenceid in the same
                // position, and both post the text form of the parameters.
                insertResult = new Absence_Request_Models(MainActivity.EmployeeId, MainActivity.Year, "", "").Post_InsertAbsenceAllowanceNewRequest(parameters.ToString());
            }
            else
            {
                insertResult = new Absence_Request_Models(MainActivity.EmployeeId, MainActivity.Year, absenceid, "").Post_UpdateAbsenceAllowanceNewRequest(parameters.ToString());
            }

            // Only true leads anywhere. A false bool gives no navigation and no dialog, while a
            // non-bool result is shown as an error.
            if (insertResult.GetType() == typeof(bool))
            {
                if ((bool)insertResult)
                {
                    if (isInsert)
                    {
                        // After an insert the page's Absence_requests script reloads the request
                        // list. After an edit the page goes back one step.
                        webView.LoadUrl("javascript:" + "Absence_requests();");
                    }
                    else
                    {
                        webView.LoadUrl("javascript:" + "GoBack();");
                    }
                }

            }
            else
            {
                Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), insertResult.ToString(),
                    "", "", Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
            }
        }

        internal static void LoadAbsenceListView(WebView webView, string employeeId, string year, string employeeName)
        {
            // Builds the list-view model for the given employee and year. The employee name is
            // passed in so the page can show it.
            Absence_ListView_Models model = new Absence_ListView_Models(employeeId, year, employeeName);

            //Load html file as string for menu mainview
            string final = new LandaLia.Common.Views.Absence.Absence_ListView
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadAbsenceCalendarView(WebView webView, string employeeId, string year, string employeeName, string date)
        {
            // Same as the list view, plus a date that the calendar model is built around.
            Absence_Calendar_Models model = new Absence_Calendar_Models(employeeId, year, employeeName, date);

            //Load html file as string for menu mainview
            string final = new LandaLia.Common.Views.Absence.Absence_Calendar
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void HandleAbsenceCalendar(WebView webView, NameValueCollection parameters, string employeeName, string date)
        {
            // An originid means a request was picked, so its details open instead of the calendar.
            if (!string.IsNullOrEmpty(parameters["originid"]))
            {
                // HistoryParameters now refers to the caller's collection itself, so the Add and
                // Remove below also change parameters.
                MainActivity.HistoryParameters = parameters;
                // Records Absence_Calendar as the method, so HistoryParameters keeps the page the
                // details were opened from.
                MainActivity.HistoryParameters.Add("method", "Absence_Calendar");
                LoadAbsenceNewRequestOrDetails(webView, MainActivity.EmployeeId, parameters["originid"], "");
                // originid is removed after the details have loaded. HistoryParameters then keeps
                // the page state without the selected request.
                MainActivity.HistoryParameters.Remove("originid");
            }
            else
            {
                LoadAbsenceCalendarView(webView, MainActivity.EmployeeId, MainActivity.Year, employeeName, date);
            }
        }

        internal static void HandleAbsenceListView(WebView webView, NameValueCollection parameters, string employeeName)
        {
            // Follows the same flow as HandleAbsenceCalendar, but records Absence_ListView as the
            // method.
            if (!string.IsNullOrEmpty(parameters["originid"]))
            {
                MainActivity.HistoryParameters = parameters;
                MainActivity.HistoryParameters.Add("method", "Absence_ListView");
                LoadAbsenceNewRequestOrDetails(webView, MainActivity.EmployeeId, parameters["originid"], "");
                MainActivity.HistoryParameters.Remove("originid");
            }
            else
            {
                LoadAbsenceListView(webView, MainActivity.EmployeeId, MainActivity.Year, employeeName);
            }
        }

        internal static void LoadGroupAbsence(WebView webView)
        {
            GroupAbsence_Models model = new GroupAbsence_Models();

            //Load html file as string
            string final = new LandaLia.Common.Views.GroupAbsence.GroupAbsence
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadLogOut(WebView webView)
        {
            //Log out, remove cookie to get out of session.
            var result = new Session_Models().LogoffUser();

            // LogoffUser returns a bool or an error message. A false bool does nothing.
            if (result.GetType() == typeof(bool))
            {
                if ((bool)result)
                {
                    // Reads the same preference key as Preference, but calls PreferenceManager
                    // directly.
                    var rememberMeEncrypted = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(MainActivity.activity).GetString("RememberMeEncrypted", null);

                    Login_Models model = new Login_Models();
                    if (!string.IsNullOrEmpty(rememberMeEncrypted))
                    {
                        // The return value is ignored. The decoded username and RememberMe are
                        // reused, and the password is cleared next.
                        model.IsInitDisplayCorrect(rememberMeEncrypted);
                        model.Password = "";
                        // The blob is stored again with an empty password, so
                        // CheckPreferenceAndLoginIfNeeded shows the login form next time instead
                        // of logging in.
                        WriteRememberMeInPreferences(model.Username, model.Password, model.RememberMe);
                    }

                    //Load html file as string for menu mainview
                    string final = new LandaLia.Common.Views.Login.Login
                    {
                        Model = model
                    }.GenerateString();

                    // The login view opens with the model, which after the reads above carries the
                    // stored username and an empty password.
                    webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
                }
            }
            else
            {
                Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), result.ToString(),
                    "", "", Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
            }
        }

        /// <summary>
        /// Chooses by parameter count. Zero shows the user's own payslips after the list check, one
        /// shows another employee's, two loads one payslip's attachments, and any other count does
        /// nothing.
        /// </summary>
        internal static void ProcessPaySlips(WebView webView, NameValueCollection parameters)
        {
            if (parameters.Count == 0)
            {
                if (MainActivity.EmployeePresentInOwnList(webView, Translation_Functions.GetTranslation("General_User_Not_In_List"), BaseModel.UserEmployeeId.ToString()))
                    LoadPayslips(webView);
            }
            else if (parameters.Count == 1)// invoked when calling other employee
            {
                LoadPaySlipsChangedEmployee(webView, parameters);
            }
            else if (parameters.Count == 2)// invoked when getting attachments
            {
                LoadPaySlipsGetAttachments(webView, parameters);
            }
        }

        private static void LoadPaySlipsGetAttachments(WebView webView, NameValueCollection parameters)
        {
            // An empty or missing employeeid keeps the current MainActivity.EmployeeId.
            MainActivity.EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : MainActivity.EmployeeId;
            // A missing payslipId becomes the text 0 before it reaches the model.
            string payslipId = !string.IsNullOrEmpty(parameters["payslipId"]) ? parameters["payslipId"] : "0";
            Payslips_Models model = new Payslips_Models(MainActivity.EmployeeId, payslipId);

            //Load html file as string
            string final = new LandaLia.Common.Views.Payslips.Payslips
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        private static void LoadPaySlipsChangedEmployee(WebView webView, NameValueCollection parameters)
        {
            // Same fallback as above: the current employee is kept when employeeid is empty.
            MainActivity.EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : MainActivity.EmployeeId;
            Payslips_Models model = new Payslips_Models(MainActivity.EmployeeId);

            //Load html file as string
            string final = new LandaLia.Common.Views.Payslips.Payslips
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void ProcessDeclaratieModule(WebView webView, NameValueCollection parameters)
        {
            // Chooses by parameter count. Zero shows the user's own expenses after the list check,
            // one switches employee, and two or more opens one expense in history mode.
            if (parameters.Count == 0)
            {
                if (MainActivity.EmployeePresentInOwnList(webView, Translation_Functions.GetTranslation("General_User_Not_In_List"), BaseModel.UserEmployeeId.ToString()))
                    LoadExpenses(webView);
            }
            else if (parameters.Count == 1)// invoked when calling other employee, or selecting new year / other employee
            {
                MainActivity.EmployeeId = SetEmployeeId(parameters);
                LoadExpenses(webView);
            }
            else if (parameters.Count >= 2)// invoked when getting attachments
            {
                MainActivity.EmployeeId = SetEmployeeId(parameters);
                // HistoryParameters is replaced only when it is null or records another method. If
                // it already records Declaratie_module_History, it stays as it is. The null test
                // comes first, so the indexer is never read on a null collection.
                if (MainActivity.HistoryParameters == null || (MainActivity.HistoryParameters["method"] == null || MainActivity.HistoryParameters["method"] != "Declaratie_module_History"))
                {
                    MainActivity.HistoryParameters = parameters;
                    MainActivity.HistoryParameters.Add("method", "Declaratie_module_History");
                }
                // originid picks the expense to show. A missing key gives null, which LoadExpenses
                // treats like an empty string.
                LoadExpenses(webView, parameters["originid"]);
            }
        }

        internal static void ProcessDeclaratieModuleNewOrEdit(WebView webView, NameValueCollection parameters, string expenseId, string expenseRuleId, string originId, string isEditable)
        {
            // Records Declaratie_module as the method on the caller's collection, which becomes
            // HistoryParameters by reference.
            MainActivity.HistoryParameters = parameters;
            MainActivity.HistoryParameters.Add("method", "Declaratie_module");

            // Built with false as the last argument. ProcessExpenseSave passes true there, and
            // that flag is the only difference between the two constructions.
            Expenses_New_Models model = new Expenses_New_Models(MainActivity.EmployeeId, expenseId, expenseRuleId, originId, isEditable, false);

            //Load html file as string
            string final = new LandaLia.Common.Views.Expenses.Expenses_New
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void ProcessDeclaratieSave(WebView webView, NameValueCollection parameters, string originId)
        {
            // Posts the text form of the parameters as the update for this employee and origin.
            var insertResult = new Expenses_Models(MainActivity.EmployeeId, originId).Post_UpdateExpense(parameters.ToString());

            if (insertResult.GetType() == typeof(bool))
            {
                if ((bool)insertResult)
                {
                    // On success the page's Declaratie_module script reloads the list. A false
                    // bool does nothing.
                    webView.LoadUrl("javascript:" + "Declaratie_module();");
                }
            }
            else
            {
                Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), insertResult.ToString(),
                    "", "", Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
            }
        }

        internal static void ProcessExpenseSave(WebView webView, NameValueCollection parameters, string expenseId, string expenseRuleId, string originId, string isEditable)
        {
            var insertResult = new Expenses_New_Models(MainActivity.EmployeeId, expenseId, expenseRuleId, originId, isEditable, true).Post_InsertExpenseRule(parameters.ToString());

            if (insertResult.GetType() == typeof(bool))
            {
                if ((bool)insertResult)
                {
                    // When there is an origin, the history view reopens for that expense and
                    // Declaratie_module_History is recorded. Without an origin the page goes back
                    // one step.
                    if (!string.IsNullOrEmpty(originId))
                    {
                        MainActivity.HistoryParameters = parameters;
                        MainActivity.HistoryParameters.Add("method", "Declaratie_module_History");
                        LoadExpenses(webView, originId);
                    }
                    else
                    {
                        webView.LoadUrl("javascript:" + "GoBack();");
                    }
                }
            }
            else
            {
                Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), insertResult.ToString(),
                    "", "", Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
            }
        }
        internal static void ProcessEmployeeDirectory(WebView webView, NameValueCollection parameters)
        {
            // Zero parameters show the directory list, one parameter shows that employee's
            // details, and any other count does nothing.
            if (parameters.Count == 0)
            {
                LoadEmployeeDirectory(webView);
            }
            else if (parameters.Count == 1)// invoked when calling other employee
            {
                LoadEmployeeDirectoryChangedEmployee(webView, parameters);
            }
        }

        private static void LoadEmployeeDirectoryChangedEmployee(WebView webView, NameValueCollection parameters)
        {
            MainActivity.EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : MainActivity.EmployeeId;
            // Get_Data returns object, and it is cast to the details item the view expects.
            EmployeeDirectory_Details_Item model = (EmployeeDirectory_Details_Item) new EmployeeDirectory_Details_Models(MainActivity.EmployeeId).Get_Data();

            //Load html file as string
            string final = new LandaLia.Common.Views.EmployeeDirectory.EmployeeDirectory_Details
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// Downloads fileUri into the public Downloads folder under the given file name, then opens
        /// it. Every failure, including a rejected name, ends in a long toast and not in an
        /// exception.
        /// </summary>
        internal static void OpenFile(WebView webView, string filename, System.Uri fileUri)
        {
            //https://developer.xamarin.com/guides/android/application_fundamentals/overview/part-3/#SharingFiles

            try
            {
                // Combining and then calling GetFullPath resolves any .. segments, so the later
                // prefix test compares final paths.
                string downloadfolder = Path.GetFullPath(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryDownloads));
                string downloadpath = Path.GetFullPath(Path.Combine(downloadfolder, filename));

                // The resolved path must start with the folder plus a separator. A name such as
                // ../x resolves outside Downloads and is rejected. An absolute name replaces the
                // folder in Path.Combine and is rejected too. An empty name resolves to the folder
                // itself, which lacks the trailing separator, so it is also rejected.
                if (!downloadpath.StartsWith(downloadfolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                {
                    throw new ArgumentException("Invalid file name: " + filename, nameof(filename));
                }

                // The WebClient is disposed once the download and the open attempt are done.
                using (var webClient = new System.Net.WebClient())
                {
                    // DownloadFile blocks the calling thread until the whole file has been
                    // written.
                    webClient.DownloadFile(fileUri, downloadpath);

                    //Open file if download was succesful
                    if (File.Exists(downloadpath))
                    {
                        // Hands over to the path overload, which picks the MIME type and starts
                        // the viewer.
                        OpenFile(webView, downloadpath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception from the path check, the download or the viewer start ends here
                // as a long toast. Application.Context is used, so the toast does not depend on
                // the WebView's activity.
                Toast.MakeText(Android.App.Application.Context, "Error: " + ex.Message, ToastLength.Long).Show();
            }
        }

        internal static void NotificationsProcessClose(WebView webView, string[] datafromview, Show_Dialog msg)
        {
            // datafromview needs at least three elements. Element 1 is sent to the close call, and
            // together with element 2 and the last element it forms the id of the block to hide.
            var result = new Notifications_Models(false).Post_CloseNotification(datafromview[1]);
            // Here a string result marks failure, and any other type counts as success.
            if (result.GetType() == typeof(string))
            {
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), result.ToString(), "", "",
                    Translation_Functions.GetTranslation("General_Ok"), "",
                    "", "", "", webView);
            }
            else
            {
                // For example, elements 1, 2 and last equal to a, b and c hide Notification_a_b_c
                // in the page.
                webView.LoadUrl("javascript:" + "HideClosedDiv('Notification_" + datafromview[1] + "_" + datafromview[2] + "_" + datafromview.LastOrDefault() + "');");
            }
        }

        internal static void NotificationsProcessDetails(WebView webView, NameValueCollection parameters, string[] datafromview)
        {
            // Starts a new collection that records Notifications as the method, replacing any
            // earlier history.
            MainActivity.HistoryParameters = new NameValueCollection();
            MainActivity.HistoryParameters.Add("method", "Notifications");
            // The id parameter selects the employee. When it is missing or empty, the current one
            // is kept.
            MainActivity.EmployeeId = !string.IsNullOrEmpty(parameters["id"]) ? parameters["id"] : MainActivity.EmployeeId;

            if (MainActivity.EmployeePresentInOwnList(webView, Translation_Functions.GetTranslation("General_Employee_Not_In_List"), MainActivity.EmployeeId))
            {
                // The last element of datafromview picks what opens: 2, 5, 6 or 8. Any other
                // value, or failing the list check, opens nothing.
                if (datafromview.LastOrDefault() == "2") //verlofaanvraag details open
                {
                    LoadAbsenceNewRequestOrDetails(webView, MainActivity.EmployeeId, parameters["originid"], "");
                }
                else if (datafromview.LastOrDefault() == "5") //declaratie details open
                {
                    LoadExpenses(webView, parameters["originid"]);
                }
                else if (datafromview.LastOrDefault() == "6") //Projecturen weekstaat details open
                {
                    // For project hours and overtime, parameters id is passed as the employee id
                    // and originid as the record id.
                    LoadProjectHoursFromNotification(webView, parameters["originid"], parameters["id"]);
                }
                else if (datafromview.LastOrDefault() == "8") //Overuren open
                {
                    LoadOvertimeEdit(webView, parameters["originid"], parameters["id"]);
                }
            }
        }

        internal static void ProcessMyDataSave(WebView webView, NameValueCollection parameters)
        {
            // An empty text form means there is nothing to save, and the method does nothing.
            if (!string.IsNullOrEmpty(parameters.ToString()))
            {
                // The collection is turned back into text and parsed again into a list of
                // key-value pairs, which is the form Post_UpdateCurrent takes.
                List<KeyValuePair<string, string>> requestPars = HttpUtility.ParseQueryString(parameters.ToString()).ToList();

                MyData_Edit_Models Data = new MyData_Edit_Models();
                var response = Data.Post_UpdateCurrent(requestPars);
                

                Show_Dialog msg = new Show_Dialog(MainActivity.activity);

                // A bool reloads the personal data view. Anything else is shown in an error
                // dialog.
                if (response.GetType() == typeof(bool))
                {
                    LoadMyData(webView);
                }
                else
                {
                    msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), response.ToString(), "", "",
                    Translation_Functions.GetTranslation("General_Ok"), "",
                    "", "", "", webView);
                }
            }
        }

        internal static void NotificationsProcessApprove(WebView webView, string[] datafromview, Show_Dialog msg)
        {
            // Same pattern as NotificationsProcessClose, but it approves the item and the page
            // then hides the same block.
            var result = new Notifications_Models(false).Post_ApproveFromNotification(datafromview[1]);
            if (result.GetType() == typeof(string))
            {
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), result.ToString(), "", "",
                   Translation_Functions.GetTranslation("General_Ok"), "",
                   "", "", "", webView);
            }
            else
            {
                webView.LoadUrl("javascript:" + "HideClosedDiv('Notification_" + datafromview[1] + "_" + datafromview[2] + "_" + datafromview.LastOrDefault() + "');");
            }
        }

        internal static void ProcessMyContactsSave(WebView webView, NameValueCollection parameters)
        {
            if (!string.IsNullOrEmpty(parameters.ToString()))
            {
                // Same round trip as in ProcessMyDataSave, this time to the insert-or-update call
                // for contacts.
                List<KeyValuePair<string, string>> requestPars = HttpUtility.ParseQueryString(parameters.ToString()).ToList();

                MyContacts_Edit_Models Data = new MyContacts_Edit_Models();
                var response = Data.Post_InsertOrUpdate(requestPars);

                Show_Dialog msg = new Show_Dialog(MainActivity.activity);

                // A bool reloads the contacts list. Anything else is shown as an error.
                if (response.GetType() == typeof(bool))
                {
                    LoadMyContacts(webView);
                }
                else
                {
                    msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), response.ToString(), "", "",
                    Translation_Functions.GetTranslation("General_Ok"), "",
                    "", "", "", webView);
                }
            }
        }

        internal static void LoadNotifications(WebView webView)
        {
            Notifications_Models model = new Notifications_Models(true);

            //Load html file as string 
            string final = new LandaLia.Common.Views.Notifications.Notifications
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadPayslips(WebView webView)
        {
            Payslips_Models model = new Payslips_Models(true);

            //Load html file as string 
            string final = new LandaLia.Common.Views.Payslips.Payslips
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadExpenses(WebView webView, string originid = "")
        {
            // An employee-bound model is built when there is an originid or a current EmployeeId.
            // For example, an empty originid with EmployeeId 12 gives Expenses_Models("12", "").
            // Only when both are empty does the parameterless model run.
            Expenses_Models model = !string.IsNullOrEmpty(originid) || !string.IsNullOrEmpty(MainActivity.EmployeeId) ? 
                new Expenses_Models(MainActivity.EmployeeId, originid) : new Expenses_Models();

            //Load html file as string
            string final = new LandaLia.Common.Views.Expenses.Expenses
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }


        internal static void ProcessOverTimeSave(WebView webView, NameValueCollection parameters)
        {
            if (!string.IsNullOrEmpty(parameters.ToString()))
            {
                // Unlike other handlers, a missing employeeid sets MainActivity.EmployeeId to an
                // empty string instead of keeping the old value.
                MainActivity.EmployeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : "";

                List<KeyValuePair<string, string>> requestPars = HttpUtility.ParseQueryString(parameters.ToString()).ToList();

                //remove parameters that are not needed (they are needed internally afterwards
                requestPars.Remove(requestPars.FirstOrDefault(p => p.Key.ToLower() == "employeeid"));
                // Each Remove drops only the first match. When the key is absent, FirstOrDefault
                // returns a default pair, and nothing is removed unless the list holds such a
                // pair.
                requestPars.Remove(requestPars.FirstOrDefault(p => p.Key.ToLower() == "currentstatus"));

                //remove parameters with names btnRequestTransition
                requestPars.RemoveAll(p => p.Key.ToLower().Contains("btnrequesttransition"));
                
                // The model uses the EmployeeId set above, once the fields it should not receive
                // have been removed.
                OverTime_Edit_Models Data = new OverTime_Edit_Models(MainActivity.EmployeeId);
                var response = Data.Post_InsertOrUpdate(requestPars);

                Show_Dialog msg = new Show_Dialog(MainActivity.activity);

                if (response.GetType() == typeof(bool))
                {
                    // On success the overtime list reloads for MainActivity.EmployeeId, which may
                    // now be empty.
                    LoadOvertime(webView);
                }
                else
                {
                    msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), response.ToString(), "", "",
                       Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
                }
            }
        }

        internal static void LoadExpensesHistory(WebView webView)
        {
            // History is loaded for the employee stored in MainActivity.EmployeeId.
            Expenses_History_Models model = new Expenses_History_Models(MainActivity.EmployeeId);

            //Load html file as string
            string final = new LandaLia.Common.Views.Expenses.Expenses_History
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadExpensesTicket(WebView webView, string expenseId, string originId, string iseditable)
        {
            // Combines the current employee with the expense, its origin and the editable flag as
            // text.
            Expenses_Ticket_Models model = new Expenses_Ticket_Models(MainActivity.EmployeeId, expenseId, originId, iseditable);

            //Load html file as string
            string final = new LandaLia.Common.Views.Expenses.Expenses_Ticket
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadMyData(WebView webView)
        {
            MyData_Models model = new MyData_Models(true);

            //Load html file as string 
            string final = new LandaLia.Common.Views.MyData.MyData
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }
        internal static void LoadMyDataEdit(WebView webView)
        {
            MyData_Edit_Models model = new MyData_Edit_Models();
            // Get_Needed_Data runs before rendering, so the edit view already has its data.
            model.Get_Needed_Data();

            //Load html file as string 
            string final = new LandaLia.Common.Views.MyData.MyData_Edit
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }
        internal static void LoadMyDataHistory(WebView webView)
        {
            // Get_History_Data returns object, which is cast to a List of MyDataHistory_Item.
            List<MyDataHistory_Item> model = (List<MyDataHistory_Item>) new MyData_History_Models().Get_History_Data();

            //Load html file as string 
            string final = new LandaLia.Common.Views.MyData.MyData_History
            {
                Model = model
            }.GenerateString();


            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadMyContacts(WebView webView)
        {
            MyContacts_Models model = new MyContacts_Models();

            //Load html file as string 
            string final = new LandaLia.Common.Views.MyContacts.MyContacts
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadMyContactsEdit(WebView webView, string myContactId)
        {
            MyContacts_Edit_Models model = new MyContacts_Edit_Models(myContactId);

            //Load html file as string 
            string final = new LandaLia.Common.Views.MyContacts.MyContacts_Edit
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadOvertime(WebView webView)
        {
            // Like the history and ticket views, this depends on MainActivity.EmployeeId having
            // been set earlier.
            OverTime_Models model = new OverTime_Models(MainActivity.EmployeeId);

            //Load html file as string 
            string final = new LandaLia.Common.Views.OverTime.OverTime
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadOvertimeEdit(WebView webView, string overTimeId, string employeeId)
        {
            // The record id comes first and the employee second, which is the order
            // NotificationsProcessDetails passes them in.
            OverTime_Edit_Models model = new OverTime_Edit_Models(overTimeId, employeeId);

            //Load html file as string 
            string final = new LandaLia.Common.Views.OverTime.OverTime_Edit
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void LoadProjectHours(WebView webView, bool isFirst, string employeeId, string year, string week)
        {
            // The last flag is false here. The create and save handlers build the same model with
            // true.
            ProjectHours_Models model = new ProjectHours_Models(isFirst, employeeId, year, week, false);

            //Load html file as string 
            string final = new LandaLia.Common.Views.ProjectHours.ProjectHours
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        private static void LoadProjectHoursFromNotification(WebView webView, string projectHourId, string employeeId)
        {
            // The two-argument constructor takes the employee first and the record id second, the
            // reverse of this method's parameter order.
            ProjectHours_Models model = new ProjectHours_Models(employeeId, projectHourId);

            //Load html file as string 
            string final = new LandaLia.Common.Views.ProjectHours.ProjectHours
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void ProcessProjectHoursCreateWeek(WebView webView, string employeeId, string year, string week, string copyfromexisting, string copyfromyear, string copyfromweek)
        {
            ProjectHours_Models model = new ProjectHours_Models();
            // A throwaway model is used only to post the new week, optionally copied from another
            // year and week.
            var response = model.Post_CreateWeek(employeeId, year, week, copyfromexisting, copyfromyear, copyfromweek);

            // The model is rebuilt after the post, so the view shows the week as the server now
            // holds it whether or not the post succeeded.
            model = new ProjectHours_Models(false, employeeId, year, week, true);

            // Only a string counts as failure. The dialog is shown, but the week view still loads
            // below it.
            if (response.GetType() == typeof(string))
            {
                Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), response.ToString(), "", "",
                   Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
            }

            string final = new LandaLia.Common.Views.ProjectHours.ProjectHours
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void ProcessProjectHoursSaveProject(WebView webView, string recordId, string newStatus, string notes, string employeeId, string year, string week)
        {
            ProjectHours_Models model = new ProjectHours_Models();
            // Posts the new status and notes for one record, then reloads the week the same way as
            // ProcessProjectHoursCreateWeek.
            var response = model.Post_SaveProject(recordId, newStatus, notes);

            model = new ProjectHours_Models(false, employeeId, year, week, true);

            if (response.GetType() == typeof(string))
            {
                Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), response.ToString(), "", "",
                   Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
            }

            string final = new LandaLia.Common.Views.ProjectHours.ProjectHours
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void ProcessProjectHoursDetails(WebView webView, NameValueCollection parameters)
        {
            // All context comes from the query parameters, with empty strings for anything
            // missing, as set out in SetProjectHoursParameters.
            SetProjectHoursParameters(parameters, out string employeeId, out string projectHourId, out string projectid, out string subprojectid, out string activityid, out string year, out string week, out string employeeName, out bool iseditable);

            ProjectHours_Details_Models model = new ProjectHours_Details_Models(employeeId, projectHourId, projectid, subprojectid, activityid, year, week, employeeName, iseditable);

            //Load html file as string 
            string final = new LandaLia.Common.Views.ProjectHours.ProjectHours_Details
            {
                Model = model
            }.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", final, "text/html", "UTF-8", null);
        }

        internal static void ProcessProjectHoursDetailsInsertNewLine(WebView webView, NameValueCollection parameters)
        {
            if (!string.IsNullOrEmpty(parameters.ToString()))
            {
                ProjectHours_Details_Models DetailsData = new ProjectHours_Details_Models();
                // Posts the text form of the parameters as one new detail line.
                var response = DetailsData.Post_InsertNewLine(parameters.ToString());

                if (response.GetType() == typeof(bool))
                {
                    // HistoryParameters must already exist, because its indexer is written to
                    // here. The project, subproject and activity of the new line replace the
                    // stored values, so the details reopen for that line.
                    MainActivity.HistoryParameters["projectid"] = parameters["projectid"];
                    MainActivity.HistoryParameters["subprojectid"] = parameters["subprojectid"];
                    MainActivity.HistoryParameters["activityid"] = parameters["activityid"];

                    ProcessProjectHoursDetails(webView, MainActivity.HistoryParameters);
                }
                else
                {
                    Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                    msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), response.ToString(), "", "",
                       Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
                }
            }
        }

        private static void SetProjectHoursParameters(NameValueCollection parameters, out string employeeId, out string projectHourId, out string projectid, out string subprojectid, out string activityid, out string year, out string week, out string employeeName, out bool iseditable)
        {
            // Every missing or empty value becomes an empty string, except employeeName, which
            // stays null when the key is absent.
            employeeId = !string.IsNullOrEmpty(parameters["employeeid"]) ? parameters["employeeid"] : "";
            projectHourId = !string.IsNullOrEmpty(parameters["projectHourId"]) ? parameters["projectHourId"] : "";
            projectid = !string.IsNullOrEmpty(parameters["projectid"]) ? parameters["projectid"] : "";
            subprojectid = !string.IsNullOrEmpty(parameters["subprojectid"]) ? parameters["subprojectid"] : "";
            activityid = !string.IsNullOrEmpty(parameters["activityid"]) ? parameters["activityid"] : "";
            year = !string.IsNullOrEmpty(parameters["year"]) ? parameters["year"] : "";
            week = !string.IsNullOrEmpty(parameters["week"]) ? parameters["week"] : "";
            employeeName = parameters["employeename"];
            // Convert.ToBoolean accepts true or false in any case and throws FormatException on
            // other text. A missing value gives false.
            iseditable = !string.IsNullOrEmpty(parameters["iseditable"]) ? Convert.ToBoolean(parameters["iseditable"]) : false;
        }

        internal static void ProcessProjectHoursDetailsSaveDayLine(WebView webView, NameValueCollection parameters)
        {
            // The context comes from HistoryParameters, not from the passed parameters, which only
            // supply the data field.
            SetProjectHoursParameters(MainActivity.HistoryParameters, out string employeeId, out string projectHourId, out string projectid, out string subprojectid, out string activityid, out string year, out string week, out string employeeName, out bool iseditable);

            ProjectHours_Details_Models DetailsData = new ProjectHours_Details_Models(employeeId, projectHourId, projectid, subprojectid, activityid, year, week, employeeName, iseditable);
            // SaveDayLine receives the raw data value, and its result follows the usual
            // bool-or-message rule.
            var response = DetailsData.SaveDayLine(parameters["data"]);

            if (response.GetType() == typeof(bool))
            {
                // On success the week overview reloads for the employee, year and week taken from
                // HistoryParameters.
                LoadProjectHours(webView, false, employeeId, year, week);
            }
            else
            {
                Show_Dialog msg = new Show_Dialog(MainActivity.activity);
                msg.ShowCustomDialogBox(Translation_Functions.GetTranslation("General_Error_Title_Message"), response.ToString(), "", "",
                   Translation_Functions.GetTranslation("General_Ok"), "", "", "", "", webView);
            }
        }

        internal static string SetEmployeeId(NameValueCollection parameters)
        {
            // Passes the employeeid parameter and the current MainActivity.EmployeeId to the
            // shared helper and returns its result unchanged.
            return StringManipulation_Functions.SetEmployeeId(parameters["employeeid"], MainActivity.EmployeeId);
        }
    }
}
