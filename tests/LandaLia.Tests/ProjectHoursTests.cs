/*
 * Exercises the weekly project-hours screens as manager 1001: the week overview, line details with
 * seven day values, week creation, notes and status changes. The helpers send the same requests as
 * the page scripts. StoredWeek reads the back-end store directly, so tests can check or alter what
 * was saved.
 */
using Android.App;
using System.Text.RegularExpressions;
using ApiServer.Routes;

namespace LandaLia.Tests;

/// <summary>Project hours (week registration), as the manager Jan Jansen (1001) uses it.</summary>
public class ProjectHoursTests : AppTest
{
	public ProjectHoursTests(BackEnd backEnd) : base(backEnd)
	{
	}


	/// <summary>
	/// Reads the value attribute of the element with the given id from the page HTML. A missing
	/// element gives an empty string, because a failed match's group value is empty.
	/// </summary>
	string Hidden(string id) => Regex.Match(Page, $"id=\"{id}\" value=\"([^\"]*)\"").Groups[1].Value;

	/// <summary>
	/// Returns one employee's stored week. It is null when none exists, and SingleOrDefault throws
	/// if two records match.
	/// </summary>
	ProjectHoursRoutes.WeekRecord StoredWeek(long employeeId, int year, int week) =>
		ProjectHoursRoutes.Data(BackEnd.Store).Weeks.SingleOrDefault(w => w.EmployeeId == employeeId && w.Year == year && w.Week == week);

	/// <summary>On the dashboard, then the Project hours tile.</summary>
	void OpenProjectHours()
	{
		StartOnDashboard();
		Tap("hybrid:Week_registratie_module?");
	}

	/// <summary>A line's row tap (OpenProjectDetails) or "New line" (ProjectHours_CreateRule: ids -1).</summary>
	void OpenLine(long projectHourId, int week, int project, int subProject, int activity, bool isEditable = true) =>
		Send("ProjectHours_Details", ("employeeid", 1001), ("employeename", "Jan Jansen"), ("projectHourId", projectHourId),
			("projectid", project), ("subprojectid", subProject), ("activityid", activity), ("year", 2026), ("week", week), ("iseditable", isEditable ? "True" : "False"));

	/// <summary>ProjectHoursDetails_Save: "day_recordid_value" of the seven rows.</summary>
	void SaveDays(params string[] values) =>
		Send("ProjectHoursDetails_SaveDayLine", ("data", string.Join("|", Regex.Matches(Page, "data-dayid=\"(\\d)\" data-recordid=\"(-?\\d+)\"")
			.Select(m => $"{m.Groups[1].Value}_{m.Groups[2].Value}_{values[int.Parse(m.Groups[1].Value)]}"))));

	void SaveWeek(long employeeId, int week, long recordId, int newStatus, string notes) =>
		Send("ProjectHours_SaveProject", ("employeeid", employeeId), ("year", 2026), ("week", week), ("recordId", recordId), ("newStatus", newStatus), ("notes", notes));

	[Fact]
	public void TileShowsTheWeeksWithTotalsAndSwitchesEmployeeYearAndWeek()
	{
		OpenProjectHours();

		// The tile opens on week 50 of 2026 with its line totals. Week 47 is another registered
		// week in the drop-down.
		Assert.Contains("<option value='50' selected='selected'>Week 50</option>", Page);
		Assert.Contains("<option value='47'>Week 47</option>", Page);
		Assert.Contains("Programmeren", Page);
		Assert.Contains("32.00", Page);
		Assert.Contains("-8.00", Page);

		// Selecting employee 1002 puts that employee's week record id in a hidden field. The later
		// asserts use this field to tell which record is open.
		Send("Week_registratie_module", ("employeeid", 1002), ("year", 2026), ("week", 50));
		Assert.Equal("5513", Hidden("ProjectHoursId"));
		Send("Week_registratie_module", ("employeeid", 1001), ("year", 2026), ("week", 50));
		Send("Week_registratie_module", ("employeeid", 1001), ("year", 2025), ("week", 50));
		Assert.Equal("5502", Hidden("ProjectHoursId"));
		Send("Week_registratie_module", ("employeeid", 1001), ("year", 2025), ("week", 50));
		Assert.Equal("5501", Hidden("ProjectHoursId"));
		Assert.Contains("Opleiding", Page);
	}

	[Fact]
	public void UserOutsideTheirOwnListGetsTheNotInYourListDialog()
	{
		StartOnDashboard();
		BackEnd.Store.FindUser(Manager).MyEmployees.Remove(1001);

		Tap("hybrid:Week_registratie_module?");

		Assert.StartsWith("Deze functie is momenteel niet voor jou beschikbaar", Dialog.Message);
		Assert.DoesNotContain("ProjectHoursId", Page);
	}

	[Fact]
	public void NotInListDialogOnTheWeekScreenGoesBackWithNoScreenRememberedSinceTheStart()
	{
		OpenProjectHours();
		BackEnd.Store.FindUser(Manager).MyEmployees.Remove(1001);

		// With 1001 removed from the list, switching to 1002 on the open week screen raises the
		// dialog. Its neutral button calls the page's GoBack, which stays on the week screen
		// because no earlier screen was remembered.
		Send("Week_registratie_module", ("employeeid", 1002), ("year", 2026), ("week", 50));
		Dialog.Press("neutral");
		// The week page's GoBack().
		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
		Tap("hybrid:GoBack");

		Assert.Contains("ProjectHoursId", Page);
	}

	[Fact]
	public void CreateWeekEmptyAndAsCopyOfAnEarlierWeek()
	{
		OpenProjectHours();
		// Week 50 is already registered, so it is left out of the available weeks; 51 is offered.
		var available = Jq.RefreshProjectHoursDisplayAvailableWeeksDDL("AvailableWeeks", "2026", "0", "1001");
		Assert.Contains("<option value='51'>Week 51</option>", available);
		Assert.DoesNotContain("<option value='50'>", available);

		Send("ProjectHours_CreateWeek", ("employeeid", 1001), ("year", 2026), ("week", 51), ("copyfromexisting", "false"));
		Assert.Contains("<option value='51' selected='selected'>Week 51</option>", Page);
		Assert.Empty(StoredWeek(1001, 2026, 51).Lines);

		// Copying from week 50 keeps its lines in their order (activities 703, 701 and 702) but
		// resets every day value to zero. No dialog is raised.
		Send("ProjectHours_CreateWeek", ("employeeid", 1001), ("year", 2026), ("week", 52), ("copyfromexisting", "true"), ("copyfromyear", 2026), ("copyfromweek", 50));
		Assert.Contains("<option value='52' selected='selected'>Week 52</option>", Page);
		Assert.Contains("Programmeren", Page);
		Assert.Contains("Overleg", Page);
		var copy = StoredWeek(1001, 2026, 52);
		Assert.Equal(new long[] { 703, 701, 702 }, copy.Lines.Select(l => l.ActivityId));
		Assert.All(copy.Lines, l => Assert.All(l.Values, v => Assert.Equal(0, v)));
		Assert.Null(Dialog);
	}

	[Fact]
	public void LineDetailsShowSevenDaysAndSavedHoursReachTheOverview()
	{
		OpenProjectHours();
		OpenLine(5506, 50, 501, 602, 703);

		Assert.Contains("ma 07-12", Page);
		Assert.Contains("zo 13-12", Page);
		Assert.Contains("id='DayLineValue_6'", Page);

		// Values are indexed by the rows' day ids, 0 for ma 07-12 through 6 for zo 13-12. "7,5" is
		// stored as 7.5, so the line totals 6+6+4+6+7.5 = 29.50. The week shows 39.50, so its
		// other lines add 10.
		SaveDays("6", "6", "4", "6", "7,5", "0", "0");

		Assert.Equal(new[] { 6, 6, 4, 6, 7.5, 0, 0 }, StoredWeek(1001, 2026, 50).Lines[0].Values);
		Assert.Contains("29.50", Page);
		Assert.Contains("39.50", Page);
	}

	[Fact]
	public void LineThatIsNoLongerOnTheWeekShowsTheServersMessageAndNoSave()
	{
		OpenProjectHours();
		OpenLine(5506, 50, 501, 602, 703);
		// The line is removed from the store behind the open screen. Reopening it then finds the
		// line gone and shows no save button.
		StoredWeek(1001, 2026, 50).Lines.RemoveAll(l => l.ActivityId == 703);

		OpenLine(5506, 50, 501, 602, 703);

		Assert.Contains("Week 50 of 2026 has no such line.", Page);
		Assert.DoesNotContain("id='SaveProjectDetailsId'", Page);
	}

	[Fact]
	public void NewLineChosenThroughTheDropDownsIsListed()
	{
		OpenProjectHours();
		OpenLine(5506, 50, -1, -1, -1);
		Assert.Contains("<option value='501'>Intranet vernieuwing</option>", Page);

		Assert.Contains("<option value='602'>Bouw</option>", Jq.RefreshProjectHoursSubProjectDDL("SubProjectId", "501", "-99"));
		var activities = Jq.RefreshProjectHoursActivityDDL("ActivityId", "501", "602", "-99");
		Assert.Contains("<option value='704'>Testen</option>", activities);
		Assert.DoesNotContain("Programmeren", activities);

		// Inserting opens the new line's day entry. Going back returns to the overview, which now
		// lists activity 704.
		Send("ProjectHoursDetails_InsertNewLine", ("projectid", 501), ("subprojectid", 602), ("activityid", 704), ("projecthourid", 5506), ("werknemerid", 1001));
		Assert.Contains("id='DayLineValue_0'", Page);
		Tap("hybrid:GoBack");

		Assert.Contains("data-activityid=\"704\"", Page);
		Assert.Contains("Testen", Page);
	}

	[Fact]
	public void NotesAreSavedAndASubmittedWeekOpensReadOnly()
	{
		OpenProjectHours();

		// Status 294 saves the notes and keeps the week editable. 295 submits it: the week then
		// shows Ingediend, CanUpdate is False, and a line opened read-only shows spans instead of
		// inputs.
		SaveWeek(1001, 50, 5506, 294, "Vrijdag vrij");
		Assert.Contains(">Vrijdag vrij</textarea>", Page);
		SaveWeek(1001, 50, 5506, 295, "Vrijdag vrij");

		var week = StoredWeek(1001, 2026, 50);
		Assert.Equal((295L, "Vrijdag vrij"), (week.Status, week.Notes));
		Assert.Equal("False", Hidden("CanUpdate"));
		Assert.Contains("value='Ingediend'", Page);

		OpenLine(5506, 50, 501, 602, 703, isEditable: false);
		Assert.Contains("<span class=\"DayLineValueHtml\">6</span>", Page);
		Assert.DoesNotContain("DayLineValue_0", Page);
		Assert.DoesNotContain("id='SaveProjectDetailsId'", Page);
	}

	[Fact]
	public void DayValueThatIsNoNumberIsRefusedWithTheServersMessage()
	{
		OpenProjectHours();
		OpenLine(5506, 50, 501, 602, 703);

		// The asserted message shows -99 for the typed "zes", so the non-number reaches the server
		// as -99. The refused save leaves the stored first day at 6.
		SaveDays("zes", "6", "4", "6", "0", "0", "0");

		Assert.Equal("07-12-2026: -99 is not a number of hours from 0 to 24.", Dialog.Message);
		Assert.Equal(6, StoredWeek(1001, 2026, 50).Lines[0].Values[0]);
	}

	[Fact]
	public void OnlyAManagerApprovesAndNotHisOwnWeek()
	{
		OpenProjectHours();
		// The manager's own week 49 is already submitted. No approve button is offered, and a
		// direct save with 296 is refused with the server's message.
		Send("Week_registratie_module", ("employeeid", 1001), ("year", 2026), ("week", 49));
		Assert.Equal("5505", Hidden("ProjectHoursId"));
		Assert.DoesNotContain("btnrequesttransition296", Page);
		SaveWeek(1001, 49, 5505, 296, "");
		Assert.Equal("You cannot change the status of week 49 of 2026 from Ingediend to Goedgekeurd.", Dialog.Message);
		Dialog.Press("neutral");

		// Employee 1002's week 49 does offer the approve button. Approving changes only that
		// week's status, and 1001's week stays at 295.
		Send("Week_registratie_module", ("employeeid", 1002), ("year", 2026), ("week", 49));
		Send("Week_registratie_module", ("employeeid", 1002), ("year", 2026), ("week", 49));
		Assert.Contains("SetStatusFromButton('296')", Page);
		SaveWeek(1002, 49, 5512, 296, "Dinsdag naar de klant in Utrecht.");

		Assert.Equal(296, StoredWeek(1002, 2026, 49).Status);
		Assert.Equal(295, StoredWeek(1001, 2026, 49).Status);
		Assert.Contains("value='Goedgekeurd'", Page);
	}

	[Fact]
	public void WeekThatIsAlreadyRegisteredIsRefused()
	{
		OpenProjectHours();

		// Creating a week that already exists is refused with a dialog and leaves its three lines
		// unchanged.
		Send("ProjectHours_CreateWeek", ("employeeid", 1001), ("year", 2026), ("week", 50), ("copyfromexisting", "false"));

		Assert.Equal("Week 50 of 2026 has already been registered for Jan Jansen.", Dialog.Message);
		Assert.Equal(3, StoredWeek(1001, 2026, 50).Lines.Count);
	}
}
