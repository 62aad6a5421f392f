using LandaLia.Common.Models.Login;

namespace LandaLia.Tests;

/// <summary>The remember-me value that a direct login at start rests on.</summary>
public class RememberMeTests
{
	[Fact]
	public void StoredValueReadsBackTheSameLogin()
	{
		Login_Models.Language = "nl";
		// Base64 of this password holds a '+', which a query string reads as a space.
		var stored = new Login_Models { Username = "jansen", Password = "Wacht~~~1", RememberMe = false }.EncryptFile();

		var read = new Login_Models();
		Assert.True(read.IsInitDisplayCorrect(stored));
		Assert.Equal(("jansen", "Wacht~~~1", false), (read.Username, read.Password, read.RememberMe));
	}

	[Fact]
	public void DamagedValueIsRefused()
	{
		Login_Models.Language = "nl";
		var stored = new Login_Models { Username = "manager", Password = "Geheim123!", RememberMe = true }.EncryptFile();
		var damaged = "A" + stored.Substring(1, stored.Length - 2) + "B";

		Assert.False(new Login_Models().IsInitDisplayCorrect(damaged));
		Assert.False(new Login_Models().IsInitDisplayCorrect("not a stored login"));
	}
}
