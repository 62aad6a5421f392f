/*
 * Drives the overtime pages, which the server builds from page definitions for the
 * overurenaanvragen table, and checks them against that table's rows in the store. The pages post
 * their values through page script, so SaveForm rebuilds that post by scraping the current form
 * with regular expressions. It takes each element's current value unless the test types another.
 * Field and Stored read single values from the page and the table, and RunPageFunction finds the
 * URL a page function navigates to and taps it.
 */
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Android.App;
using ApiServer.Routes;

namespace LandaLia.Tests;

/// <summary>Overtime requests (the dynamic pages of overurenaanvragen), as the manager Jan Jansen (1001) uses them.</summary>
public class OvertimeTests : AppTest
{
	public OvertimeTests(BackEnd backEnd) : base(backEnd)
	{
	}

	/// <summary>
	/// The live table. Stored returns null when the row or the field is missing.
	/// </summary>
	UserTable Requests => UserDataRoutes.Table(BackEnd.Store, "overurenaanvragen");

	string Stored(long id, string field) => Requests.Find(id)?[field]?.ToString();

	/// <summary>The value of the page's input with this id, or null when there is none.</summary>
	string Field(string id)
	{
		// Only matches an input whose id attribute comes before its value attribute, both in
		// single quotes. Otherwise the result is null.
		var input = Regex.Match(Page, $"<input [^>]*id='{id}'[^>]*value='([^']*)'");
		return input.Success ? input.Groups[1].Value : null;
	}

	/// <summary>On the dashboard, then the Overtime tile.</summary>
	void OpenOvertime()
	{
		StartOnDashboard();
		Tap("hybrid:Overtime_requests?");
	}

	/// <summary>A list row, or "Add" (-1): OverTime_NewOrEdit with the employee chosen in the list.</summary>
	void OpenRequest(long recordId, long employeeId) => Send("OverTime_NewOrEdit", ("recordid", recordId), ("employeeid", employeeId));

	/// <summary>
	/// The form's SendFormValues(OverTime_Save): every element with an id in form order (but the Save
	/// and Delete buttons and the employee box) with the value it holds, the typed values changed,
	/// then the employee box's data-employeeid. A status button first sets dtLong_status.
	/// </summary>
	void SaveForm(params (string Id, object Value)[] typed)
	{
		// Singleline lets the dot cross line breaks, and the greedy match runs to the last closing
		// form tag.
		var form = Regex.Match(Page, "<form.*</form>", RegexOptions.Singleline).Value;
		var fields = new List<(string Key, object Value)>();
		// Group 1 is the tag name and group 2 the id. For a select, group 3 holds its options; for
		// a textarea, group 4 holds its text. The lookbehinds let that optional tail match only
		// after a select or textarea opening tag.
		foreach (Match element in Regex.Matches(form, @"<(input|select|textarea)\b[^>]*\bid='([^']+)'[^>]*>(?:(?<=<select[^>]*>)(.*?)</select>|(?<=<textarea[^>]*>)(.*?)</textarea>)?", RegexOptions.Singleline))
		{
			var id = element.Groups[2].Value;
			if (id is "OverTime_Save" or "OverTime_Delete" or "Employees")
				continue;
			// For a select: the selected option's value, or else the first option's. For a
			// textarea: its text. For an input: its value attribute, or empty when it has none.
			var value = element.Groups[1].Value switch
			{
				"select" => Regex.Match(element.Groups[3].Value, "<option value='([^']*)' selected").Success
					? Regex.Match(element.Groups[3].Value, "<option value='([^']*)' selected").Groups[1].Value
					: Regex.Match(element.Groups[3].Value, "<option value='([^']*)'").Groups[1].Value,
				"textarea" => element.Groups[4].Value,
				_ => Regex.Match(element.Value, "value='([^']*)'").Groups[1].Value
			};
			// When nothing was typed for this id, FirstOrDefault returns the default tuple, whose
			// Id is null. Typed values are sent as given, while scraped ones are HTML-decoded
			// first.
			var change = typed.FirstOrDefault(t => t.Id == id);
			fields.Add((id, change.Id != null ? change.Value : WebUtility.HtmlDecode(value)));
		}
		// The employee comes last, from the employee box's data-employeeid attribute.
		fields.Add(("employeeid", Regex.Match(Page, "data-employeeid='([^']*)'").Groups[1].Value));
		Send("OverTime_Save", fields.ToArray());
	}

	/// <summary>Runs a page function that navigates to a fixed URL: taps that URL.</summary>
	void RunPageFunction(string name) =>
		Tap(Regex.Match(Page, $@"function {name}\(\) {{\s*LandaLia\.NavigateUri\(""([^""]+)""\);").Groups[1].Value);

	/// <summary>The edit page's Delete(): table, record and the status in the form.</summary>
	void Delete(long recordId, int status) => Send("OverTime_Delete", ("tablename", "overurenaanvragen"), ("recordid", recordId), ("statusid", status));

	[Fact]
	public void TileListsTheOwnRequestsAndTheEmployeeDropDownAnothersRequests()
	{
		OpenOvertime();

		// The list opens on the user's own employee, selected in the drop-down.
		Assert.Contains("<option value='1001' selected='selected'>Jan Jansen</option>", Page);
		Assert.Contains("<span>Jaarafsluiting salarisverwerking</span>", Page);
		Assert.Contains("<span>2.50 uur</span>", Page);
		Assert.Contains("<span>Ingetrokken</span>", Page);
		// An open request stands out.
		Assert.Contains("class=\"smallerfont boldfont\" onclick=\"OverTime_NewOrEdit('1');\"", Page);
		Assert.DoesNotContain("Maandafsluiting november", Page);

		// A choice in the drop-down is simulated by sending Overtime_requests with the other
		// employee's id.
		Send("Overtime_requests", ("employeeid", 1002));

		Assert.Contains("<option value='1002' selected='selected'>Piet de Vries</option>", Page);
		Assert.Contains("<span>08-12-2026</span>", Page);
		Assert.Contains("<span>Maandafsluiting november</span>", Page);
		Assert.Contains("<span>Afgekeurd</span>", Page);
		Assert.DoesNotContain("Jaarafsluiting salarisverwerking", Page);

		// The list's own reload (OverTime(), run after a delete from the list) keeps the employee.
		RunPageFunction("OverTime");
		Assert.Contains("<option value='1002' selected='selected'>Piet de Vries</option>", Page);
	}

	[Fact]
	public void UserOutsideTheirOwnListGetsTheNotInYourListDialog()
	{
		StartOnDashboard();
		// Without the user's own id in the manager's list, the tile gives a dialog instead of the
		// list.
		BackEnd.Store.FindUser(Manager).MyEmployees.Remove(1001);

		Tap("hybrid:Overtime_requests?");

		Assert.StartsWith("Deze functie is momenteel niet voor jou beschikbaar", Dialog.Message);
		Assert.DoesNotContain("Jaarafsluiting salarisverwerking", Page);
	}

	[Fact]
	public void NewRequestOpensWithDefaultsAndTheFirstStatusAndIsListedAfterSave()
	{
		OpenOvertime();
		Send("Overtime_requests", ("employeeid", 1002));

		// Record id -1 opens a new request for the employee chosen in the list, and the form
		// carries that employee.
		OpenRequest(-1, 1002);

		Assert.Contains("data-employeeid='1002'", Page);
		// A new request has an empty id, today's date, empty hours and the first status.
		Assert.Equal(("", $"{DateTime.Today:yyyy-MM-dd}", "", "Aangevraagd"), (Field("dtLong_overurenaanvraagid"), Field("dtDate_aanvraagdatum"), Field("dtFloat_aantaluren"), Field("CurrentStatus")));
		// A new request offers its first status only: no transition buttons.
		Assert.Equal("<option value='294' selected='selected'>Aangevraagd</option>",
			Regex.Match(Page, "<select id='dtLong_status'[^>]*>\\s*(.*?)\\s*</select>", RegexOptions.Singleline).Groups[1].Value);
		Assert.DoesNotContain("btnrequesttransition", Page);
		Assert.Contains("id='OverTime_Save'", Page);
		Assert.DoesNotContain("id='OverTime_Delete'", Page);

		// Hours typed with a comma, as "1,5", are stored as 1.5 and listed as 1.50. The new row
		// gets id 9, and the server fills customerid itself.
		SaveForm(("dtDate_aanvraagdatum", "2026-12-11"), ("dtDate_aanvraagdatumText", "11-12-2026"), ("dtFloat_aantaluren", "1,5"), ("dtString_omschrijving", "Storing betaalrun"));

		Assert.Contains("<option value='1002' selected='selected'>Piet de Vries</option>", Page);
		Assert.Contains("<span>Storing betaalrun</span>", Page);
		Assert.Contains("<span>1.50 uur</span>", Page);
		Assert.Equal(("1002", "1", "2026-12-11", "1.5", "294"), (Stored(9, "werknemerid"), Stored(9, "customerid"), Stored(9, "aanvraagdatum"), Stored(9, "aantaluren"), Stored(9, "status")));
	}

	[Fact]
	public void FormSectionInTwoColumnsShowsEachFieldOnceInWellFormedMarkup()
	{
		// The stored page definition is edited before the page opens: two columns, with the
		// description moved to column 1. The definition is then written back as a JsonElement, the
		// type the store holds.
		var pages = BackEnd.Store.Module<Dictionary<string, Dictionary<string, JsonElement>>>("pagedefinitions")["overurenaanvragen"];
		var detail = JsonNode.Parse(pages["detail"].GetRawText());
		var section = detail["Detail"]["Sections"][0];
		section["NumberOfColumns"] = 2;
		section["Elements"].AsArray().Single(e => (string)e["DataFieldName"] == "omschrijving")["ColIndex"] = 1;
		pages["detail"] = JsonDocument.Parse(detail.ToJsonString()).RootElement;
		OpenOvertime();

		OpenRequest(1, 1001);

		Assert.Contains("<div id=\"Overuren_1\" class=\"paddingbottom60\">", Page);
		Assert.Single(Regex.Matches(Page, "id='Employees'"));
		Assert.Single(Regex.Matches(Page, "id='dtDate_aanvraagdatum'"));
		Assert.Single(Regex.Matches(Page, "id='dtString_omschrijving'"));
		// Equal counts of opening and closing div tags stand in for well-formed nesting.
		Assert.Equal(Regex.Matches(Page, "<div\\b").Count, Regex.Matches(Page, "</div>").Count);
	}

	[Fact]
	public void StatusButtonApprovesARequestWhichThenOpensReadOnly()
	{
		OpenOvertime();
		Send("Overtime_requests", ("employeeid", 1002));
		// Record 4 of employee 1002 offers all three transition buttons, and each calls
		// SetStatusFromButton with its status id.
		OpenRequest(4, 1002);
		Assert.Contains("value='Goedkeuren'", Page);
		Assert.Contains("value='Afkeuren'", Page);
		Assert.Contains("value='Intrekken'", Page);
		Assert.Contains("onclick=\"SetStatusFromButton('295');\"", Page);

		// Pressing approve is simulated by posting 295 as dtLong_status. The server records the
		// manager as handler, and the request then opens with no buttons.
		SaveForm(("dtLong_status", 295));

		Assert.Equal(("295", "Jan Jansen"), (Stored(4, "status"), Stored(4, "behandelddoor")));
		Assert.Contains("<span>Maandafsluiting november</span>", Page);
		OpenRequest(4, 1002);
		Assert.Equal(("Goedgekeurd", "Jan Jansen"), (Field("CurrentStatus"), Field("dtString_behandelddoor")));
		Assert.DoesNotContain("btnrequesttransition", Page);
		Assert.DoesNotContain("id='OverTime_Save'", Page);
		Assert.DoesNotContain("id='OverTime_Delete'", Page);
	}

	[Fact]
	public void DeleteShowsTheServersTextForTheStatusAndOkRemovesTheRequest()
	{
		OpenOvertime();
		OpenRequest(3, 1001);

		// The confirmation text for status 297 comes from the server; ok deletes the row and asks
		// the page to run OverTime().
		Delete(3, 297);

		Assert.Equal("Deze aanvraag is ingetrokken. Wil je hem definitief verwijderen?", Dialog.Message);
		Dialog.Press("ok");
		Assert.Null(Requests.Find(3));
		Assert.Contains("javascript:OverTime();", AndroidHost.JavascriptCalls);
		// The edit page's OverTime(): the list of the employee in its employee box.
		Send("OverTime_requests", ("employeeid", 1001));
		Assert.Contains("<span>Jaarafsluiting salarisverwerking</span>", Page);
		Assert.DoesNotContain("Avondvergadering ondernemingsraad", Page);
	}

	[Fact]
	public void CancelledDeleteKeepsTheRequest()
	{
		OpenOvertime();
		OpenRequest(1, 1001);

		// With status 294 the server asks a different question. Cancel keeps the row, shows a
		// toast and asks for no reload.
		Delete(1, 294);
		Assert.Equal("Deze aanvraag is nog niet beoordeeld. Weet je zeker dat je hem wilt verwijderen?", Dialog.Message);
		Dialog.Press("cancel");

		Assert.NotNull(Requests.Find(1));
		Assert.Contains("Geannuleerd", AndroidHost.Toasts);
		Assert.DoesNotContain("javascript:OverTime();", AndroidHost.JavascriptCalls);
	}

	[Fact]
	public void OwnRequestCannotBeApprovedAndTheServersRefusalIsShown()
	{
		OpenOvertime();
		OpenRequest(1, 1001);
		Assert.Contains("value='Intrekken'", Page);
		Assert.DoesNotContain("value='Goedkeuren'", Page);

		// Although no approve button is shown for the user's own request, the post is sent anyway.
		// The server refuses it, and both the status and the handler stay unchanged.
		SaveForm(("dtLong_status", 295));

		Assert.Equal("You may not change a request with the status 'Aangevraagd' to 'Goedgekeurd'.", Dialog.Message);
		Assert.Equal("294", Stored(1, "status"));
		Assert.Null(Stored(1, "behandelddoor"));
	}

	[Fact]
	public void EmployeeWhoLeftTheListShowsTheServersRefusalInTheList()
	{
		OpenOvertime();
		// The employee leaves the manager's list after the list was shown, so the server's refusal
		// text is rendered in the page in place of that employee's requests.
		BackEnd.Store.FindUser(Manager).MyEmployees.Remove(1003);

		Send("Overtime_requests", ("employeeid", 1003));

		Assert.Contains("You may not see the data of employee 1003.", Page);
		Assert.DoesNotContain("Klantbezoek Groningen", Page);
	}
}
