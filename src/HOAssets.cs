/*
 * Defines a Soomla store catalog with one virtual currency, gold, and four packs that add gold
 * when bought through the platform market. Static fields build the currency, the packs and one
 * category once. The IStoreAssets getters hand them to the store in arrays. Each pack refers to
 * the currency by the shared GOLD_ITEM_ID string rather than by the GOLD object.
 */
using UnityEngine;
using System.Collections.Generic;

using Soomla.Store;


public class HOAssets:IStoreAssets {
    /// <summary>
    /// Every pack passes this string as its currency, so it must stay equal to the ID given to GOLD
    /// below.
    /// </summary>
    public const string GOLD_ITEM_ID = "gold";
	//Product Ids
	public const string gold_pack_10_PRODUCT_ID = "gold_pack_10";

	public const string gold_pack_50_PRODUCT_ID = "gold_pack_50";

	public const string gold_pack_250_PRODUCT_ID = "gold_pack_250";

	public const string gold_pack_1000_PRODUCT_ID = "gold_pack_1000";

	//Virtual Currency
	public static VirtualCurrency GOLD = new VirtualCurrency(
			                         "Gold",      
			                         "",          
			                         GOLD_ITEM_ID 
							);
	
	//Currency Packs

	public static VirtualCurrencyPack gold_pack_10 = new VirtualCurrencyPack(
	                                         "10 Gold Pack",                                           // name
	                                         "10 Gold Pack",                                           // description
	                                         "gold_pack_10",                                           // item id
	                                         10,                                                // number of currencies in the pack
	                                         GOLD_ITEM_ID,                                         // the currency associated with this pack
	                                         new PurchaseWithMarket(gold_pack_10_PRODUCT_ID, 125)  // purchase type and product id
	);

	/// <summary>
	/// The item ID and the market product ID here are the same constant, as in the 250 and 1000
	/// packs. The 10 pack spells the same string out instead.
	/// </summary>
	public static VirtualCurrencyPack gold_pack_50 = new VirtualCurrencyPack(
	                                         "50 Gold Pack", 
	                                         "50 Gold Pack", 
	                                         gold_pack_50_PRODUCT_ID, 
	                                         50, 
	                                         GOLD_ITEM_ID, 
	                                         new PurchaseWithMarket(gold_pack_50_PRODUCT_ID, 625)
	);

	/// <summary>
	/// The second PurchaseWithMarket argument is 12.5 times the gold amount in every pack: 10 gives
	/// 125, 50 gives 625, 250 gives 3125 and 1000 gives 12500.
	/// </summary>
	public static VirtualCurrencyPack gold_pack_250 = new VirtualCurrencyPack(
	                                          "250 Gold Pack", 
	                                          "250 Gold Pack", 
	                                          gold_pack_250_PRODUCT_ID, 
	                                          250, 
	                                          GOLD_ITEM_ID, 
	                                          new PurchaseWithMarket(gold_pack_250_PRODUCT_ID, 3125)
	);

	public static VirtualCurrencyPack gold_pack_1000 = new VirtualCurrencyPack(
	                                           "1000 Gold Pack", 
	                                           "1000 Gold Pack", 
	                                           gold_pack_1000_PRODUCT_ID, 
	                                           1000,
	                                           GOLD_ITEM_ID, 
	                                           new PurchaseWithMarket(gold_pack_1000_PRODUCT_ID, 12500)
	);
	/** Categories **/
	// General
	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
	                                    "General", new List<string>(new string[] {
		gold_pack_10_PRODUCT_ID, gold_pack_50_PRODUCT_ID, gold_pack_250_PRODUCT_ID, gold_pack_1000_PRODUCT_ID
	}));


    /// <summary>
    /// Returns the constant 0 on every call.
    /// </summary>
    public int GetVersion() {
        return 0;
    }

    public VirtualCurrency[] GetCurrencies() {
        return new VirtualCurrency[]{
			GOLD
		};
    }

    /// <summary>
    /// No virtual goods are defined; the catalog holds only the currency and its packs.
    /// </summary>
    public VirtualGood[] GetGoods() {
        return new VirtualGood[]{};
    }

    /// <summary>
    /// Lists the packs from smallest to largest. Each call builds a new array over the same static
    /// pack objects.
    /// </summary>
    public VirtualCurrencyPack[] GetCurrencyPacks() {
        return new VirtualCurrencyPack[]{
			gold_pack_10,
			gold_pack_50,
			gold_pack_250,
			gold_pack_1000
		};
    }

    /// <summary>
    /// The General category names the packs by their product-ID constants, whose values match each
    /// pack's item ID.
    /// </summary>
    public VirtualCategory[] GetCategories() {
        return new VirtualCategory[]{
			GENERAL_CATEGORY
		};
    }
}
