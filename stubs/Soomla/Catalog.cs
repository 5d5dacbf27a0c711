// Stand-in for Soomla Store's catalog types, not the Soomla plug-in: the items that IStoreAssets
// hands to the store, each with its balance kept through PlayerPrefs.
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store {
	/// <summary>
	/// (no comment)
	/// </summary>
	public interface IStoreAssets {
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem {
		public string ItemId;

		// Names and descriptions are shown by nothing here.
		protected VirtualItem(string name, string description, string itemId) {
			ItemId = itemId;
		}

		public int GetBalance() {
			return PlayerPrefs.GetInt("balance." + ItemId);
		}

		internal virtual void Give(int amount) {
			PlayerPrefs.SetInt("balance." + ItemId, GetBalance() + amount);
		}
	}

	public class VirtualCurrency : VirtualItem {
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) {
		}
	}

	public class PurchaseWithMarket {
		public string ProductId;
		public double Price;

		public PurchaseWithMarket(string productId, double price) {
			ProductId = productId;
			Price = price;
		}
	}

	public abstract class PurchasableVirtualItem : VirtualItem {
		public PurchaseWithMarket PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId) {
			PurchaseType = purchaseType;
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem {
		protected VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType) {
		}
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem {
		public int CurrencyAmount;
		public string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType) {
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}

		// A pack is not held: each one given adds its currency.
		internal override void Give(int amount) {
			StoreInventory.GiveItem(CurrencyItemId, CurrencyAmount * amount);
		}
	}

	public class VirtualCategory {
		public List<string> GoodItemIds;

		/// <summary>
		/// The name is dropped in this stub, while Soomla's VirtualCategory keeps it in its Name
		/// field.
		/// </summary>
		public VirtualCategory(string name, List<string> goodItemIds) {
			GoodItemIds = goodItemIds;
		}
	}
}
