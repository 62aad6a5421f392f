/*
 * Drives the expense claims (declaratie module) through the app's pages and checks the results
 * both in the HTML and in the back end's expenses module. That covers claim headers, claim lines,
 * receipts and status changes. The tests also check how the app reacts when the back end refuses a
 * save, when the server cannot be reached, and when the manifest lacks a permission. Receipts are
 * attached through the camera and gallery flows: the test writes a picture, then completes the
 * pending activity result through AndroidHost.ReturnPicture.
 */
using Android.App;
using ApiServer.Routes;
using LandaLia.Common.Functions;

namespace LandaLia.Tests;

/// <summary>The expense claims (declaratie module) of the manager and his employees, receipts included.</summary>
public class ExpensesTests : AppTest
{
	// Seed (stubs/ApiServer/Data/expenses.json): Jan's open claim 4101 (lines 51001-51003, total
	// 34.62, receipt 6a1d...), his paid claim 4001; Piet's open claim 4102; Anna's open claim 4103.
	const string Receipt = "6a1d2f0e-3c4b-4e58-9a71-0b2c3d4e5f60", ReceiptName = "Upload_02_12_2026_11_42.jpg";

	/// <summary>
	/// The base constructor resets the store and deletes the device's preferences, so each test
	/// starts from the seed claims.
	/// </summary>
	public ExpensesTests(BackEnd backEnd) : base(backEnd)
	{
	}

	ExpensesRoutes.ExpensesData Data => BackEnd.Store.Module<ExpensesRoutes.ExpensesData>("expenses");

	/// <summary>
	/// The total the page shows, written as the euro sign and two decimals.
	/// </summary>
	static string Money(double value) => "€ " + value.ToString("F2");

	/// <summary>On the dashboard, then the expenses tile: Jan's open claim.</summary>
	void OpenOwnClaim()
	{
		StartOnDashboard();
		Tap("hybrid:Declaratie_module?");
	}

	/// <summary>
	/// An empty line id opens the form for a new line, and an id opens that existing line of claim
	/// 4101.
	/// </summary>
	void OpenLine(object lineId) =>
		Send("Declaratie_module_NewOrEdit", ("employeeid", 1001), ("expenseid", 4101), ("expenseruleid", lineId), ("originid", ""), ("iseditable", "True"));

	/// <summary>The line form's SendFormValues for a new line of claim 4101.</summary>
	void SaveLine(string date, int type, string value) =>
		Send("SaveExpenseNewOrEdit_True", ("Employees", "Jan Jansen"), ("Date", date), ("DateText", ""), ("Type", type),
			("Notes", "Parkeren station"), ("Value", value), ("VATamount", ""), ("ExpenseId", 4101), ("ExpenseRuleId", 0));

	/// <summary>
	/// The origin id is empty for the open claim. For another employee's claim it is the claim id,
	/// which the page passes when it opens a claim by id.
	/// </summary>
	void SaveClaim(int employeeId, int status, int expenseId, string originId = "") =>
		Send("Declaratie_module_Save", ("employeeid", employeeId), ("status", status), ("ownreference", "Dienstreis Utrecht"),
			("notes", "December 2026"), ("originid", originId), ("expenseid", expenseId));

	void OpenReceipts()
	{
		OpenOwnClaim();
		Send("Declaratie_module_Ticket", ("employeeid", 1001), ("expenseid", 4101), ("originid", ""), ("iseditable", "True"));
	}

	[Fact]
	public void ClaimShowsItsLinesAndTotalForTheUserAndAnotherEmployee()
	{
		OpenOwnClaim();

		Assert.Contains("value='Klantbezoeken december'", Page);
		Assert.Contains("02-12-2026 : Kilometervergoeding", Page);
		Assert.Contains("09-12-2026 : Openbaar vervoer", Page);
		Assert.Contains(Money(34.62), Page);

		// Picking an employee shows that employee's open claim in place of Jan's.
		Send("Declaratie_module", ("employeeid", 1002));

		Assert.Contains("<option value='1002' selected='selected'>Piet de Vries</option>", Page);
		Assert.Contains("08-12-2026 : Thuiswerkdagen", Page);
		Assert.Contains(Money(9.60), Page);
		Assert.DoesNotContain("Kilometervergoeding", Page);
	}

	[Fact]
	public void UserOutsideTheirOwnListGetsTheNotInListDialogWhoseOkReturnsToTheDashboard()
	{
		Start();
		Login(ExpiringUser, ExpiringPassword);
		Tap("hybrid:Dashboard");
		// The first dashboard visit opens a dialog, which is dismissed through its neutral button
		// before the tile is tapped.
		Dialog.Press("neutral");

		Tap("hybrid:Declaratie_module?");

		Assert.Equal(Translation_Functions.GetTranslation("General_User_Not_In_List"), Dialog.Message);
		Dialog.Press("neutral");
		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
		// The dashboard page's GoBack().
		Tap("hybrid:Dashboard");
		Assert.Contains("id=\"dashbaordItemContainer\"", Page);
	}

	[Fact]
	public void SavedHeaderIsStoredAndSubmittedClaimMovesToTheHistory()
	{
		OpenOwnClaim();

		// Status 24 stores only the header; the claim stays open and the app reloads the module.
		SaveClaim(1001, 24, 4101);
		var claim = Data.Claims.Single(c => c.Id == 4101);
		Assert.Equal(("Dienstreis Utrecht", "December 2026", 24), (claim.Reference, claim.Notes, claim.Status));
		Assert.Contains("javascript:Declaratie_module();", AndroidHost.JavascriptCalls);

		Assert.Contains("onclick=\"SetStatusFromButton('25');\"", Page);
		SaveClaim(1001, 25, 4101);
		// This checks the claim object fetched above. It holds only while the back end changes
		// stored claims in place rather than replacing them.
		Assert.Equal(25, claim.Status);

		Tap("hybrid:Dashboard");
		Tap("hybrid:Declaratie_module?");
		// The submitted claim (status 25) is no longer open, so the module shows that there is
		// none.
		Assert.Contains("Er is geen openstaande declaratie", Page);
		Send("Declaratie_module_History", ("employeeid", 1001));
		Assert.Contains("data-recordid=\"4101\"", Page);
		Assert.Contains("<span>Ingediend</span>", Page);
	}

	[Fact]
	public void NewLineFormOffersTheTypesValidOnItsDate()
	{
		OpenOwnClaim();
		OpenLine("");

		Assert.Contains("<select id='Type'", Page);
		Assert.Contains(">Parkeren</option>", Page);
		Assert.DoesNotContain("Internetvergoeding", Page);

		// The date's onchange: the page asks for the types of the new date.
		var types = Jq.RefreshExpenseTypeDropDownList("Type", "2024-05-14", "");
		Assert.Contains(">Internetvergoeding</option>", types);
		Assert.Contains(">Kilometervergoeding (tarief t/m 2024)</option>", types);
		Assert.DoesNotContain("Thuiswerkdagen", types);
	}

	[Fact]
	public void SavedLineIsInTheClaimAndItsTotal()
	{
		OpenOwnClaim();
		OpenLine("");

		SaveLine("2026-12-10", 12, "5.40");

		var line = Data.Lines.Single(l => l.ClaimId == 4101 && l.Notes == "Parkeren station");
		// The VAT was sent empty, so 0.94 is what the back end computed for 5.40.
		Assert.Equal((5.40, 0.94), (line.MoneyValue, line.Vat));
		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
		Tap("hybrid:GoBack");
		Assert.Contains("10-12-2026 : Parkeren", Page);
		// 34.62 + 5.40 = 40.02, the new total after going back to the claim.
		Assert.Contains(Money(40.02), Page);
	}

	[Fact]
	public void TypeNotValidOnTheLineDateShowsTheServerMessage()
	{
		OpenOwnClaim();
		OpenLine("");

		// Internetvergoeding is offered for 2024 but not on 10 December 2026, so the back end
		// refuses the line.
		SaveLine("2026-12-10", 16, "30");

		Assert.Equal("The expense type 'Internetvergoeding' cannot be claimed on 10-12-2026.", Dialog.Message);
		// Claim 4101 still has its three seeded lines.
		Assert.Equal(3, Data.Lines.Count(l => l.ClaimId == 4101));
	}

	[Fact]
	public void ExistingLineOpensWithItsValues()
	{
		OpenOwnClaim();

		OpenLine(51002);

		Assert.Contains("value='2026-12-02'", Page);
		Assert.Contains("<option value='12' selected='selected'>Parkeren</option>", Page);
		Assert.Contains(">Parkeren Jaarbeurs</textarea>", Page);
		Assert.Contains("value='7.50'", Page);
		Assert.Contains("onclick='Declaratie_module_DeleteRule(\"51002\");'", Page);
	}

	[Fact]
	public void LineIsDeletedAfterOkAndKeptAfterCancel()
	{
		OpenOwnClaim();
		OpenLine(51002);

		// The app first asks for confirmation; cancel only shows a toast and leaves the line in
		// the store.
		Send("DeclaratieRule_module_Delete", ("recordid", 51002));
		Dialog.Press("cancel");
		Assert.Contains("Geannuleerd", AndroidHost.Toasts);
		Assert.Contains(Data.Lines, l => l.Id == 51002);

		Send("DeclaratieRule_module_Delete", ("recordid", 51002));
		Dialog.Press("ok");
		Assert.DoesNotContain(Data.Lines, l => l.Id == 51002);
		Assert.Contains("javascript:GoBack();", AndroidHost.JavascriptCalls);
		Tap("hybrid:GoBack");
		Assert.DoesNotContain("02-12-2026 : Parkeren", Page);
		// 34.62 - 7.50 = 27.12 once the Parkeren line is deleted.
		Assert.Contains(Money(27.12), Page);
	}

	[Fact]
	public void HistoryShowsHandledClaimsAndOpensOneReadOnly()
	{
		OpenOwnClaim();

		Send("Declaratie_module_History", ("employeeid", 1001));
		Assert.Contains("<span>Congres HR Rotterdam</span>", Page);
		Assert.Contains("<span>Uitbetaald</span>", Page);
		Assert.DoesNotContain("Klantbezoeken december", Page);

		// A paid claim opened from the history is not editable, so it has a back button and no
		// transition buttons.
		Send("Declaratie_module", ("employeeid", 1001), ("originid", 4001));
		Assert.Contains("data-expenseid=\"4001\" data-originid=\"4001\" data-iseditable=\"False\"", Page);
		Assert.Contains("17-09-2026 : Maaltijd onderweg", Page);
		Assert.Contains("onclick='GoBack();'", Page);
		Assert.DoesNotContain("btnrequesttransition", Page);

		Tap("hybrid:GoBack");
		Assert.Contains("<h4>Jan Jansen</h4>", Page);
		Assert.Contains("data-recordid=\"4001\"", Page);
	}

	[Fact]
	public void HistoryThatCannotBeLoadedShowsWhy()
	{
		OpenOwnClaim();

		// The back end's refusal is shown in the page in place of the list.
		Send("Declaratie_module_History", ("employeeid", 1004));
		Assert.Contains("Employee 1004 is not in your list.", Page);
		Assert.DoesNotContain("id=\"ListViewId\"", Page);

		// The back end is a fixture shared by the whole collection. It must be started again even
		// when the call throws, or the tests that follow find no server.
		BackEnd.Stop();
		try
		{
			Send("Declaratie_module_History", ("employeeid", 1001));
		}
		finally
		{
			BackEnd.Start();
		}
		// The page shows the app's can't-connect text instead of the history.
		Assert.Contains(Translation_Functions.GetTranslation("Geneal_Error_Cant_Connect_To_Server"), Page);
	}

	[Fact]
	public void ReceiptListShowsTheClaimsDocuments()
	{
		OpenReceipts();

		Assert.Contains($"data-rowguid=\"{Receipt}\" data-name=\"{ReceiptName}\"", Page);
	}

	[Theory]
	[InlineData("OpenCamera")]
	[InlineData("OpenGallery")]
	public void PictureIsAttachedAndTheListRefreshed(string method)
	{
		// The picture is written under the test's data folder, which the fixture deletes when the
		// collection ends.
		OpenReceipts();
		var picture = Path.Combine(AndroidHost.DataFolder, "bon.jpg");
		byte[] bytes = [0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x10, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0xFF, 0xD9];
		File.WriteAllBytes(picture, bytes);

		// The camera and the gallery both start an activity for a result. ReturnPicture then
		// either copies the picture to the camera's output file or hands its path to the gallery's
		// result.
		Send(method, ("employeeid", 1001), ("expenseid", 4101));
		AndroidHost.ReturnPicture(picture);

		// Both routes must attach the exact bytes written, under an Upload name built from digits.
		var attached = Data.Receipts.Single(r => r.ClaimId == 4101 && r.RowGuid != Receipt);
		Assert.Equal(bytes, attached.Content);
		Assert.Matches(@"^Upload_\d\d_\d\d_\d{4}_\d\d_\d\d\.jpg$", attached.Name);
		Assert.Contains("javascript:Refresh_Ticket();", AndroidHost.JavascriptCalls);
		Send("Declaratie_module_Ticket", ("employeeid", 1001), ("expenseid", 4101), ("originid", ""), ("iseditable", "True"));
		Assert.Contains($"data-rowguid=\"{attached.RowGuid}\"", Page);
	}

	[Fact]
	public void OpenedReceiptIsDownloadedAndShown()
	{
		OpenReceipts();
		var download = Path.Combine(AndroidHost.DataFolder, "sdcard", "Download", ReceiptName);
		// Deleted first, so the comparison below reads a file written in this run.
		File.Delete(download);

		Send("OpenImage", ("rowguid", Receipt), ("filename", ReceiptName));

		Assert.Equal(Data.Receipts.Single(r => r.RowGuid == Receipt).Content, File.ReadAllBytes(download));
		var view = Assert.Single(AndroidHost.StartedIntents, i => i.Action == Android.Content.Intent.ActionView);
		// The receipt is saved in the external Download folder and shown through a view intent
		// with the JPEG type.
		Assert.Equal(("image/jpeg", download), (view.Type, view.Data.FilePath));
	}

	[Fact]
	public void ReceiptIsDeletedAfterOk()
	{
		OpenReceipts();

		Send("Expenses_Ticket_DeleteFile", ("rowguid", Receipt), ("filename", ReceiptName));
		Dialog.Press("ok");

		Assert.DoesNotContain(Data.Receipts, r => r.RowGuid == Receipt);
		Assert.Contains("javascript:Refresh_Ticket();", AndroidHost.JavascriptCalls);
		Send("Declaratie_module_Ticket", ("employeeid", 1001), ("expenseid", 4101), ("originid", ""), ("iseditable", "True"));
		Assert.DoesNotContain(Receipt, Page);
	}

	[Fact]
	public void ClaimWithoutLinesCannotBeSubmitted()
	{
		OpenOwnClaim();
		// The lines are removed straight from the store, so the claim still shows as open but has
		// no lines when it is submitted.
		Data.Lines.RemoveAll(l => l.ClaimId == 4101);

		SaveClaim(1001, 25, 4101);

		Assert.Equal("A claim without lines cannot be submitted.", Dialog.Message);
		// The refused submit leaves the claim at status 24.
		Assert.Equal(24, Data.Claims.Single(c => c.Id == 4101).Status);
	}

	[Fact]
	public void ManagerApprovesAnotherEmployeesClaimButNotHisOwn()
	{
		OpenOwnClaim();
		// Both claims are submitted (25) first, because approval (26) is offered only for a
		// submitted claim.
		SaveClaim(1003, 25, 4103);
		SaveClaim(1001, 25, 4101);

		Send("Declaratie_module", ("employeeid", 1001), ("originid", 4101));
		// No approval button appears on the manager's own claim.
		Assert.DoesNotContain("SetStatusFromButton('26')", Page);

		Send("Declaratie_module", ("employeeid", 1003), ("originid", 4103));
		Assert.Contains("onclick=\"SetStatusFromButton('26');\"", Page);
		SaveClaim(1003, 26, 4103, "4103");
		Assert.Equal(26, Data.Claims.Single(c => c.Id == 4103).Status);
	}

	[Fact]
	public void GalleryNeedsPermissionToReadStorage()
	{
		OpenReceipts();
		var assets = AndroidHost.AssetsFolder;
		var root = Directory.CreateTempSubdirectory("landalia-manifest").FullName;
		try
		{
			// The copy has to sit where the real manifest sits relative to an Assets folder, in
			// Properties next to it. Pointing AssetsFolder at the new Assets folder then makes the
			// permission check read the copy.
			Directory.CreateDirectory(Path.Combine(root, "Properties"));
			var manifest = File.ReadAllLines(Path.Combine(assets, "..", "Properties", "AndroidManifest.xml"));
			File.WriteAllLines(Path.Combine(root, "Properties", "AndroidManifest.xml"), manifest.Where(l => !l.Contains("READ_EXTERNAL_STORAGE")));
			AndroidHost.AssetsFolder = Directory.CreateDirectory(Path.Combine(root, "Assets")).FullName;

			Send("OpenGallery", ("employeeid", 1001), ("expenseid", 4101));
		}
		finally
		{
			// AssetsFolder is static, so it is restored before the asserts, while the temporary
			// folder still exists.
			AndroidHost.AssetsFolder = assets;
			Directory.Delete(root, true);
		}

		Assert.Equal("De app heeft toestemming nodig om de bibliotheek te lezen", Dialog.Message);
		// Without the permission no intent is started, so no gallery is opened.
		Assert.Empty(AndroidHost.StartedIntents);
	}
}
