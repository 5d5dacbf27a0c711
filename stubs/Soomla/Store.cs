// Stand-in for Soomla Store, not the Soomla plug-in: it reads the catalog at set-up, gives and takes
// balances, and sells items bought with PurchaseWithMarket through the Google Play billing stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store {
	public static class SoomlaStore {
		public static void Initialize(IStoreAssets storeAssets) {
			foreach (VirtualItem item in storeAssets.GetCurrencies().Concat<VirtualItem>(storeAssets.GetGoods()).Concat(storeAssets.GetCurrencyPacks())) {
				StoreInfo.items[item.ItemId] = item;
			}
			UnityEngine.Object.DontDestroyOnLoad(new GameObject("CoreEvents"));
		}
	}

	public static class StoreInfo {
		internal static readonly Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();

		// An unknown id throws.
		public static VirtualItem GetItemByItemId(string itemId) {
			return items[itemId];
		}
	}

	public static class StoreInventory {
		// A negative amount takes away.
		public static void GiveItem(string itemId, int amount) {
			StoreInfo.GetItemByItemId(itemId).Give(amount);
		}

		public static void BuyItem(string itemId) {
			PurchasableVirtualItem item = (PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId);
			if (GooglePlayBilling.Purchase(item.PurchaseType.ProductId, item.PurchaseType.Price)) {
				item.Give(1);
				StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
			}
		}
	}

	public static class StoreEvents {
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate {};
	}
}
