using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests {
	[Fact]
	public void ACarIsBoughtWithEnoughGoldAndTheShopOpensWithTooLittle() {
		Play.Menu(15);
		Play.Tap("Play");
		Assert.Equal(1, Play.Count("You have 15 gold"));
		Play.Tap("Buy");
		// Fifteen less the car's 10 leaves 5.
		Assert.Equal(5, Play.Gold());
		Assert.Equal(1, EncryptedPlayerPrefs.GetInt("carOwn1"));
		Assert.Equal(2, Play.Count("Customize"));
		Play.Tap("Buy");
		// With 5 gold left, a second Buy finds too little gold and shows the not-enough message.
		Assert.Equal(1, Play.Count("You don't have enough gold to BUY"));
		Play.Tap("Back");
		Assert.Equal(1, Play.Count(">"));
		Play.Tap("Back");
		// Tasks prints the Play Games achievements, and buying the car reported one at 100%.
		Assert.Contains("ACHIEVEMENT_ID_PLACEHOLDER 100%", Play.Output(() => Play.Tap("Tasks")));
	}

	[Fact]
	public void AnUpgradeTakesItsCostAndTheShopOpensWithTooLittle() {
		Play.Menu(6);
		Play.Tap("Play");
		Play.Tap("Customize");
		Play.Tap("Upgrade (6 gold)");
		Assert.Equal(0, Play.Gold());
		Assert.Equal(2, EncryptedPlayerPrefs.GetInt("carT10"));
		// With 0 gold left, the next upgrade, at 9, is refused.
		Play.Tap("Upgrade (9 gold)");
		Assert.Equal(1, Play.Count("You don't have enough gold to UPGRADE"));
		Play.Tap("Back");
		Assert.Equal(1, Play.Count("Engine\nlevel 2"));
		Play.Tap("PLAY!");
		Assert.False(GameObject.Find("menu"));
	}

	[Fact]
	public void ArrowsMoveTheViewByThreeCarsWithinZeroToNine() {
		Play.Menu(0);
		Play.Tap("Play");
		Play.Tap(">");
		Play.Tap(">");
		Play.Tap(">");
		Engine.Run(1);
		Assert.Equal(0, Play.Count(">"));
		// Three > taps step the view 0, 3, 6, 9; at 9 the arrow is gone and car9 sits at x 150.
		Assert.Equal(150, Engine.drawn.Single(d => d.text == "car9").rect.x);
		Play.Tap("<");
		Engine.Run(1);
		Assert.Equal(150, Engine.drawn.Single(d => d.text == "car6").rect.x);
	}

	[Fact]
	public void APackAddsItsGoldOnlyWhenBillingPays() {
		Play.Menu(0);
		Play.Tap("Play");
		Play.Tap("Buy");
		Play.Tap("Buy 10 gold");
		Assert.Equal(0, Play.Gold());
		GooglePlayBilling.Pays = true;
		try {
			Play.Tap("Buy 50 gold");
		} finally {
			// Pays is static, so it is put back even if the tap throws, and later purchases stay
			// unpaid.
			GooglePlayBilling.Pays = false;
		}
		Assert.Equal(50, Play.Gold());
		Assert.Equal(1, Play.Count("You have 50 gold"));
	}

	[Fact]
	public void EveryPackCostsTwelveAndAHalfAGoldAndIsInTheCategory() {
		HOAssets assets = new HOAssets();
		Assert.Equal(4, assets.GetCurrencyPacks().Length);
		foreach (VirtualCurrencyPack pack in assets.GetCurrencyPacks()) {
			Assert.Equal(12.5, pack.PurchaseType.Price / pack.CurrencyAmount);
			Assert.Equal("gold", pack.CurrencyItemId);
			Assert.Contains(pack.ItemId, assets.GetCategories()[0].GoodItemIds);
		}
	}
}
