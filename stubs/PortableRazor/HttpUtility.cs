// Small working replacement of the PortableRazor library (Razor templates preprocessed to C#),
// which no package registry serves: only the members the app's views and models call.
using System;
using System.Collections.Generic;
using System.Net;

namespace PortableRazor.Web
{
	public static class HttpUtility
	{
		public static string HtmlEncode(string value) => WebUtility.HtmlEncode(value);

		/// <summary>Reads the URL-encoded query "[?]k=v&amp;k=v" into a map in the order of its keys.</summary>
		public static Dictionary<string, string> ParseQueryString(string query)
		{
			var result = new Dictionary<string, string>();
			if (string.IsNullOrEmpty(query))
				return result;
			foreach (var pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				var at = pair.IndexOf('=');
				var key = WebUtility.UrlDecode(at < 0 ? pair : pair.Substring(0, at));
				result[key] = at < 0 ? "" : WebUtility.UrlDecode(pair.Substring(at + 1));
			}
			return result;
		}
	}
}
