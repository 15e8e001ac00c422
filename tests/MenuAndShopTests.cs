/*
 * Drives the menu and shop through taps, swipes, the back key and frame steps, then checks
 * positions, flags, active objects, saved PlayerPrefs values and the coin total. Each test opens
 * from the freshly started scene that GameTest's constructor builds, so purchases begin from zero
 * coins unless a test sets TotalCoin.
 */
using UnityEngine;
using Xunit;

public class MenuAndShopTests : GameTest
{
	/// <summary>
	/// The camera's menu position, compared exactly after the shop closes.
	/// </summary>
	static readonly Vector3 menuView = new Vector3(0, 14, -11.757785f);

	[Fact]
	public void SwipesSlideTheMenuAndItsGuiButtonSetsAlive()
	{
		Transform sliding = Place("SlidingMenu");
		// The finger moving left sends Sliding to the right point, and drags MenuSliding left while it moves.
		Game.Swipe(new Vector2(-60, 0));
		Assert.True(Place("DragMenu").position.x < 0);
		// 1.5 s of frames is enough for the menu to reach its point.
		Game.Wait(1.5f);
		Assert.True(sliding.position == Place("RightPoint").position);
		Game.Swipe(new Vector2(60, 0));
		Game.Wait(1.5f);
		Assert.True(sliding.position == Place("MidPoint").position);
		// A swipe the other way while it is still sliding out of the middle does not stop it.
		Game.Swipe(new Vector2(-60, 0));
		Game.Swipe(new Vector2(60, 0));
		Game.Wait(1.5f);
		Assert.True(sliding.position == Place("RightPoint").position);

		// Menu's button has no label; it sets Alive and leaves the menu set.
		Tap("");
		Assert.True(PlayerMain.Alive);
		Assert.True(PlayerMain.Menu);
	}

	[Fact]
	public void ShopOpensFromTheMenuAndExitOrTheBackKeyCloseIt()
	{
		Transform camera = Place("Camera");
		foreach (bool backKey in new[] { false, true })
		{
			Tap("Shop");
			Assert.Equal(41, camera.position.y);
			Assert.True(PlayerMain.Shop);
			Assert.True(Find("ShopList").activeSelf && Find("ShopElements").activeSelf);
			Assert.False(Find("ShopLight").activeSelf);
			if (backKey)
				Game.Key(KeyCode.Escape);
			else
				Tap("Exit");
			Assert.True(camera.position == menuView);
			Assert.True(PlayerMain.Menu);
			Assert.False(PlayerMain.Shop);
			Assert.False(Find("ShopList").activeSelf || Find("ShopElements").activeSelf);
			// The light is checked only after one more frame step, not at once after closing.
			Game.Step();
			Assert.True(Find("ShopLight").activeSelf);
		}
	}

	[Fact]
	public void DragsScrollTheListAndBegunokTowardTheirEnds()
	{
		Tap("Shop");
		Transform list = Place("ShopList"), begunok = Place("Begunok");
		// Distances are taken just before each swipe, so a swipe only has to bring list and
		// Begunok closer to the end point, not onto it; dragging up moves them toward the Down
		// points, dragging down toward the Up ones.
		float listToDown = (list.position - Place("DirectionDown").position).magnitude;
		float begunokToDown = (begunok.position - Place("BegunokDown").position).magnitude;
		Game.Swipe(new Vector2(0, 60));
		Assert.True((list.position - Place("DirectionDown").position).magnitude < listToDown);
		Assert.True((begunok.position - Place("BegunokDown").position).magnitude < begunokToDown);

		float listToUp = (list.position - Place("DirectionUp").position).magnitude;
		float begunokToUp = (begunok.position - Place("BegunokUp").position).magnitude;
		Game.Swipe(new Vector2(0, -60));
		Assert.True((list.position - Place("DirectionUp").position).magnitude < listToUp);
		Assert.True((begunok.position - Place("BegunokUp").position).magnitude < begunokToUp);
	}

	[Fact]
	public void CoinsBuyTheSkinTheUnlocksAndStealthUpgrades()
	{
		Tap("Shop");
		// Too few coins: nothing is bought, and the NEC window shows for 1.3 s.
		Tap("ToxicPrice");
		Assert.Equal(0, PlayerPrefs.GetInt("ToxicSold"));
		Assert.True(Find("NECWindow").activeSelf);
		Game.Wait(1.2f);
		Assert.True(Find("NECWindow").activeSelf);
		Game.Wait(0.2f);
		Assert.False(Find("NECWindow").activeSelf);

		PlayerMain.TotalCoin = 11100;
		// Its output is discarded; the next Show is the one searched for the purchase's Sold
		// sound.
		Game.Show();
		Tap("ToxicPrice");
		Assert.Contains("sound Sold", Game.Show());
		Assert.False(Find("ToxicPrice").activeSelf);
		Assert.True(Find("ToxicEquip").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("Skin"));
		Assert.Equal(1, PlayerPrefs.GetInt("ToxicSold"));
		// 11100 - 10100 means the skin cost 1000, and Skin is saved as 2.
		Assert.Equal(10100, PlayerMain.TotalCoin);

		Tap("AdPrice");
		Tap("DoublePrice");
		Assert.Equal(1, PlayerPrefs.GetInt("AdSold"));
		Assert.Equal(1, PlayerPrefs.GetInt("DoubleSold"));
		Assert.True(Find("AdEquip").activeSelf && Find("DoubleEquip").activeSelf);
		// Ad and Double together take the other 10000, leaving 100 for the first stealth upgrade,
		// which ends at 0.
		Assert.Equal(100, PlayerMain.TotalCoin);

		Tap("StealthPrice0");
		Assert.Equal(1, PlayerPrefs.GetInt("StealthLevel"));
		Assert.False(Find("StealthPrice0").activeSelf);
		Assert.True(Find("StealthPrice1").activeSelf);
		Assert.Equal(0, PlayerMain.TotalCoin);
	}

	[Fact]
	public void FirstTapBuysAnActiveItemAndTheSecondShowsOnlyItsSlot()
	{
		string[] buttons = { "RageBuy", "FreezerBuy", "StealthBuy", "EmpBuy" };
		string[] slots = { "RageSlot", "FreezerSlot", "StealthSlot", "EmpSlot" };
		Tap("Shop");
		for (int i = 0; i < 4; i++)
		{
			Tap(buttons[i]);
			Assert.False(Find(slots[i]).activeSelf);
			Tap(buttons[i]);
			// After the second tap only slot i is active, so each buy hides the slots the earlier
			// items showed.
			for (int j = 0; j < 4; j++)
				Assert.Equal(i == j, Find(slots[j]).activeSelf);
		}
	}

	[Fact]
	public void PassiveButtonsGoFromBuyToEquipToUnequipAndBack()
	{
		Tap("Shop");
		// Each tap hides the tapped button and shows the next one, and unEquip brings Equip back,
		// so the three form a cycle.
		Tap("Buy");
		Assert.False(Find("Buy").activeSelf);
		Assert.True(Find("Equip").activeSelf);
		Tap("Equip");
		Assert.False(Find("Equip").activeSelf);
		Assert.True(Find("unEquip").activeSelf);
		Tap("unEquip");
		Assert.True(Find("Equip").activeSelf);
		Assert.False(Find("unEquip").activeSelf);
	}

	[Fact]
	public void SavedSkinPicksThePlayersMaterials()
	{
		PlayerPrefs.SetInt("Skin", 3);
		// One frame step is enough for the saved skin 3 to set the bee materials.
		Game.Step();
		Assert.Equal("BeeWheel", Find("Wheel").renderer.material.name);
		Assert.Equal("BeeEye", Find("Eye").renderer.material.name);
		Assert.Equal("BeeLight", Find("PlayerLight").renderer.material.name);
	}
}
