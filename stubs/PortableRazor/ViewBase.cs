// Small working replacement of the PortableRazor library (Razor templates preprocessed to C#),
// which no package registry serves: only the members the app's views and models call.
using System;
using System.Text;
using PortableRazor.Web;

namespace PortableRazor
{
	/// <summary>Markup that Write puts out as it is, without HTML-encoding.</summary>
	public interface IHtmlString
	{
		string ToHtmlString();
	}

	public class HtmlString : IHtmlString
	{
		readonly string html;

		public HtmlString(string html)
		{
			this.html = html;
		}

		public string ToHtmlString() => html;

		public override string ToString() => html;
	}

	public class HtmlHelper
	{
		public IHtmlString Raw(string html) => new HtmlString(html);

		public IHtmlString Hidden(string name, object value)
		{
			var n = HttpUtility.HtmlEncode(name);
			return new HtmlString($"<input type=\"hidden\" name=\"{n}\" id=\"{n}\" value=\"{HttpUtility.HtmlEncode(Convert.ToString(value))}\" />");
		}
	}

	/// <summary>Base of the preprocessed views: Execute writes the page into the output.</summary>
	public abstract class ViewBase
	{
		StringBuilder output;

		public HtmlHelper Html { get; } = new HtmlHelper();

		public abstract void Execute();

		/// <summary>Runs the template and returns the page it wrote.</summary>
		public string GenerateString()
		{
			output = new StringBuilder();
			Execute();
			return output.ToString();
		}

		protected void WriteLiteral(string text)
		{
			output.Append(text);
		}

		protected void Write(object value)
		{
			if (value == null)
				return;
			if (value is IHtmlString html)
				output.Append(html.ToHtmlString());
			else
				output.Append(HttpUtility.HtmlEncode(Convert.ToString(value)));
		}

		/// <summary>
		/// Razor's conditional attribute: a null or false value is left out, true writes the
		/// attribute's name, a literal is written raw and any other value encoded; the prefix and
		/// suffix stand only around something written.
		/// </summary>
		protected void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
		{
			var attribute = new StringBuilder();
			var written = false;
			foreach (var part in values)
			{
				if (part.Item2 == null || false.Equals(part.Item2))
					continue;
				attribute.Append(part.Item1);
				if (true.Equals(part.Item2))
					attribute.Append(name);
				else if (part.Item3 || part.Item2 is IHtmlString)
					attribute.Append(Convert.ToString(part.Item2));
				else
					attribute.Append(HttpUtility.HtmlEncode(Convert.ToString(part.Item2)));
				written = true;
			}
			if (written)
				output.Append(prefix).Append(attribute).Append(suffix);
		}

		/// <summary>Markup that brings a style sheet (.css) or a script into the page from its URL.</summary>
		protected IHtmlString Include(string url)
		{
			if (url.EndsWith(".css", StringComparison.OrdinalIgnoreCase))
				return new HtmlString($"<link rel=\"stylesheet\" href=\"{url}\" />\r\n");
			return new HtmlString($"<script type=\"text/javascript\" src=\"{url}\"></script>\r\n");
		}
	}
}

namespace PortableRazor.Plugin
{
	public static class UrlMapPlugin
	{
		/// <summary>The URL of a bundled asset, relative to the page's base (the app's assets).</summary>
		public static string ScriptUrl(string file) => file;
	}
}
