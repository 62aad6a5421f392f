/*
 * Shows Android alert dialogs for one activity in two styles. ShowDialog labels its buttons with
 * MessageResult names and returns a task that completes with the value of the button pressed.
 * ShowCustomDialogBox uses caller-given texts; its accept button picks a delete helper by
 * NotificationsType. Each helper posts a delete through a model, then either toasts a string
 * response or runs javascriptString in the given WebView. The neutral button runs that script
 * directly, and the cancel button toasts CancelledMessage.
 */
using System;
using System.Threading.Tasks;
using static Android.App.AlertDialog;

using System.Diagnostics;
using LandaLia.Common.Models.Expenses;

namespace LandaLia.Droid
{
    public class Show_Dialog
    {
        /// <summary>
        /// Activity passed to the constructor and used as the context for the dialog builders and
        /// the toasts.
        /// </summary>
        Android.App.Activity mcontext;
        public Show_Dialog(Android.App.Activity activity)
        {
            this.mcontext = activity;
        }

        /// <summary>
        /// All three buttons are always given to the builder; a button whose value is NONE gets an
        /// empty label rather than being skipped.
        /// </summary>
        public Task<Show_Dialog.MessageResult> ShowDialog(string Title, string Message, bool SetCancelable= false, bool SetInverseBackgroundForced=false ,MessageResult PositiveButton= MessageResult.OK,
            MessageResult NegativeButton = MessageResult.NONE,
            MessageResult NeutralButton = MessageResult.NONE,
            int IconAttribute = Android.Resource.Attribute.AlertDialogIcon)
        {
                // The returned task completes from a button handler, or with CANCEL when a
                // cancelable dialog is closed without a button.
                var tcs = new TaskCompletionSource<MessageResult>();
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(mcontext);
                builder.SetIconAttribute(IconAttribute);
                builder.SetTitle(Title);
                builder.SetMessage(Message);
                builder.SetInverseBackgroundForced(SetInverseBackgroundForced);
                builder.SetCancelable(SetCancelable);

                // The label is the enum name, so passing YES shows the text "YES", and pressing it
                // completes the task with YES.
                builder.SetPositiveButton(PositiveButton != MessageResult.NONE ? PositiveButton.ToString() : String.Empty, (senderAlert, args) =>
                {
                    tcs.SetResult(PositiveButton);
                });
                builder.SetNegativeButton(NegativeButton != MessageResult.NONE ? NegativeButton.ToString() : String.Empty, (e, p) =>
                {
                    tcs.SetResult(NegativeButton);
                });
                builder.SetNeutralButton(NeutralButton != MessageResult.NONE ? NeutralButton.ToString() : String.Empty, (e, p) =>
                {
                    tcs.SetResult(NeutralButton);
                });

            Android.App.AlertDialog Alert = builder.Create();
            // The cancel event only fires when the dialog is cancelable and is closed without a
            // button. TrySetResult leaves a result that is already set in place instead of
            // throwing.
            Alert.CancelEvent += (sender, args) => tcs.TrySetResult(MessageResult.CANCEL);
            Alert.Show();
            // The task is returned while the dialog is still open, so callers await it to get the
            // user's choice.
            return tcs.Task;

        }

        /// <summary>
        /// Nothing is returned and nothing waits for the user; all work happens in the button
        /// handlers. The format of PostData depends on NotificationsType: a whole-number id for
        /// delete_expenseRule, an opaque value for delete_expenseFile, and "table|id" or
        /// "table|id|status" for the user-data deletes.
        /// </summary>
        public void ShowCustomDialogBox( string Title, string Message, string BtnAcceptText, string BtnCancelText, string BtnNeutralText, string CancelledMessage,
            string NotificationsType,
            string PostData,string javascriptString, Android.Webkit.WebView webView)
        {
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(mcontext);
            builder.SetTitle(Title);

            // NotificationsType is dereferenced here and in the accept handler, so it must not be
            // null.
            if (NotificationsType.Equals("delete_dynamic_request_screen", StringComparison.OrdinalIgnoreCase))
            {
                // PostData is "table|id|status"; the confirmation depends on the status in the
                // third field, so it needs at least three fields or indexing throws.
                string[] arrPostData = PostData.Split('|');
                string tableName = arrPostData[0];
                var statusId = Convert.ToInt32(arrPostData[2]);
                // Any status of zero or below becomes -1, e.g. "table|a|0" gives status -1.
                long status = statusId > 0 ? statusId : -1;

                //check if this is a request that triggers data delete:
                Message =  new LandaLia.Common.Models.Dynamic_Models().Get_RequestDeleteConfirmation(tableName, status).ToString();
            }


            builder.SetMessage(Message);
            // A button is added only when its text is non-empty, so an empty BtnAcceptText leaves
            // no way to trigger a delete from this dialog.
            if (!string.IsNullOrEmpty(BtnAcceptText))
            {
                builder.SetPositiveButton(BtnAcceptText, (senderAlert, args) =>
                {
                    // Types not matched below still close the dialog but do nothing else.
                    if (NotificationsType.Equals("delete_expenseRule", StringComparison.OrdinalIgnoreCase))
                    {
                        //Delete data and reload the expense lines page:
                        PostDelete_ExpenseRule(webView,PostData,javascriptString);
                    }
                    else if (NotificationsType.Equals("delete_expenseFile", StringComparison.OrdinalIgnoreCase))
                    {
                        //Delete data and reload the expense atteachment page:
                        PostDelete_ExpenseFile(webView, PostData, javascriptString);
                    }
                    else if (NotificationsType.Equals("delete_userdata", StringComparison.OrdinalIgnoreCase)
                        || NotificationsType.Equals("delete_dynamic_request_screen", StringComparison.OrdinalIgnoreCase))
                    {
                        //Delete data and reload the page:
                        PostDelete_UserData(webView, PostData, javascriptString);
                    }
                });
            }

            if (!string.IsNullOrEmpty(BtnNeutralText))
            {
                builder.SetNeutralButton(BtnNeutralText, (senderAlert, args) =>
                {
                    // The neutral button runs the script without deleting anything; an empty
                    // script makes it a plain close.
                    if (!string.IsNullOrEmpty(javascriptString))
                    {
                        webView.LoadUrl("javascript:" + javascriptString);
                    }
                });
            }

            if (!string.IsNullOrEmpty(BtnCancelText))
            {
                builder.SetNegativeButton(BtnCancelText, (senderAlert, args) =>
                {
                    // The toast only shows CancelledMessage; the record is left untouched.
                    Android.Widget.Toast.MakeText(mcontext, CancelledMessage, Android.Widget.ToastLength.Short).Show();
                });
            }
            Android.App.AlertDialog Alert = builder.Create();
            Alert.Show();
        }

        /// <summary>
        /// postData must parse with Convert.ToInt32, e.g. "42" deletes record 42 of the
        /// "declaratieregels" table. A string response is shown as a long toast, and any other
        /// response type counts as success and runs the script.
        /// </summary>
        void PostDelete_ExpenseRule(Android.Webkit.WebView webView, string postData, string javascriptString)
        {
            //Delete data and reload the expense lines page:
            LandaLia.Common.Models.BaseModel model = new LandaLia.Common.Models.BaseModel();
            var PostResponse = model.PostUserData_DeleteData("declaratieregels", Convert.ToInt32(postData));
            if (PostResponse.GetType() == typeof(string))
            {
                Android.Widget.Toast.MakeText(mcontext, PostResponse.ToString(), Android.Widget.ToastLength.Long).Show();
            }
            else
            {
                //load the Javascript : load expense lines screen
                webView.LoadUrl("javascript:" + javascriptString);
            }
        }

        void PostDelete_ExpenseFile(Android.Webkit.WebView webView, string postData, string javascriptString)
        {
            // postData is passed on unparsed, and the response is handled the same way as in the
            // expense rule delete.
            var PostResponse = new Expenses_Ticket_Models().Post_DeleteFile(postData);
            if (PostResponse.GetType() == typeof(string))
            {
                Android.Widget.Toast.MakeText(mcontext, PostResponse.ToString(), Android.Widget.ToastLength.Long).Show();
            }
            else
            {
                //load the Javascript
                webView.LoadUrl("javascript:" + javascriptString);
            }
        }

        void PostDelete_UserData(Android.Webkit.WebView webView, string postData, string javascriptString)
        {
            //Delete data and reload
                LandaLia.Common.Models.BaseModel model = new LandaLia.Common.Models.BaseModel();
                // Only the first two fields are read, e.g. "tbl|17|3" deletes record 17 from table
                // tbl; the status field is used only for the confirmation message. A missing id
                // field makes the indexing throw.
                string[] arrPostData = postData.Split('|');
                string tableName = arrPostData[0];
                long recordId = Convert.ToInt64(arrPostData[1]);
                var PostResponse = model.PostUserData_DeleteData(tableName, recordId);
                if (PostResponse.GetType() == typeof(string))
                {
                    Android.Widget.Toast.MakeText(mcontext, PostResponse.ToString(), Android.Widget.ToastLength.Long).Show();
                }
                else
                {
                    //load the Javascript
                    webView.LoadUrl("javascript:" + javascriptString);
                }
        }

        /// <summary>
        /// Values double as button results and button labels. NONE marks an unused button in
        /// ShowDialog, and CANCEL is also the result when a cancelable dialog is closed without a
        /// button.
        /// </summary>
        public enum MessageResult
        {
            NONE,
            OK,
            CANCEL,
            ABORT,
            RETRY,
            IGNORE,
            YES,
            NO
        }
    }
}
