/*
 * Drives the absence screens the way their pages do: each test starts the app on seeded data and
 * logs in as the manager. Steps either tap hybrid: URLs or call the synchronous jq interface, as
 * the page's own JavaScript would. Results are checked in the rendered HTML, in what AndroidHost
 * recorded (JavaScript calls, dialogs) and in the back end's absence module. The module is read
 * straight from the in-process store, so a save is checked where it lands and not only in what the
 * page shows afterwards.
 */
using Android.App;
using ApiServer.Routes;
using LandaLia.Common.Functions;

namespace LandaLia.Tests;

/// <summary>Absence overview, allowance details, history, requests and the group absence viewer.</summary>
public class AbsenceTests : AppTest
{
	/// <summary>
	/// The base constructor resets the store and deletes the device's shared_prefs.json. Each test
	/// therefore begins on seed data with nothing remembered on the device.
	/// </summary>
	public AbsenceTests(BackEnd backEnd) : base(backEnd)
	{
	}

	/// <summary>
	/// The live absence module of the in-process back end. Requests added or changed by the app
	/// show up here without any further call.
	/// </summary>
	AbsenceRoutes.AbsenceData Data => BackEnd.Store.Module<AbsenceRoutes.AbsenceData>("absence");

	/// <summary>The new-request form's SendFormValues for a new request of Jan Jansen (1001).</summary>
	void SaveNewRequest(string employeeId, string start, string end, string notes = "Tussen de feestdagen") =>
		Send("SaveAbsenceNewRequest_True", ("Employees", employeeId), ("AllowanceRules", 1), ("StartDate", start), ("StartDateText", ""), ("EndDate", end), ("EndDateText", ""),
			("Notes", notes), ("Reason", 1), ("BookingOrder", 1), ("ReviewedBy", ""), ("CurrentStatus", ""), ("Status", ""), ("oldstatus", ""));

	/// <summary>The form of an existing request as SendFormValues sends it, with the status chosen.</summary>
	void SaveExistingRequest(long absenceId, string employeeId, string start, string end, int status, int oldStatus) =>
		Send("SaveAbsenceNewRequest_False", ("Employees", employeeId), ("AllowanceRules", 1), ("StartDate", start), ("StartDateText", ""), ("EndDate", end), ("EndDateText", ""),
			("Notes", "Kerstvakantie"), ("Reason", 1), ("BookingOrder", 1), ("ReviewedBy", ""), ("CurrentStatus", "Aangevraagd"), ("Status", status),
			("btnrequesttransition21", "Intrekken"), ("oldstatus", oldStatus), ("absenceid", absenceId));

	/// <summary>The history page's OpenRequest: the employee name is encoded once more by the page.</summary>
	void OpenFromList(long recordId) =>
		Send("Absence_ListView", ("employeeid", 1001), ("year", 2026), ("employeename", Uri.EscapeDataString("Jan Jansen")), ("originid", recordId));

	[Fact]
	public void OverviewFromTheTileShowsBalancesAndSwitchesEmployeeAndYear()
	{
		StartOnDashboard();

		Tap("hybrid:Absence_requests?");
		Assert.Contains("<option value='1001' selected='selected'>Jan Jansen</option>", Page);

		// The tile opens the overview with no parameters; this call picks the employee and year
		// the way the page's selects do.
		Send("Absence_requests", ("employeeid", 1001), ("year", 2026));
		Assert.Contains("Wettelijk verlof", Page);
		// 160 granted + 24 carried over - 80 (approved, July) - 16 (registered, April).
		Assert.Contains("88.00 uur", Page);

		Send("Absence_requests", ("employeeid", 1002), ("year", 2026));
		Assert.Contains("<option value='1002' selected='selected'>Piet de Vries</option>", Page);
		// 128 + 8 - 32 (requested, December); the rejected request of May books nothing.
		Assert.Contains("104.00 uur", Page);

		// 128.00 for 2025 means the December 2026 request of 32 hours counts only in its own year.
		Send("Absence_requests", ("employeeid", 1002), ("year", 2025));
		Assert.Contains("<option value='2025' selected='selected'>2025</option>", Page);
		Assert.Contains("128.00 uur", Page);
	}

	[Fact]
	public void UserOutsideTheirOwnListGetsTheNotInListDialog()
	{
		// This change lasts only for this test, because the next test's constructor resets the
		// store.
		BackEnd.Store.FindUser(Manager).MyEmployees.Remove(1001);
		StartOnDashboard();

		Tap("hybrid:Absence_requests?");

		Assert.Equal(Translation_Functions.GetTranslation("General_User_Not_In_List"), Dialog.Message);
		Assert.Contains("Dashboard", Page);
		// The neutral button of the not-in-list dialog asks the page to go back. That shows up as
		// a recorded GoBack JavaScript call, not as a new page.
		Dialog.Press("neutral");
		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
	}

	[Fact]
	public void AllowanceDetailsShowTheTotalsOfOneAllowance()
	{
		StartOnDashboard();

		// Allowance 3202 is opened directly, with the short display name the page passes along.
		Send("Absence_requests_Details", ("employeeid", 1001), ("year", 2026), ("openallowancedetailsid", 3202), ("employeename", "Jansen, J."));

		Assert.Contains("Bovenwettelijk verlof", Page);
		// Granted, used (4 hours on 18 December), mutations, carried over, lost, balance.
		var totals = System.Text.RegularExpressions.Regex.Matches(Page, @"<td>: ([\d.]+)</td>").Select(m => m.Groups[1].Value);
		// The six values, in page order, must balance: 40 - 4 + 8 + 12 - 4 = 52. A change to any
		// one total has to move the balance with it.
		Assert.Equal(new[] { "40.00", "4.00", "8.00", "12.00", "4.00", "52.00" }, totals);
	}

	[Fact]
	public void HistoryKeepsTheChosenListOrCalendar()
	{
		StartOnDashboard();

		// The history opens as a list by default.
		Send("Absence_History", ("employeeid", 1001), ("year", 2026), ("employeename", "Jan Jansen"));
		Assert.Contains("id=\"ListViewId\"", Page);
		Assert.Contains("<span>20-07-2026 - 31-07-2026</span><br />", Page);
		Assert.Contains("Goedgekeurd", Page);

		Send("Absence_Calendar", ("employeeid", 1001), ("year", 2026), ("employeename", Uri.EscapeDataString("Jan Jansen")));
		Assert.Contains("id=\"CalendarId\"", Page);

		// History now opens as the calendar, the view chosen last, and keeps it until the list is
		// chosen again.
		Send("Absence_History", ("employeeid", 1001), ("year", 2026), ("employeename", "Jan Jansen"));
		Assert.Contains("id=\"CalendarId\"", Page);

		Send("Absence_ListView", ("employeeid", 1001), ("year", 2026), ("employeename", Uri.EscapeDataString("Jan Jansen")));
		Send("Absence_History", ("employeeid", 1001), ("year", 2026), ("employeename", "Jan Jansen"));
		Assert.Contains("id=\"ListViewId\"", Page);
	}

	[Fact]
	public void CalendarShowsTheMonthsRequestsAndOpensThem()
	{
		StartOnDashboard();

		// A date parameter opens the calendar on that month rather than the current one.
		Send("Absence_Calendar", ("employeeid", 1001), ("year", 2026), ("employeename", Uri.EscapeDataString("Jan Jansen")), ("date", "2026-12-01"));
		// The request of 18 December, 4 hours, in the colour of its leave type, and its legend.
		const string url = "hybrid:Absence_Calendar?employeeid%3D1001%26year%3D2026%26employeeName%3DJan%2520Jansen%26date%3D2026-12-01%26originid%3D5005";
		// The event URL carries the calendar's own parameters, month included, escaped once more.
		// Opening it and going back therefore returns to December and not to today's month.
		Assert.Contains($"{{\"title\":\"4\",\"start\":\"2026-12-18\",\"end\":\"2026-12-18\",\"allDay\":false,\"color\":\"#2196F3\",\"url\":\"{url}\",\"className\":\"boldfont\"}}", Page);
		Assert.Contains("Bovenwettelijk verlof", Page);

		// As the page's RefreshCalendarData calls it when the month changes.
		Jq.Get_AbsenceCalendarPrepareJsonData("1001", "2026-07-01", "2026", "Jan Jansen");
		// The getters are called after the prepare call, in the order the page uses. Each one is
		// checked for July, the month just prepared.
		Assert.Contains("\"title\":\"8\",\"start\":\"2026-07-20\"", Jq.Get_AbsenceCalendarJsonData());
		Assert.Contains("{\"start\":\"2026-07-31\",\"rendering\":\"background\",\"color\":\"#4CAF50\"}", Jq.Get_AbsenceCalendarBgColorOnlyJsonData());

		// The page's eventClick opens the event's own url.
		Tap(url);
		Assert.Contains("data-absid=\"5005\"", Page);
		// GoBack from the request opened out of the calendar lands on the calendar of the month it
		// came from.
		Tap("hybrid:GoBack");
		Assert.Contains("data-date=\"2026-12-01\"", Page);
	}

	[Fact]
	public void RequestOpensFromTheHistoryAndGoesBack()
	{
		StartOnDashboard();
		Send("Absence_History", ("employeeid", 1001), ("year", 2026), ("employeename", "Jan Jansen"));

		OpenFromList(5005);
		Assert.Contains("data-absid=\"5005\"", Page);
		Assert.Contains("id='backbtn'", Page);
		Assert.Contains("id='SaveAbsenceNewRequest_False'", Page);
		Assert.Contains("value='2026-12-18'", Page);
		// Its own hours for the day, not the schedule's 8.
		Assert.Contains("id='DeviateId_0' name='DeviateId_0' class='inputTextPass' onkeyup=\"LandaLia.CheckHoursinDay(this);\" value='4.00'", Page);

		// Going back returns to the history in list form, the view it was opened from.
		Tap("hybrid:GoBack");
		Assert.Contains("id=\"ListViewId\"", Page);
	}

	[Fact]
	public void NewRequestIsStoredAndLowersTheBalance()
	{
		StartOnDashboard();
		Send("Absence_requests_NewRequest", ("employeeid", 1001), ("year", 2026));
		Assert.Contains("id='SaveAbsenceNewRequest_True'", Page);
		// Open for input (the page's InitScreen locks a form that is no request), from today.
		Assert.Contains("data-isrequest=\"True\"", Page);
		Assert.Contains($"id='StartDate' name='StartDate' value='{DateTime.Now:yyyy-MM-dd}'", Page);
		Assert.Contains("<option value='1'>Wettelijk verlof</option>", Page);
		Assert.Contains("<option value='3'>Bijzonder verlof</option>", Page);
		Assert.DoesNotContain("ADV", Page);

		// The form posts the new request and the app then asks the page to reload the overview.
		SaveNewRequest("1001", "2026-12-28", "2026-12-31");

		Assert.Contains("javascript:Absence_requests();", AndroidHost.JavascriptCalls);
		// Found by its notes, since its id is given by the back end. It is stored with status 18,
		// the value the existing-request form sends as the old status of a request.
		var stored = Data.Requests.Single(r => r.Notes == "Tussen de feestdagen");
		Assert.Equal((1001, 18, new DateTime(2026, 12, 31)), (stored.EmployeeId, stored.Status, stored.EndDate));

		Send("Absence_requests", ("employeeid", 1001), ("year", 2026));
		// 56 is the earlier 88 less 32, the hours of the new request from 28 to 31 December.
		Assert.Contains("56.00 uur", Page);
		Send("Absence_History", ("employeeid", 1001), ("year", 2026), ("employeename", "Jan Jansen"));
		Assert.Contains($"data-recordid=\"{stored.Id}\"", Page);
		Assert.Contains("<span>28-12-2026 - 31-12-2026</span><br />", Page);
	}

	[Fact]
	public void RulesOfAnEmployeeOutsideTheListShowTheServersRefusalInPlaceOfTheList()
	{
		StartOnDashboard();
		Send("Absence_requests_NewRequest", ("employeeid", 1001), ("year", 2026));

		// The employee box's onchange puts what this returns in the rules' container.
		Assert.Equal("Employee 1004 is not in your list.", Jq.RefreshAllowanceRuleDropDownList("AllowanceRules", "1004"));
	}

	[Fact]
	public void RequestEndingBeforeItStartsShowsTheServerMessage()
	{
		StartOnDashboard();
		Send("Absence_requests_NewRequest", ("employeeid", 1001), ("year", 2026));

		// The end date lies two days before the start. The back end refuses the request, and its
		// message becomes the dialog text.
		SaveNewRequest("1001", "2026-12-10", "2026-12-08");

		Assert.Equal("The end date cannot be before the start date.", Dialog.Message);
		// The refused request must not reach the store.
		Assert.DoesNotContain(Data.Requests, r => r.Notes == "Tussen de feestdagen");
	}

	[Fact]
	public void StatusChangeIsStored()
	{
		StartOnDashboard();
		Send("Absence_ListView", ("employeeid", 1002), ("year", 2026), ("employeename", Uri.EscapeDataString("Piet de Vries")), ("originid", 5002));
		// The manager may approve or reject a request of his employee.
		Assert.Contains("id='btnrequesttransition19'", Page);

		// Status 19 with old status 18 is the approval transition. ReviewedBy is sent empty, so
		// the reviewer's name in the store comes from the back end.
		SaveExistingRequest(5002, "1002", "2026-12-21", "2026-12-24", 19, 18);

		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
		var request = Data.Requests.Single(r => r.Id == 5002);
		Assert.Equal((19, "Jansen, J."), (request.Status, request.ReviewedBy));
	}

	[Fact]
	public void UpdateOfARequestChangesTheStoredRequest()
	{
		StartOnDashboard();
		Send("Absence_ListView", ("employeeid", 1002), ("year", 2026), ("employeename", Uri.EscapeDataString("Piet de Vries")), ("originid", 5002));

		// Status and old status are both 18, so the request only changes its dates: the end moves
		// from 24 to 22 December.
		SaveExistingRequest(5002, "1002", "2026-12-21", "2026-12-22", 18, 18);

		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
		Assert.Equal(new DateTime(2026, 12, 22), Data.Requests.Single(r => r.Id == 5002).EndDate);
	}

	[Fact]
	public void OwnRequestCanOnlyBeWithdrawnOrRemoved()
	{
		StartOnDashboard();

		OpenFromList(5005);

		// On his own request the manager gets the withdraw (21) and remove (-99) transitions but
		// not approval (19).
		Assert.Contains("id='btnrequesttransition21'", Page);
		Assert.Contains("id='btnrequesttransition-99'", Page);
		Assert.DoesNotContain("id='btnrequesttransition19'", Page);
	}

	[Fact]
	public void RemovedRequestIsGone()
	{
		StartOnDashboard();
		OpenFromList(5005);

		// Status -99 removes the request from the store instead of changing its status.
		SaveExistingRequest(5005, "1001", "2026-12-18", "2026-12-18", -99, 18);

		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
		Assert.DoesNotContain(Data.Requests, r => r.Id == 5005);
		// The history reached by going back is built again and no longer lists 5005.
		Tap("hybrid:GoBack");
		Assert.DoesNotContain("data-recordid=\"5005\"", Page);
	}

	[Fact]
	public void DetailsByDateShowTheRequestOfThatDay()
	{
		StartOnDashboard();
		Tap("hybrid:Absence_group_viewer?");

		// The origin id names the group viewer, which is where GoBack returns to below.
		Send("Absence_requests_DetailsByDate", ("employeeid", 1002), ("year", 2026), ("date", "2026-12-22"), ("originid", "Absence_group_viewer"));

		Assert.Contains("data-absid=\"5002\"", Page);
		Assert.Contains("<option value='1002' selected='selected'>Piet de Vries</option>", Page);
		Assert.Contains("value='2026-12-21'", Page);
		Assert.Contains("value='2026-12-24'", Page);
		Tap("hybrid:GoBack");
		Assert.Contains("id='GroupAbsence'", Page);

		// A day without leave: a new request from that day.
		Send("Absence_requests_DetailsByDate", ("employeeid", 1002), ("year", 2026), ("date", "2026-12-10"), ("originid", "Absence_group_viewer"));
		Assert.Contains("data-isrequest=\"True\"", Page);
		Assert.Contains("id='SaveAbsenceNewRequest_True'", Page);
		Assert.Contains("value='2026-12-10'", Page);
	}

	[Fact]
	public void GroupViewerShowsTheMonthOfAGroupWithTheStoredRequests()
	{
		StartOnDashboard();
		Send("Absence_requests_NewRequest", ("employeeid", 1003), ("year", 2026));
		// Anna's request is saved before the group viewer opens, so her stored request has to
		// appear in the group's data.
		SaveNewRequest("1003", "2026-12-14", "2026-12-15");

		Tap("hybrid:Absence_group_viewer?");
		Assert.Contains("<option value='1'>Kantoor Utrecht</option>", Page);

		// As the page's RefreshCalendarData calls it, for a day of December 2026.
		Jq.Get_AbsenceGroupCalendarPrepareJsonData("1", "2026-12-14T09:30:00.000Z");
		var people = Jq.Get_AbsenceGroupCalendarResourcesJsonData();
		var events = Jq.Get_AbsenceGroupCalendarEventJsonData();
		var legend = Jq.Get_AbsenceGroupLegendCalendarDisplayHtml();

		// Compared as the exact string, so both the resource order and the names count.
		Assert.Equal("[{\"id\":\"1002\",\"title\":\"Piet de Vries\"},{\"id\":\"1001\",\"title\":\"Jan Jansen\"},{\"id\":\"1003\",\"title\":\"Anna Bakker\"}]", people);
		// The inserted request of Anna, and Piet's request before Christmas (Monday to Thursday).
		Assert.Contains("{\"title\":\"8\",\"start\":\"2026-12-15\",\"end\":\"2026-12-15\",\"allDay\":false,\"color\":\"#4CAF50\",\"className\":\"boldfont\",\"resourceId\":\"1003\"}", events);
		Assert.Contains("{\"title\":\"8\",\"start\":\"2026-12-24\",\"end\":\"2026-12-24\",\"allDay\":false,\"color\":\"#4CAF50\",\"className\":\"boldfont\",\"resourceId\":\"1002\"}", events);
		// Piet's request runs from Monday 21 to Thursday 24 December, so no event falls on the
		// 25th.
		Assert.DoesNotContain("\"start\":\"2026-12-25\"", events);
		Assert.Contains("Wettelijk verlof", legend);
		Assert.Contains("ADV", legend);

		// The page's ShowRotateDeviceMessage, held in portrait.
		Jq.ShowDialog(Jq.GetTranslation("General_Information_Title_Message"), Jq.GetTranslation("GroupAbsence_TurnScreen_Message"));
		Assert.Equal(Translation_Functions.GetTranslation("GroupAbsence_TurnScreen_Message"), Dialog.Message);
	}

	[Fact]
	public void DeviatingHoursStartFromTheWorkSchedule()
	{
		StartOnDashboard();
		Send("Absence_requests_NewRequest", ("employeeid", 1002), ("year", 2026));

		// The page's RefreshDeviateDate for Thursday and Friday; Piet works no Fridays.
		var boxes = Jq.MakeAllowanceDeviationInputTextBoxList("DeviateId", "2027-01-07", "1", "1002", "1", "inputTextPass", "");

		Assert.Contains("<input type='number' id='DeviateId_0' name='DeviateId_0' class='inputTextPass'  value='8.00' />", boxes);
		Assert.Contains("<input type='number' id='DeviateId_1' name='DeviateId_1' class='inputTextPass'  value='0.00' />", boxes);
	}
}
