/*
 * Drives the app's login flow against the test back end. Each test starts the app through the base
 * class helpers, then taps hybrid URLs or sends page actions. It then checks the rendered page
 * HTML, the JavaScript calls and intents the Android host recorded, and the back end's store.
 * Session tests end a session directly in the store and then move MainActivity.CheckSessionTime
 * into the past, so the next navigation runs the session check.
 */
using Android.App;
using Android.Content;
using LandaLia.Common.Models;

namespace LandaLia.Tests;

/// <summary>Log in, remember me, two-factor code, password change, session, log out, dashboard.</summary>
public class LoginTests : AppTest
{
	/// <summary>
	/// Two seeded accounts the back end treats specially at login: the first must then enter a
	/// two-factor code and the second must choose a new password.
	/// </summary>
	const string TwoFactorUser = "piet.devries", TwoFactorPassword = "Wacht~~~1";
	const string RenewUser = "anna.bakker", RenewPassword = "Start123";

	/// <summary>
	/// The shared BackEnd fixture goes straight to the base class; these tests need no setup of
	/// their own.
	/// </summary>
	public LoginTests(BackEnd backEnd) : base(backEnd)
	{
	}

	[Fact]
	public void LoginShowsTheDashboardWithTheServersTiles()
	{
		StartOnDashboard();

		// Dashboard tiles appear as elements whose id is the tile name.
		Assert.Contains("id=\"Absence_requests\"", Page);
		Assert.Contains("id=\"Overtime_requests\"", Page);
		// Library is seeded hidden for the manager.
		Assert.DoesNotContain("id=\"Library\"", Page);
	}

	[Fact]
	public void WrongPasswordShowsTheServersMessageOnTheLoginPage()
	{
		Start();

		// A wrong password for the manager. The server's message reaches the page through a
		// SetLabelText call, and the login form with its Username field stays shown.
		Login(Manager, "Welkom02!");

		Assert.Contains("javascript:SetLabelText('The user name or password is not correct.');", AndroidHost.JavascriptCalls);
		Assert.Contains("id='Username'", Page);
	}

	[Fact]
	public void RememberMeLogsInDirectlyAtTheNextStart()
	{
		Start();
		Login(Manager, ManagerPassword, rememberMe: true);

		// A second Start with no login in between; only the remembered login can bring the
		// dashboard.
		Start();

		Assert.Contains("id=\"dashbaordItemContainer\"", Page);
	}

	[Fact]
	public void WithoutRememberMeTheNextStartShowsTheLoginPage()
	{
		StartOnDashboard();

		Start();

		Assert.Contains("id='Password'", Page);
		Assert.DoesNotContain("dashbaordItemContainer", Page);
	}

	[Fact]
	public void TwoFactorCodeLeadsToTheDashboard()
	{
		Start();
		Login(TwoFactorUser, TwoFactorPassword);

		// A code the store never sent is refused first. RequestNewTFACode then makes the back end
		// send a fresh one, and LastSentCode reads it back so the last check succeeds.
		Send("CheckTFACode", ("tfaCode", "000000"));
		Assert.Contains("The code entered is not valid", Page);

		Tap("hybrid:RequestNewTFACode?");
		Assert.Contains("New code is sent", Page);

		Send("CheckTFACode", ("tfaCode", BackEnd.Store.LastSentCode(TwoFactorUser)));
		Assert.Contains("id=\"dashbaordItemContainer\"", Page);
	}

	[Fact]
	public void PasswordChangeAtLoginTakesTheNewPasswordFromThenOn()
	{
		Start();
		Login(RenewUser, RenewPassword);
		Assert.Contains("NewPassword", Page);

		// ChangePassword takes both passwords Base64 encoded. This short password breaks three
		// server rules at once, and all three messages arrive joined in one SetLabelText call.
		Send("ChangePassword", ("OldPassword", Base64(RenewPassword)), ("NewPassword", Base64("kort")));
		Assert.Contains("javascript:SetLabelText('The new password must be at least 8 characters long. The new password must contain an upper-case letter. The new password must contain a digit.');", AndroidHost.JavascriptCalls);

		Send("ChangePassword", ("OldPassword", Base64(RenewPassword)), ("NewPassword", Base64("Zomer2027")));
		// On success the page is told to run Dashboard(), and the test then taps the hybrid URL
		// that call leads to.
		Assert.Contains("javascript:Dashboard();", AndroidHost.JavascriptCalls);
		Tap("hybrid:Dashboard");
		Assert.Contains("id=\"dashbaordItemContainer\"", Page);

		// A fresh start that logs in with the new password must reach the dashboard, which shows
		// the change was stored.
		StartOnDashboard(RenewUser, "Zomer2027");
	}

	[Fact]
	public void PasswordThatExpiresSoonMayBeKeptAndTheLoginMessageShowsOnce()
	{
		Start();
		Login(ExpiringUser, ExpiringPassword);
		// The server's warning text shows on the change page. Tapping Dashboard there is the
		// page's Cancel.
		Assert.Contains("Jouw wachtwoord verloopt in 5 dag(en)", Page);

		// The change page's Cancel.
		Tap("hybrid:Dashboard");
		Assert.Contains("id=\"dashbaordItemContainer\"", Page);
		// The user's login message from the store shows as a dialog once the dashboard opens.
		// After it is dismissed, a second Dashboard tap must show no dialog.
		Assert.Equal(BackEnd.Store.FindUser(ExpiringUser).LoginDisplayMessage, Dialog.Message);
		Dialog.Press("neutral");

		Tap("hybrid:Dashboard");
		Assert.Null(Dialog);
	}

	[Fact]
	public void EndedSessionLogsInAgainWithTheStoredLogin()
	{
		Start();
		Login(Manager, ManagerPassword, rememberMe: true);
		// The session id is kept, that session is ended in the store, and the check is made due.
		// With a remembered login the next tap must log in again and get a different session id.
		var ended = BaseModel.UserSessionId;
		BackEnd.Store.EndSession(BackEnd.Store.FindSession(ended));
		SessionCheckIsDue();

		Tap("hybrid:Dashboard");

		Assert.NotEqual(ended, BaseModel.UserSessionId);
		Assert.Contains("id=\"dashbaordItemContainer\"", Page);
	}

	[Fact]
	public void EndedSessionWithoutStoredLoginShowsTheLoginPage()
	{
		StartOnDashboard();
		BackEnd.Store.EndSession(BackEnd.Store.FindSession(BaseModel.UserSessionId));
		SessionCheckIsDue();

		Tap("hybrid:Dashboard");

		Assert.Contains("id='Password'", Page);
		// Without a remembered login the same ended session leads back to the login page, with the
		// expired-session dialog.
		Assert.Equal("Jouw sessie is verlopen, je moet opnieuw inloggen", Dialog.Message);
	}

	[Fact]
	public void LogoutKeepsTheUserNameOnly()
	{
		Start();
		Login(Manager, ManagerPassword, rememberMe: true);

		var session = BaseModel.UserSessionId;

		// Logout must delete the server session and refill the form with the user name but an
		// empty password. The Start after it must show the login page even though rememberMe was
		// set.
		Tap("hybrid:logout");

		Assert.Contains($"id='Username' name='Username' placeholder='Gebruikersnaam' class='inputTextPassPad8 width100per'   value='{Manager}'", Page);
		Assert.Contains("id='Password' name='Password' placeholder='Wachtwoord' class='inputTextPassPad8 width100per'   value=''", Page);
		Assert.Null(BackEnd.Store.FindSession(session));
		Start();
		Assert.Contains("id='Password'", Page);
	}

	[Fact]
	public void DashboardLinkStartsItsIntent()
	{
		StartOnDashboard();

		// OpenLink takes the URI escaped in linkUri. Exactly one ACTION_VIEW intent must be
		// started, carrying the unescaped URI.
		Tap("hybrid:OpenLink?linkUri=" + Uri.EscapeDataString("https://www.vendor.example/mobiele-applicatie/support/"));

		var view = Assert.Single(AndroidHost.StartedIntents);
		Assert.Equal((Intent.ActionView, "https://www.vendor.example/mobiele-applicatie/support/"), (view.Action, view.Data.ToString()));
	}

	/// <summary>
	/// Puts the static CheckSessionTime one second before now. The session tests use it so the next
	/// navigation counts as due for a session check.
	/// </summary>
	static void SessionCheckIsDue() => LandaLia.Droid.MainActivity.CheckSessionTime = DateTime.Now.AddSeconds(-1);
}
