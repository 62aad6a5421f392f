// Part of the plain stand-in of the Android host (Mono.Android), used in place of Android on this
// machine: Android.App (Activity, Application, AlertDialog and the [Activity] attribute).

using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Theme { get; set; }
    }

    public enum Result
    {
        Ok = -1,
    }

    public class Application
    {
        /// <summary>The application context; AndroidHost.Launch sets it to the launched activity.</summary>
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        View contentView;

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>Back finishes the activity, as Android does when nothing else handles it.</summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back)
                return false;
            Finish();
            return true;
        }

        public void Finish()
        {
            IsFinishing = true;
        }

        /// <summary>The stand-in has one thread, so the action runs at once.</summary>
        public void RunOnUiThread(Action action)
        {
            action();
        }

        /// <summary>Inflates the layout: the app's only layout holds one WebView.</summary>
        public void SetContentView(int layoutResId)
        {
            contentView = new WebView(this);
        }

        /// <summary>Returns the layout's only view (the WebView "webview"), whatever the id.</summary>
        public T FindViewById<T>(int id) where T : View
        {
            return (T)contentView;
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            AndroidHost.StartedIntents.Add(intent);
            AndroidHost.SetPendingResult(this, intent, requestCode);
        }

        internal void Create(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    public class AlertDialog : Java.Lang.Object
    {
        readonly Dictionary<string, Button> buttons;

        readonly bool cancelable;

        AlertDialog(string title, string message, bool cancelable, Dictionary<string, Button> buttons)
        {
            Title = title;
            Message = message;
            this.cancelable = cancelable;
            this.buttons = buttons;
        }

        /// <summary>Raised when the dialog is closed without a button (Back on a cancelable dialog).</summary>
        public event EventHandler CancelEvent;

        public string Title { get; }
        public string Message { get; }
        public string PositiveText => Text("ok");
        public string NegativeText => Text("cancel");
        public string NeutralText => Text("neutral");

        public void Show()
        {
            AndroidHost.OpenDialog = this;
        }

        /// <summary>
        /// Presses a button of the showing dialog: which = "ok" (positive), "cancel" (negative) or
        /// "neutral". The dialog closes, then the button's handler runs.
        /// </summary>
        public void Press(string which)
        {
            if (AndroidHost.OpenDialog != this)
                throw new InvalidOperationException("The dialog is not showing.");
            if (which == null || !buttons.TryGetValue(which, out var button))
                throw new InvalidOperationException($"The dialog has no '{which}' button.");
            AndroidHost.OpenDialog = null;
            button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
        }

        /// <summary>Back while the dialog shows: a cancelable dialog closes and raises CancelEvent.</summary>
        internal void Cancel()
        {
            if (!cancelable)
                return;
            AndroidHost.OpenDialog = null;
            CancelEvent?.Invoke(this, EventArgs.Empty);
        }

        string Text(string which) => buttons.TryGetValue(which, out var button) ? button.Text : null;

        sealed class Button
        {
            public string Text;
            public EventHandler<DialogClickEventArgs> Handler;
            public int Which;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();
            string title;
            string message;
            bool cancelable = true;

            public Builder(Context context)
            {
            }

            public Builder SetIconAttribute(int attrId) => this;

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetInverseBackgroundForced(bool useInverseBackground) => this;

            public Builder SetCancelable(bool cancelable)
            {
                this.cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton("ok", text, handler, -1);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton("cancel", text, handler, -2);

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton("neutral", text, handler, -3);

            /// <summary>A button with an empty label is not shown, as on Android.</summary>
            public AlertDialog Create()
            {
                var shown = new Dictionary<string, Button>();
                foreach (var button in buttons)
                {
                    if (!string.IsNullOrEmpty(button.Value.Text))
                        shown.Add(button.Key, button.Value);
                }
                return new AlertDialog(title, message, cancelable, shown);
            }

            Builder SetButton(string which, string text, EventHandler<DialogClickEventArgs> handler, int whichId)
            {
                buttons[which] = new Button { Text = text, Handler = handler, Which = whichId };
                return this;
            }
        }
    }
}
