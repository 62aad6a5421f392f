// Plays the Android host's part for LandaLia on the Mono.Android stand-in: launches MainActivity,
// then reads one line at a time: a URL is tapped (hybrid:..., mailto:, tel:), "back" presses the
// Back key, "ok" / "cancel" / "neutral" press the open dialog's button, "picture FILE" returns that
// image as the camera or gallery result. After each line it prints what the screen shows and
// writes the page to an HTML file that a browser can open.
using System.Net;
using System.Text.RegularExpressions;
using Android.App;
using LandaLia.Droid;

var activity = AndroidHost.Launch<MainActivity>();
var pageFile = Path.Combine(Directory.CreateDirectory(AndroidHost.DataFolder).FullName, "page.html");
string shownPage = null;
Show();

string line;
while (!activity.IsFinishing && (line = Console.ReadLine()) != null)
{
	line = line.Trim();
	try
	{
		if (line == "back")
			AndroidHost.PressBack();
		else if (line is "ok" or "cancel" or "neutral")
			AndroidHost.OpenDialog?.Press(line);
		else if (line.StartsWith("picture "))
			AndroidHost.ReturnPicture(line.Substring("picture ".Length).Trim());
		else if (line.Length > 0)
			activity.webView.LoadUrl(line);
	}
	catch (Exception e)
	{
		Console.WriteLine($"crash: {e}");
	}
	Show();
}
Console.WriteLine(activity.IsFinishing ? "The activity has finished." : "End of input.");

void Show()
{
	var html = activity.webView.Html;
	if (html != shownPage && html != null)
	{
		shownPage = html;
		var assets = new Uri(AndroidHost.AssetsFolder + "/").AbsoluteUri;
		File.WriteAllText(pageFile, $"<base href=\"{assets}\" />\n{html.Replace("file:///android_asset/", assets)}");
		var heading = Text(Regex.Match(html, @"<h\d[^>]*>(.*?)</h\d>", RegexOptions.Singleline).Groups[1].Value);
		Console.WriteLine($"page: {(heading.Length > 0 ? heading : Regex.Match(html, @"<form[^>]*\bid=[""']([^""']+)").Groups[1].Value)}   ({pageFile})");
		var message = Text(Regex.Match(html, @"id=""errormessage""[^>]*>(.*?)</", RegexOptions.Singleline).Groups[1].Value);
		if (message.Length > 0)
			Console.WriteLine($"  message: {message}");
		foreach (Match field in Regex.Matches(html, @"<(input|select|textarea)\b[^>]*\b(?:id|name)=[""']([^""']+)[""'][^>]*>"))
		{
			var value = Regex.Match(field.Value, @"\bvalue=([""'])(.*?)\1").Groups[2].Value;
			Console.WriteLine($"  {field.Groups[1].Value} #{field.Groups[2].Value}{(value.Length > 0 ? $" = {Text(value)}" : "")}");
		}
	}
	else if (html == null && activity.webView.Url != null)
		Console.WriteLine($"page: {activity.webView.Url}");
	if (AndroidHost.OpenDialog is { } dialog)
		Console.WriteLine($"dialog: {(string.IsNullOrEmpty(dialog.Title) ? "" : dialog.Title + ": ")}{dialog.Message}   [{string.Join("] [", new[] { ("ok", dialog.PositiveText), ("cancel", dialog.NegativeText), ("neutral", dialog.NeutralText) }.Where(b => b.Item2 != null).Select(b => $"{b.Item1}: {b.Item2}"))}]");
	foreach (var toast in AndroidHost.Toasts)
		Console.WriteLine($"toast: {toast}");
	foreach (var intent in AndroidHost.StartedIntents)
		Console.WriteLine($"intent: {intent}");
	foreach (var call in AndroidHost.JavascriptCalls)
		Console.WriteLine($"script: {call}");
	AndroidHost.ClearRecords();
}

static string Text(string html) => WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]+>", "")).Trim();
