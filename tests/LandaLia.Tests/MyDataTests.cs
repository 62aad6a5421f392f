/*
 * Exercises the my-data and my-contacts pages for employee 1001. Tiles are tapped, and the posts
 * that the page scripts make are rebuilt by hand as Send calls. Results are checked in the
 * rendered HTML and directly in the back end's user tables and employee record. Picture tests send
 * OpenCamera or OpenGallery and then hand the host a file path, as the device's picker would.
 * Tests that add or remove rows rely on the seeded data: seven contact rows, so the next new
 * contact gets id 8.
 */
using Android.App;
using ApiServer.Routes;

namespace LandaLia.Tests;

/// <summary>My data (address, marital status, history, photo) and my contacts, as the manager uses them.</summary>
public class MyDataTests : AppTest
{
	public MyDataTests(BackEnd backEnd) : base(backEnd)
	{
	}

	/// <summary>
	/// Returns the store's table by name. It is the live table, so rows removed from it here vanish
	/// for the server as well.
	/// </summary>
	UserTable Table(string name) => UserDataRoutes.Table(BackEnd.Store, name);

	/// <summary>The edit page's SendFormValues: its fields in form order (startdatumText left out).</summary>
	void SaveMyData(string startDate, string street)
	{
		// The keys match the edit form's field names. startDate is the date from which the new
		// address applies. Country 151 and marital status 2 are the values the seeded record
		// already holds, so only the street and date differ from the stored data.
		Send("My_data_SaveEdit", ("werknemerid", 1001), ("startdatum", startDate), ("straatnaam", street), ("huisnummer", "9"),
			("postcode", "3581 AC"), ("woonplaats", "Utrecht"), ("land", 151), ("emailadres", "jan.jansen@example.com"),
			("telefoonnummer", "030-2718281"), ("mobielnummer", "06-41234567"), ("burgerlijkestaat", 2));
	}

	/// <summary>The contact form's SendFormValues: hidden keys, then every dt&lt;Type&gt;_&lt;field&gt; input in form order.</summary>
	void SaveContact(long id, string name, string phone)
	{
		// The table, key column and parent column names travel with each save so the server knows
		// which record and parent to write. Each field key carries a type prefix before the column
		// name. An id of -1 means a new record, and each date is sent both as an ISO value and as
		// its display Text twin.
		Send("My_Contacts_Save", ("tablename", "relatiegegevens"), ("primaykeyfieldname", "relatiegegevensid"), ("parentkeyfieldname", "werknemerid"),
			("dtLong_relatiegegevensid", id), ("dtLong_werknemerid", 1001), ("dtString_naam", name), ("dtInteger_relatie", 3),
			("dtString_telefoonnummer", phone), ("dtString_emailadres", ""), ("dtDate_geboortedatum", "1957-05-03"), ("dtDate_geboortedatumText", "03-05-1957"),
			("dtDate_huwelijksdatum", ""), ("dtDate_huwelijksdatumText", ""), ("dtBoolean_noodcontact", "false"));
	}

	[Fact]
	public void MyDataFromTheTileShowsPhotoAddressMailPhonesAndMaritalStatus()
	{
		StartOnDashboard();
		Assert.Contains("id=\"My_data\" class=\"dashboardItem\"", Page);

		Tap("hybrid:My_data?");

		// The photo is embedded as a base64 PNG data URI taken straight from the store's employee
		// record.
		Assert.Contains("data:image/png;base64, " + BackEnd.Store.FindEmployee(1001).Photo, Page);
		Assert.Contains("<span>Biltstraat</span>", Page);
		Assert.Contains("<span>3572 BG</span>", Page);
		Assert.Contains("<span>Nederland</span>", Page);
		Assert.Contains("href=\"mailto:jan.jansen@example.com\"", Page);
		Assert.Contains("href=\"tel:030-2718281\"", Page);
		Assert.Contains("href=\"tel:06-41234567\"", Page);
		Assert.Contains("<span>Gehuwd</span>", Page);
	}

	[Fact]
	public void EditSavesANewAddressFromADateAndTheOldOneGoesToHistory()
	{
		StartOnDashboard();
		Tap("hybrid:My_data?");

		// The edit=1 query opens the edit page. The page must link its stylesheet and scripts by
		// bare file name, and each of those files must exist in the host's assets folder.
		Tap("hybrid:My_data?edit=1");

		Assert.Contains("<link rel=\"stylesheet\" href=\"style.css\" />", Page);
		Assert.Contains("<script type=\"text/javascript\" src=\"jquery331.txt\"></script>", Page);
		Assert.Contains("<script type=\"text/javascript\" src=\"customjs.txt\"></script>", Page);
		Assert.All(new[] { "style.css", "jquery331.txt", "customjs.txt" }, f => Assert.True(File.Exists(Path.Combine(AndroidHost.AssetsFolder, f))));
		Assert.Contains("<option value='151' selected='selected'>Nederland</option>", Page);
		Assert.Contains("<option value='2' selected='selected'>Gehuwd</option>", Page);
		Assert.Contains("value='Biltstraat'", Page);

		// After the save the my-data page shows the new street. History must list the previous
		// address with its old start date, but not the new address.
		SaveMyData("2027-01-01", "Nachtegaalstraat");

		Assert.Contains("<span>Nachtegaalstraat</span>", Page);
		Tap("hybrid:My_data_History");
		Assert.DoesNotContain("Nachtegaalstraat", Page);
		Assert.Contains("15-02-2026", Page);
		Assert.Contains("Biltstraat", Page);
	}

	[Fact]
	public void HistoryListsTheEarlierAddressesNewestFirst()
	{
		StartOnDashboard();
		Tap("hybrid:My_data?");

		Tap("hybrid:My_data_History");

		Assert.DoesNotContain("Biltstraat", Page);
		// Newest first is checked by position in the HTML: the later start date must come before
		// the earlier one, and the streets in the same order. The current street must not appear
		// in the history at all.
		var newer = Page.IndexOf("01-09-2023", StringComparison.Ordinal);
		var older = Page.IndexOf("01-04-2019", StringComparison.Ordinal);
		Assert.True(newer > 0 && older > newer);
		Assert.True(Page.IndexOf("Oudegracht", StringComparison.Ordinal) < Page.IndexOf("Kerkstraat", StringComparison.Ordinal));
		Assert.Contains("<span class=\"boldfont\">Ongehuwd</span>", Page);
	}

	[Theory]
	[InlineData("OpenCamera")]
	[InlineData("OpenGallery")]
	public void NewPhotoIsStoredAndMyDataShowsIt(string source)
	{
		// The expected stored value is the base64 text of the exact file bytes.
		var picture = Path.Combine(AndroidHost.AssetsFolder, "Images", "employee.png");
		var stored = Convert.ToBase64String(File.ReadAllBytes(picture));
		StartOnDashboard();
		Tap("hybrid:My_data?");

		Send(source, ("origin", "mydata"), ("employeeid", 1001));
		// ReturnPicture stands in for the camera or gallery result. The app is expected to upload
		// it to the store and then ask the page to refresh with Refresh_MyData.
		AndroidHost.ReturnPicture(picture);

		Assert.Equal(stored, BackEnd.Store.FindEmployee(1001).Photo);
		Assert.Contains("javascript:Refresh_MyData();", AndroidHost.JavascriptCalls);
		Tap("hybrid:My_data?");
		Assert.Contains("data:image/png;base64, " + stored, Page);
	}

	[Fact]
	public void PictureThatCannotBeLoadedIsNotSentInPlaceOfTheEarlierOne()
	{
		StartOnDashboard();
		Tap("hybrid:My_data?");
		Send("OpenGallery", ("origin", "mydata"), ("employeeid", 1001));
		AndroidHost.ReturnPicture(Path.Combine(AndroidHost.AssetsFolder, "Images", "employee.png"));
		// A first good upload, then ClearRecords, so the assertion sees only the calls made after
		// the second pick. That pick names a file that is not there, and no refresh call may
		// follow.
		AndroidHost.ClearRecords();

		Send("OpenGallery", ("origin", "mydata"), ("employeeid", 1001));
		AndroidHost.ReturnPicture(Path.Combine(AndroidHost.DataFolder, "removed.png"));

		Assert.DoesNotContain("javascript:Refresh_MyData();", AndroidHost.JavascriptCalls);
	}

	[Fact]
	public void AFileThatIsNoPictureIsRefusedWithTheServersMessage()
	{
		var before = BackEnd.Store.FindEmployee(1001).Photo;
		StartOnDashboard();
		Tap("hybrid:My_data?");

		Send("OpenGallery", ("origin", "mydata"), ("employeeid", 1001));
		// An XML file from the assets folder is sent as the picture. The server refuses it, its
		// message shows as the dialog, and the stored photo stays as it was.
		AndroidHost.ReturnPicture(Path.Combine(AndroidHost.AssetsFolder, "config.xml"));

		Assert.Equal("The photo must be a JPEG or PNG picture.", Dialog.Message);
		Assert.Equal(before, BackEnd.Store.FindEmployee(1001).Photo);
	}

	[Fact]
	public void SavingMyDataWithoutAStreetShowsTheServersRefusal()
	{
		// The row count is taken before the save, because a refused save must leave the table
		// unchanged.
		var rows = Table("persoonlijkegegevens").Rows.Count;
		StartOnDashboard();
		Tap("hybrid:My_data?edit=1");

		SaveMyData("2027-01-01", "");

		Assert.Equal("The field 'straatnaam' must be filled in.", Dialog.Message);
		Assert.Equal(rows, Table("persoonlijkegegevens").Rows.Count);
	}

	[Fact]
	public void MyContactsFromTheTileListsTheUsersContacts()
	{
		StartOnDashboard();
		Assert.Contains("id=\"My_contacts\" class=\"dashboardItem\"", Page);

		Tap("hybrid:My_contacts?");

		Assert.Contains("<span>Marieke Jansen</span>", Page);
		Assert.Contains("<span>Sem Jansen</span>", Page);
		Assert.Contains("<span>Henk Jansen</span>", Page);
		// A contact name that is not among this user's contacts must not be listed.
		Assert.DoesNotContain("Sanne de Vries", Page);
		// The emergency contact stands out.
		Assert.Contains("class=\"smallerfont boldfont\" onclick=\"My_Contacts_NewOrEdit('1');\"", Page);
		// The delete button's data attributes carry the table, record id and name, the same three
		// values the delete tests send with My_Contacts_Delete.
		Assert.Contains("data-tablename=\"relatiegegevens\" data-recordid=\"3\" data-name=\"Henk Jansen\"", Page);
	}

	[Fact]
	public void AddAContactFromTheFormWithItsDefaults()
	{
		StartOnDashboard();
		Tap("hybrid:My_contacts?");

		// Record id -1 opens an empty form for a new contact, with the hidden keys already filled:
		// new id -1 and parent employee 1001.
		Send("My_Contacts_NewOrEdit", ("recordid", -1));

		Assert.Contains("id='dtLong_relatiegegevensid' name='dtLong_relatiegegevensid' value='-1'", Page);
		Assert.Contains("id='dtLong_werknemerid' name='dtLong_werknemerid' value='1001'", Page);
		Assert.Contains("<option value='3'>Ouder</option>", Page);
		Assert.Contains("id='dtString_naam' name='dtString_naam' placeholder='' class='inputTextPass width100per required'   value=''", Page);

		SaveContact(-1, "Els Jansen", "030-1112233");

		Assert.Contains("<span>Els Jansen</span>", Page);
		// The store gives the first new contact id 8, one past the seven seeded rows. The date is
		// stored as sent in ISO form, not as the display text.
		var added = Table("relatiegegevens").Find(8);
		Assert.Equal(("Els Jansen", "1001", "1957-05-03"), (added["naam"].ToString(), added["werknemerid"].ToString(), added["geboortedatum"].ToString()));
	}

	[Fact]
	public void EditAContact()
	{
		StartOnDashboard();
		Tap("hybrid:My_contacts?");

		Send("My_Contacts_NewOrEdit", ("recordid", 2));

		Assert.Contains("value='Sem Jansen'", Page);
		Assert.Contains("<option value='2' selected='selected'>Kind</option>", Page);
		Assert.Contains("id='dtDate_geboortedatum' name='dtDate_geboortedatum' value='2024-03-02'", Page);

		SaveContact(2, "Sem Jansen", "06-99988877");

		Assert.Contains("<span>06-99988877</span>", Page);
		Assert.Equal("06-99988877", Table("relatiegegevens").Find(2)["telefoonnummer"].ToString());
	}

	[Fact]
	public void DeleteAContactAfterTheConfirmation()
	{
		StartOnDashboard();
		Tap("hybrid:My_contacts?");

		Send("My_Contacts_Delete", ("tablename", "relatiegegevens"), ("recordid", 3), ("name", "Henk Jansen"));
		// Pressing ok in the confirmation deletes the row and asks the page to reload with
		// My_Contacts(); the test then taps that list URL itself.
		Dialog.Press("ok");

		Assert.Null(Table("relatiegegevens").Find(3));
		Assert.Contains("javascript:My_Contacts();", AndroidHost.JavascriptCalls);
		Tap("hybrid:My_Contacts");
		Assert.DoesNotContain("Henk Jansen", Page);
	}

	[Fact]
	public void CancelledDeleteKeepsTheContact()
	{
		StartOnDashboard();
		Tap("hybrid:My_contacts?");

		Send("My_Contacts_Delete", ("tablename", "relatiegegevens"), ("recordid", 3), ("name", "Henk Jansen"));
		// Cancel leaves the row in place and only shows a toast.
		Dialog.Press("cancel");

		Assert.NotNull(Table("relatiegegevens").Find(3));
		Assert.Contains("Geannuleerd", AndroidHost.Toasts);
	}

	[Fact]
	public void DeletingAContactThatIsGoneSaysSo()
	{
		StartOnDashboard();
		Tap("hybrid:My_contacts?");
		// The row is removed from the live table before the delete is sent, so the server reports
		// the record as missing. That text arrives as a toast and no list reload is asked for.
		Table("relatiegegevens").Rows.Remove(Table("relatiegegevens").Find(3));

		Send("My_Contacts_Delete", ("tablename", "relatiegegevens"), ("recordid", 3), ("name", "Henk Jansen"));
		Dialog.Press("ok");

		Assert.Contains("Record 3 of 'relatiegegevens' does not exist.", AndroidHost.Toasts);
		Assert.DoesNotContain("javascript:My_Contacts();", AndroidHost.JavascriptCalls);
	}

	[Fact]
	public void SavingAContactWithoutANameShowsTheServersRefusal()
	{
		StartOnDashboard();
		Tap("hybrid:My_contacts?");
		Send("My_Contacts_NewOrEdit", ("recordid", -1));

		SaveContact(-1, "", "030-1112233");

		Assert.Equal("The field 'naam' must be filled in.", Dialog.Message);
		// Still the seven seeded rows: a refused add writes nothing.
		Assert.Equal(7, Table("relatiegegevens").Rows.Count);
	}
}
