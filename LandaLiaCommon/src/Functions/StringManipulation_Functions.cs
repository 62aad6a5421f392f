/*
 * Turns objects into query strings by reading their runtime properties through reflection. It also
 * formats numbers, dates and employee ids as text, using Dutch or British culture chosen by a
 * region code, and finds the Monday that starts an ISO 8601 week.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Globalization;
using System.Net.Http.Formatting;

namespace LandaLia.Common.Functions
{
	public static class StringManipulation_Functions
	{
        static CultureInfo EnglishCulture = new CultureInfo("en-GB");
        static CultureInfo DutchCulture = new CultureInfo("nl-NL");

        public static void AddContentAsQueryString(ref Uri uri, object content)
		{
			if (uri != null && content != null)
			{
				var builder = new UriBuilder(uri);
				// Parameters already in the query are kept, and Add appends, so a property whose
				// name is already present gives that key a second value.
				var paramValues = uri.ParseQueryString();
				var props = content.GetType().GetRuntimeProperties();

				foreach (var prop in props)
				{
					var value = prop.GetValue(content);
					// A null property value formats as an empty string.
					paramValues.Add(prop.Name, string.Format("{0}", value));
				}
				builder.Query = paramValues.ToString();
				uri = builder.Uri;
			}
		}

		public static string MakeContentAsQueryString(object content)
		{
			StringBuilder queryString = new StringBuilder();
			if (content != null)
			{
				var props = content.GetType().GetRuntimeProperties();

				int count = 0;
				foreach (var prop in props)
				{
					var value = prop.GetValue(content);
					// The first pair opens with "?" and later pairs with "&". Names go in
					// unescaped and values escaped, so a Name of "a b" gives "?Name=a%20b". Null
					// content yields an empty string.
					if (count == 0)
					{
						queryString.Append(string.Format("?{0}={1}", prop.Name, Uri.EscapeDataString(string.Format("{0}", value))));
					}
					else
					{
						queryString.Append(string.Format("&{0}={1}", prop.Name, Uri.EscapeDataString(string.Format("{0}", value))));
					}

					count++;
				}
			}
			return queryString.ToString();
		}

		public static string StringContentAsQueryString(string content)
		{
			if(!string.IsNullOrEmpty(content))
			{
				if (!content.StartsWith("?"))
					content = "?" + content;
			}
			
			return content;
		}

        public static string ConvertDoubleAsString(this double content, string region)
        {
            return content.ToString("F2");
        }

        public static string ConvertToDoubleAsString(string content, string region)
        {
            // Zero short-circuits to "0". Non-numeric text throws from float.Parse, and both
            // parses use the current culture.
            if (string.IsNullOrEmpty(content) || float.Parse(content) == 0)
                return "0";
            else
            {
                var format = GetProperCultureInfo(region).NumberFormat;
                // This gives one decimal with the region's separators: 1234.56 becomes "1,234.6"
                // under en-GB and "1.234,6" under nl-NL.
                format.NumberDecimalDigits = 1;
                return double.Parse(content).ToString("N", format);
            }
        }

		public static string ReplaceLastOccurrence(string Source, string Find, string Replace)
		{
			int index = Source.LastIndexOf(Find);
			if (index == -1)
				return Source;

			// For example, Source "a-b-c", Find "-" and Replace "+" give "a-b+c".
			return Source.Remove(index, Find.Length).Insert(index, Replace);
		}

		public static System.Globalization.CultureInfo GetProperCultureInfo(string region)
		{
			// Set the proper culture
			if (region.Equals("nl", System.StringComparison.CurrentCultureIgnoreCase))
				return DutchCulture;

			return  EnglishCulture;
		}

        public static object ConvertDynamicObjectToObject(dynamic value)
        {
            // DateTime values become "dd-MM-yyyy" text, float and double become two-decimal
            // strings, and any other value is returned unchanged.
            if (value.GetType() == typeof(DateTime))
            {
                return value.ToString("dd-MM-yyyy");
            }
            else if (value.GetType() == typeof(float) || value.GetType() == typeof(double) || value.GetType() == typeof(float))
            {
                return StringManipulation_Functions.ConvertDoubleAsString(value, "");
            }
            else
            {
                return value;
            }
        }

		public static long ConvertEmployeeId(this string employeeId)
		{
			// Empty, non-numeric and out-of-range ids all give -1, the same as a valid "-1".
			if (string.IsNullOrEmpty(employeeId))
				return -1;
			
			try
			{
                return Convert.ToInt64(employeeId);
			}
			catch
			{
				return -1;
			}
		}

		public static string SetEmployeeId(string newEmployeeid, string orgEmployeeId)
		{
			if (string.IsNullOrEmpty(newEmployeeid))
				return orgEmployeeId;
			
			// Empty, "null" in any letter case or "0" all keep the original id.
			if (newEmployeeid.ToLower() == "null")
				return orgEmployeeId;

			if (newEmployeeid.ToLower() == "0")
				return orgEmployeeId;

			return newEmployeeid;
		} 

		public static DateTime FirstDateOfWeekISO8601(int year, int weekOfYear)
		{
			DateTime jan1 = new DateTime(year, 1, 1);
			// If 1 January is a Monday, the offset is 3 and the first Thursday is 4 January, which
			// falls in week 1. For week 1, weekNum then becomes 0, and 4 January minus 3 days
			// gives Monday 1 January.
			int daysOffset = DayOfWeek.Thursday - jan1.DayOfWeek;
			DateTime firstThursday = jan1.AddDays(daysOffset);
			var cal = CultureInfo.CurrentCulture.Calendar;
			int firstWeek = cal.GetWeekOfYear(firstThursday, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
			var weekNum = weekOfYear;
			if (firstWeek == 1)
			{
				weekNum -= 1;
			}
			var result = firstThursday.AddDays(weekNum * 7);
			// Stepping back three days moves from the Thursday to the Monday of its week.
			return result.AddDays(-3);
		}
	}
}
