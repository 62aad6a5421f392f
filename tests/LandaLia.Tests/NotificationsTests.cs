/*
 * Checks the manager's notification list and its actions. Act sends the Notifications message with
 * an action string made of a verb (Approve, Close or Details) and a notification key. On the page
 * the same key follows "Notification_" in the element id. Success shows as a HideClosedDiv call
 * for that element and the key's absence when the list reloads, while server refusals come back as
 * dialogs. Several tests change the store after the list has loaded, so that the action meets the
 * changed state.
 */
using Android.App;
using ApiServer.Routes;

namespace LandaLia.Tests;

/// <summary>The manager's notifications: list, approve, hide, details.</summary>
public class NotificationsTests : AppTest
{
	/// <summary>
	/// Key of an absence request notification; the approve test checks the matching request, record
	/// 5002, in the absence data.
	/// </summary>
	const string PietsAbsenceRequest = "2005002_Piet de Vries_2";

	public NotificationsTests(BackEnd backEnd) : base(backEnd)
	{
	}

	void Act(string action) => Send("Notifications", ("action", action));

	[Fact]
	public void TileListsTheNotificationsWithTheFirstOneToOpen()
	{
		StartOnDashboard();

		Tap("hybrid:Notifications?");

		Assert.Contains($"id=\"Notification_{PietsAbsenceRequest}\"", Page);
		Assert.Contains("Het kantoor is op 24 en 31 december om 15.00 uur dicht.", Page);
	}

	[Fact]
	public void NoNotificationsSaysNoData()
	{
		StartOnDashboard();
		// An empty list needs both sources emptied: the manager keeps only employee 1001 and the
		// general notices are cleared.
		BackEnd.Store.FindUser(Manager).MyEmployees.RemoveAll(id => id != 1001);
		BackEnd.Store.Module<NotificationRoutes.NotificationsData>("notifications").Notices.Clear();

		Tap("hybrid:Notifications?");

		Assert.Contains("Geen gegevens beschikbaar", Page);
	}

	[Fact]
	public void ApprovingARequestHidesItsNotificationAndApprovesTheRequest()
	{
		StartOnDashboard();
		Tap("hybrid:Notifications?");

		// Approving must both hide the notification's element and set the absence request to
		// Approved in the store.
		Act($"Approve_{PietsAbsenceRequest}");

		Assert.Contains($"javascript:HideClosedDiv('Notification_{PietsAbsenceRequest}');", AndroidHost.JavascriptCalls);
		Assert.Equal(AbsenceRoutes.Approved, AbsenceRoutes.Data(BackEnd.Store).Requests.Single(r => r.Id == 5002).Status);
		Tap("hybrid:Notifications?");
		Assert.DoesNotContain(PietsAbsenceRequest, Page);
	}

	[Fact]
	public void HidingAnInfoNotificationRemovesIt()
	{
		StartOnDashboard();
		Tap("hybrid:Notifications?");

		Act("Close_301_Jan Jansen_3");

		Assert.Contains("javascript:HideClosedDiv('Notification_301_Jan Jansen_3');", AndroidHost.JavascriptCalls);
		Tap("hybrid:Notifications?");
		Assert.DoesNotContain("Notification_301_", Page);
	}

	[Fact]
	public void ApprovingWhatIsNoLongerOpenShowsTheServersMessage()
	{
		StartOnDashboard();
		Tap("hybrid:Notifications?");
		// The request is withdrawn in the store after the list was shown. The server then refuses
		// the approve, and the page receives no JavaScript call at all.
		AbsenceRoutes.Data(BackEnd.Store).Requests.Single(r => r.Id == 5002).Status = AbsenceRoutes.Withdrawn;

		Act($"Approve_{PietsAbsenceRequest}");

		Assert.Equal("Notification 2005002 is not open (any more).", Dialog.Message);
		Assert.Empty(AndroidHost.JavascriptCalls);
	}

	/// <summary>
	/// Each row gives a notification key, the employee id, the origin record id and a text the
	/// details page must contain. Details appends &amp;id= and &amp;originid= to the key, and
	/// GoBack must return to the list with the same notification.
	/// </summary>
	[Theory]
	[InlineData(PietsAbsenceRequest, "1002", "5002", "SaveAbsenceNewRequest_False")]
	[InlineData("6005512_Piet de Vries_6", "1002", "5512", "ProjectHoursId")]
	[InlineData("8000004_Piet de Vries_8", "1002", "4", "Maandafsluiting november")]
	public void DetailsOpenTheRequestAndGoBackReturnsToTheList(string notification, string employee, string record, string shown)
	{
		StartOnDashboard();
		Tap("hybrid:Notifications?");

		Act($"Details_{notification}&id={employee}&originid={record}");
		Assert.Contains(shown, Page);

		Tap("hybrid:GoBack");
		Assert.Contains($"id=\"Notification_{notification}\"", Page);
	}

	[Fact]
	public void DetailsOfASubmittedClaimOpenTheClaim()
	{
		StartOnDashboard();
		// The claim's status is set to 25 in the store before the list opens, so its
		// notification's details open the claim form.
		BackEnd.Store.Module<ExpensesRoutes.ExpensesData>("expenses").Claims.Single(c => c.Id == 4102).Status = 25;
		Tap("hybrid:Notifications?");

		Act("Details_5004102_Piet de Vries_5&id=1002&originid=4102");

		Assert.Contains("value='Piet de Vries'", Page);
		Assert.Contains("value='Jaarafsluiting'", Page);
	}

	[Fact]
	public void DetailsOfAnEmployeeOutsideTheListGiveTheDialogWhoseGoBackTheListHas()
	{
		StartOnDashboard();
		Tap("hybrid:Notifications?");
		// The employee leaves the manager's list after the list was shown. Details then give a
		// dialog instead, and pressing its button makes the app call GoBack(), which the list page
		// must define.
		BackEnd.Store.FindUser(Manager).MyEmployees.Remove(1002);

		Act($"Details_{PietsAbsenceRequest}&id=1002&originid=5002");

		Assert.StartsWith("De details van deze aanvraag kunnen hier niet bekeken worden", Dialog.Message);
		Dialog.Press("neutral");
		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
		Assert.Contains("function GoBack()", Page);
	}
}
