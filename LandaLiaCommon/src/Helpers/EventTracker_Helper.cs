/*
 * Translates event keys into display names for the current user's language, using a fixed table of
 * Dutch and English entries that is built on first use and kept in a static field. GetEventName
 * reads the language from BaseModel.Language, falls back to English when it is empty, and matches
 * both language and key without regard to case. When no entry fits, it returns an empty string.
 */
using LandaLia.Common.Functions;
using LandaLia.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Helpers
{
	public static class EventTracker_Helper
	{
		/// <summary>
		/// Backing cache: null until the first read of list, then the table built by GetList.
		/// </summary>
		private static List<Translate> _list { get; set; }
		/// <summary>
		/// Reading list builds the table once and returns the same instance afterwards; the
		/// internal setter has an empty body, so assigning to list changes nothing.
		/// </summary>
		public static List<Translate> list
		{
			get
			{
				if (_list != null) return _list;
				return GetList();
			}
			internal set { }
		}
		/// <summary>
		/// Replaces _list with a new table and returns it. Each key has one "nl" row and one "en"
		/// row, so a lookup by key and region finds at most one match. Supporting another language
		/// means adding a row for every key with the new Region code.
		/// </summary>
		private static List<Translate> GetList()
		{
			_list = new List<Translate>();
			// Title and Dashboard are separate keys that both translate to "Dashboard" in each
			// language.
			_list.Add(new Translate { Original = "Title", Region = "nl", TranslatedName = "Dashboard" });
			_list.Add(new Translate { Original = "Title", Region = "en", TranslatedName = "Dashboard" });
			_list.Add(new Translate { Original = "Notifications", Region = "nl", TranslatedName = "Notificaties" });
			_list.Add(new Translate { Original = "Notifications", Region = "en", TranslatedName = "Notifications" });
			_list.Add(new Translate { Original = "Employee_directory", Region = "nl", TranslatedName = "Smoelenboek" });
			_list.Add(new Translate { Original = "Employee_directory", Region = "en", TranslatedName = "Employee directory" });
			_list.Add(new Translate { Original = "Week_registratie_module", Region = "nl", TranslatedName = "Project uren" });
			_list.Add(new Translate { Original = "Week_registratie_module", Region = "en", TranslatedName = "Project hours" });
			_list.Add(new Translate { Original = "Declaratie_module", Region = "nl", TranslatedName = "Mijn declaraties" });
			_list.Add(new Translate { Original = "Declaratie_module", Region = "en", TranslatedName = "My expenses" });
			_list.Add(new Translate { Original = "Gesprekscyclus_module", Region = "nl", TranslatedName = "Gesprekscyclus" });
			_list.Add(new Translate { Original = "Gesprekscyclus_module", Region = "en", TranslatedName = "Apparaisal" });
			_list.Add(new Translate { Original = "Library", Region = "nl", TranslatedName = "Library" });
			_list.Add(new Translate { Original = "Library", Region = "en", TranslatedName = "Library" });
			_list.Add(new Translate { Original = "Absence_requests", Region = "nl", TranslatedName = "Mijn verlof" });
			_list.Add(new Translate { Original = "Absence_requests", Region = "en", TranslatedName = "Absence requests" });
			_list.Add(new Translate { Original = "My_data", Region = "nl", TranslatedName = "Mijn gegevens" });
			_list.Add(new Translate { Original = "My_data", Region = "en", TranslatedName = "My data" });
			_list.Add(new Translate { Original = "Pay_slips", Region = "nl", TranslatedName = "Mijn loonstroken" });
			_list.Add(new Translate { Original = "Pay_slips", Region = "en", TranslatedName = "Pay slips" });
			_list.Add(new Translate { Original = "My_contacts", Region = "nl", TranslatedName = "Mijn relaties" });
			_list.Add(new Translate { Original = "My_contacts", Region = "en", TranslatedName = "My contacts" });
			_list.Add(new Translate { Original = "Absence_group_viewer", Region = "nl", TranslatedName = "Verlofoverzicht" });
			_list.Add(new Translate { Original = "Absence_group_viewer", Region = "en", TranslatedName = "Absence group viewer" });
			_list.Add(new Translate { Original = "Overtime_requests", Region = "nl", TranslatedName = "Mijn overuren" });
			_list.Add(new Translate { Original = "Overtime_requests", Region = "en", TranslatedName = "Overtime requests" });
			_list.Add(new Translate { Original = "Salary_records", Region = "nl", TranslatedName = "Salary records" });
			_list.Add(new Translate { Original = "Salary_records", Region = "en", TranslatedName = "Salary records" });
			_list.Add(new Translate { Original = "My_Picture", Region = "nl", TranslatedName = "Mijn foto" });
			_list.Add(new Translate { Original = "My_Picture", Region = "en", TranslatedName = "My picture" });
			_list.Add(new Translate { Original = "Logoff", Region = "nl", TranslatedName = "Uitloggen" });
			_list.Add(new Translate { Original = "Logoff", Region = "en", TranslatedName = "Logoff" });
			_list.Add(new Translate { Original = "DirectLogin", Region = "nl", TranslatedName = "Inloggen  via RememberMe" });
			_list.Add(new Translate { Original = "DirectLogin", Region = "en", TranslatedName = "Remembered login" });
			_list.Add(new Translate { Original = "Dashboard", Region = "nl", TranslatedName = "Dashboard" });
			_list.Add(new Translate { Original = "Dashboard", Region = "en", TranslatedName = "Dashboard" });
			return _list;
		}
		public static string GetEventName(string method)
		{
			// Only "nl" and "en" rows exist, so any other language, such as "de", yields an empty
			// string rather than the English name.
			string userLanguage = BaseModel.Language;
			if (String.IsNullOrEmpty(userLanguage)) userLanguage = "en";
			// Both sides are lower-cased, so Language "NL" and method "pay_slips" match the
			// "Pay_slips"/"nl" row and return "Mijn loonstroken". A null method throws
			// NullReferenceException as soon as a row in the user's language is checked.
			if (list.Any(p => p.Region.ToLower() == userLanguage.ToLower() && p.Original.ToLower() == method.ToLower()))
			{
				// Any has already confirmed a match, so FirstOrDefault cannot return null here; a
				// hit scans the table twice.
				return list.FirstOrDefault(p => p.Region.ToLower() == userLanguage.ToLower() && p.Original.ToLower() == method.ToLower()).TranslatedName;
			}
			return "";
		}
	}
}
