/*
 * Drives the payslip and directory screens end to end. Each test starts on the dashboard, then
 * taps a tile or sends a screen request. It checks the page HTML, the dialog, and the files and
 * intents the Android host records. Some tests first change the seeded store to reach the refusal
 * paths. The constants are seeded payslip record ids, used as the year drop-down's option values.
 */
using Android.App;
using Android.Content;
using ApiServer.Routes;
using LandaLia.Common.Functions;

namespace LandaLia.Tests;

/// <summary>Payslips (years, attachments, the PDF) and the employee directory (list, card, mail and call).</summary>
public class PayslipsAndDirectoryTests : AppTest
{
	// Seeded payslip records (Data/payslips.json): Jan Jansen 2026 / 2025, Anna Bakker 2026 / 2025.
	const int Jan2026 = 7102, Jan2025 = 7101, Anna2025 = 7301;

	public PayslipsAndDirectoryTests(BackEnd backEnd) : base(backEnd)
	{
	}

	[Fact]
	public void PayslipsTileShowsTheUsersYearsAndTheLatestYearsFiles()
	{
		StartOnDashboard();

		// The tile opens on this year's record, or else on the first the server lists (the latest):
		// on 2026 from the seed's year on.
		Tap("hybrid:Pay_slips?");

		Assert.Contains("<option value='1001' selected='selected'>Jan Jansen</option>", Page);
		// The 2026 record is preselected and 2025 is listed unselected. Only the selected year's
		// files are shown, so the 2025 annual statement is absent.
		Assert.Contains($"<option value='{Jan2026}' selected='selected'>2026</option>", Page);
		Assert.Contains($"<option value='{Jan2025}'>2025</option>", Page);
		Assert.Contains("data-name=\"Loonstrook_2026-11.pdf\"", Page);
		Assert.DoesNotContain("Jaaropgaaf_2025.pdf", Page);
	}

	[Fact]
	public void SwitchingEmployeeAndYearShowsThatYearsFiles()
	{
		StartOnDashboard();
		Tap("hybrid:Pay_slips?");

		// Switching the employee alone opens that employee's default year. Adding payslipId picks
		// the year, and the file list swaps to that year's attachments.
		Send("Pay_slips", ("employeeid", 1003));
		Assert.Contains("<option value='1003' selected='selected'>Anna Bakker</option>", Page);
		Assert.Contains("data-rowguid=\"5c550994-5272-439e-a335-3a625b4c6af7\" data-name=\"Loonstrook_2026-11.pdf\"", Page);

		Send("Pay_slips", ("employeeid", 1003), ("payslipId", Anna2025));
		Assert.Contains($"<option value='{Anna2025}' selected='selected'>2025</option>", Page);
		Assert.Contains("data-rowguid=\"e7bfeb2c-1776-4f26-b19f-ccd09e921629\" data-name=\"Loonstrook_2025-12.pdf\"", Page);
		Assert.DoesNotContain("Loonstrook_2026-11.pdf", Page);
	}

	[Fact]
	public void UserOutsideTheirOwnListGetsTheNotInYourListDialog()
	{
		StartOnDashboard();
		// Removing 1001 from the manager's own list makes the tile refuse at once with a dialog,
		// and no payslip page is rendered.
		BackEnd.Store.FindUser(Manager).MyEmployees.Remove(1001);

		Tap("hybrid:Pay_slips?");

		Assert.Equal(Translation_Functions.GetTranslation("General_User_Not_In_List"), Dialog.Message);
		Assert.DoesNotContain("id='Payslips'", Page);
	}

	[Fact]
	public void PayslipsOfAnEmployeeOutsideTheListAreRefusedWithTheServersMessage()
	{
		StartOnDashboard();
		Tap("hybrid:Pay_slips?");

		// Kees Visser (1004) is in the directory but in nobody's own list.
		Send("Pay_slips", ("employeeid", 1004));

		Assert.Contains("Employee 1004 is not in your list", Page);
		Assert.DoesNotContain("data-rowguid", Page);

		// The year drop-down's choice of his 2026 payslip.
		Send("Pay_slips", ("employeeid", 1004), ("payslipId", 7401));

		// A direct year choice is refused in the same way as the employee switch, with no
		// attachment rows.
		Assert.Contains("Employee 1004 is not in your list", Page);
		Assert.DoesNotContain("data-rowguid", Page);
	}

	[Fact]
	public void OpeningAPayslipDownloadsTheServersPdfAndViewsIt()
	{
		StartOnDashboard();
		Tap("hybrid:Pay_slips?");
		const string rowguid = "d30289e1-8023-4b74-853c-5c6c60a15da3", name = "Loonstrook_2026-11.pdf";

		// OpenPDF(elm): the file name is encoded once more than the rest.
		Send("OpenPDF", ("rowguid", rowguid), ("filename", Uri.EscapeDataString(name)));

		// The download lands in the host's Download folder under the unescaped name. Its bytes
		// must equal what the route generates for that attachment.
		var downloaded = Path.Combine(AndroidHost.DataFolder, "sdcard", "Download", name);
		var file = BackEnd.Store.Module<PayslipRoutes.PayslipData>("payslips").Attachments.Single(a => a.attfile_rowguid == rowguid);
		Assert.Equal(PayslipRoutes.Pdf(BackEnd.Store, file), File.ReadAllBytes(downloaded));
		// Exactly one intent is started, a PDF view of the downloaded file, and no toast appears.
		var view = Assert.Single(AndroidHost.StartedIntents);
		Assert.Equal((Intent.ActionView, "application/pdf", downloaded), (view.Action, view.Type, view.Data.FilePath));
		Assert.Empty(AndroidHost.Toasts);
	}

	[Fact]
	public void DirectoryTileListsEveryoneGroupedByInitial()
	{
		StartOnDashboard();

		Tap("hybrid:Employee_directory?");

		// Finds each marker's position in the page. None may be missing (-1), and the positions
		// must rise, so each initial's header comes before its names: Group_A, Anna Bakker,
		// Group_J, Jan Jansen and so on.
		var order = new[] { "id=\"Group_A\"", "Anna Bakker", "id=\"Group_J\"", "Jan Jansen", "id=\"Group_K\"", "Kees Visser", "id=\"Group_P\"", "Piet de Vries" }
			.Select(text => Page.IndexOf(text, StringComparison.Ordinal)).ToList();
		Assert.DoesNotContain(-1, order);
		Assert.Equal(order.OrderBy(i => i), order);
		Assert.Contains("data-employeeid=\"1004\" onclick=\"OpenEmployee(this)\"", Page);
	}

	[Fact]
	public void DetailsCardShowsPhotoAndDepartment()
	{
		StartOnDashboard();
		Tap("hybrid:Employee_directory?");

		Send("Employee_directory", ("employeeid", 1003));

		var anna = BackEnd.Store.FindEmployee(1003);
		Assert.Contains("<h4>Bakker, A.</h4>", Page);
		// The stored Base64 photo is inlined as a data URI. Employee 1002 has no photo, so the
		// asset placeholder is used instead.
		Assert.Contains("src=\"data:image/png;base64, " + anna.Photo + "\"", Page);
		Assert.Contains("<span>Sales</span>", Page);

		// Without a photo the card shows the placeholder.
		Send("Employee_directory", ("employeeid", 1002));
		Assert.Contains("src=\"file:///android_asset/Images/noavatar.png\"", Page);
	}

	[Fact]
	public void CardsMailAndPhoneLinksStartMailAndDial()
	{
		StartOnDashboard();
		// The card is opened by a direct request, without the directory tile. Each regex takes the
		// first mailto or tel href and gives an empty string if there is none.
		Send("Employee_directory", ("employeeid", 1002));
		var mail = System.Text.RegularExpressions.Regex.Match(Page, "href=\"(mailto:[^\"]+)\"").Groups[1].Value;
		var phone = System.Text.RegularExpressions.Regex.Match(Page, "href=\"(tel:[^\"]+)\"").Groups[1].Value;
		Assert.Equal(("mailto:p.devries@firma.example", "tel:+31301234568"), (mail, phone));

		Tap(mail);
		Tap(phone);

		// Collection demands exactly these two intents in tap order: a send with the address as
		// the email extra, then a dial of the tel URI.
		Assert.Collection(AndroidHost.StartedIntents,
			send =>
			{
				Assert.Equal(Intent.ActionSend, send.Action);
				Assert.Equal(new[] { "p.devries@firma.example" }, (string[])send.Extras[Intent.ExtraEmail]);
			},
			dial => Assert.Equal((Intent.ActionDial, "tel:+31301234568"), (dial.Action, dial.Data.ToString())));
	}
}
