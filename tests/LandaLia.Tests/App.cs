using System.Xml.Linq;
using Android.App;
using ApiServer;
using LandaLia.Common.Models;
using LandaLia.Droid;
using Microsoft.AspNetCore.Builder;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LandaLia.Tests;

/// <summary>The back end replacement, in-process on the URL of Assets/config.xml.</summary>
public sealed class BackEnd : IDisposable
{
	readonly string url;
	WebApplication server;

	public BackEnd()
	{
		AndroidHost.DataFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"landalia-tests-{Environment.ProcessId}")).FullName;
		url = XDocument.Load(Path.Combine(AndroidHost.AssetsFolder, "config.xml")).Root.Element("EnvironmentUrl").Value;
		Start();
	}

	public Store Store => Server.StoreOf(server);

	public void Start() => server = Server.Start(url);

	public void Stop() => server.StopAsync().GetAwaiter().GetResult();

	public void Dispose()
	{
		Stop();
		Directory.Delete(AndroidHost.DataFolder, true);
	}
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<BackEnd>
{
}

/// <summary>
/// A job as a user does it: the app started as Android starts it, on seeded data and with nothing
/// stored on the device, driven through its WebViewClient with the URLs its pages send.
/// </summary>
[Collection("app")]
public abstract class AppTest
{
	protected const string Manager = "jan.jansen", ManagerPassword = "Welkom01!";
	/// <summary>Kees Visser: his password expires soon, he has a login message and is not in his own list.</summary>
	protected const string ExpiringUser = "kees.visser", ExpiringPassword = "Planning7";

	protected readonly BackEnd BackEnd;
	protected MainActivity App;

	protected AppTest(BackEnd backEnd)
	{
		BackEnd = backEnd;
		backEnd.Store.Reset();
		File.Delete(Path.Combine(AndroidHost.DataFolder, "shared_prefs.json"));
	}

	/// <summary>A new start of the app's process: its static state begins empty.</summary>
	protected MainActivity Start()
	{
		MainActivity.CheckSessionTime = default;
		MainActivity.HistoryParameters = null;
		MainActivity.EmployeeId = null;
		MainActivity.Year = null;
		BaseModel.Language = null;
		BaseModel.UserSessionId = null;
		BaseModel.UserInformation = null;
		return App = AndroidHost.Launch<MainActivity>();
	}

	protected string Page => App.webView.Html;

	protected static AlertDialog Dialog => AndroidHost.OpenDialog;

	/// <summary>The page's synchronous "jq" object.</summary>
	protected MyJSInterface Jq => (MyJSInterface)App.webView.JavascriptInterfaces["jq"];

	protected void Tap(string url) => App.webView.LoadUrl(url);

	/// <summary>What a page sends: "hybrid:Method?" + encodeURIComponent("k=v&amp;k=v").</summary>
	protected void Send(string method, params (string Key, object Value)[] fields) =>
		Tap($"hybrid:{method}?" + Uri.EscapeDataString(string.Join("&", fields.Select(f => $"{f.Key}={f.Value}"))));

	protected static string Base64(string value) => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value));

	/// <summary>The login page's SubmitLogin: every field Base64-encoded.</summary>
	protected void Login(string user, string password, bool rememberMe = false) =>
		Send("Login", ("Username", Base64(user)), ("Password", Base64(password)), ("RememberMe", Base64(rememberMe ? "true" : "false")));

	/// <summary>Started and logged in as the manager, on the dashboard.</summary>
	protected void StartOnDashboard(string user = Manager, string password = ManagerPassword)
	{
		Start();
		Login(user, password);
		Assert.Contains("Dashboard", Page);
	}
}
