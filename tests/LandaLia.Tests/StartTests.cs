/*
 * Covers app start and navigation: the first page, a login with the back end stopped, the back
 * button, and a cancelable dialog.
 */
using Android.App;
using LandaLia.Droid;

namespace LandaLia.Tests;

public class StartTests : AppTest
{
	public StartTests(BackEnd backEnd) : base(backEnd)
	{
	}

	[Fact]
	public void FirstStartShowsTheLoginPage()
	{
		Start();

		Assert.Contains("id='form_Login'", Page.Replace('"', '\''));
		Assert.Contains("id='Username'", Page);
		Assert.Contains("id='Password'", Page);
	}

	[Fact]
	public void LoginWithoutBackEndSaysItCannotConnect()
	{
		Start();
		BackEnd.Stop();
		// The finally restarts the back end even if Login throws, so it is running again after
		// this test.
		try
		{
			Login(Manager, ManagerPassword);
		}
		finally
		{
			BackEnd.Start();
		}

		Assert.Contains("javascript:SetLabelText('No connection with the server');", AndroidHost.JavascriptCalls);
	}

	[Fact]
	public void BackReturnsToTheEarlierPageAndLeavesTheAppOnTheFirst()
	{
		StartOnDashboard();

		AndroidHost.PressBack();
		Assert.Contains("id='Password'", Page);
		Assert.False(App.IsFinishing);

		AndroidHost.PressBack();
		Assert.True(App.IsFinishing);
	}

	[Fact]
	public async Task CancelableDialogClosedWithBackCompletesAsCancel()
	{
		Start();
		// With true as the third argument the dialog can be cancelled. Back closes it, and the
		// returned task completes with CANCEL.
		var result = new Show_Dialog(App).ShowDialog("", "Geen toegang tot de camera.", true);

		AndroidHost.PressBack();

		Assert.Null(Dialog);
		Assert.True(result.IsCompleted);
		Assert.Equal(Show_Dialog.MessageResult.CANCEL, await result);
	}
}
