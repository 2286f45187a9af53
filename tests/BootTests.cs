using System.Globalization;
using Xunit;

public class BootTests
{
	[Fact]
	public void BootShowsTheMainMenuWithTheManagersMade()
	{
		TestGame.Boot();
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.Equal(20, GameR.weaponManager.weapons.Count);
		Assert.Equal(5, GameR.mapManager.maps.Count);
		Assert.Equal(7, PlayerRManager.player.curSelectedMainGun);
		Assert.Equal(0, PlayerRManager.player.curSelectedSubGun);
		Assert.Contains("MAIN MENU", Program.Screen());

		TestGame.Restart(untilMenu: false);       // the loading screen first, then the menu
		Assert.Equal(GameState.LOADING, GameR.gameState);
		Assert.Contains("LOADING", Program.Screen());
		Assert.Contains("MAIN MENU", TestGame.Run("wait 2"));

		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");   // a device that writes 0,1
		try {
			TestGame.Restart();
			Assert.Equal(0.1f, GameR.weaponManager.GetWeapon(0).getFRATES());
		} finally {
			CultureInfo.CurrentCulture = culture;
		}
	}
}
