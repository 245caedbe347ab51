/*
 * Sets up the Soomla store with one lifetime, non-consumable good for each ID in purchaseIDs, then
 * subscribes to the store events. A completed market purchase is matched against the first three
 * IDs to unlock backgrounds, toppings or ad removal through Utils. The other handlers log the
 * event and append it to s. SoomlaTest is the IStoreAssets object that builds the goods array the
 * store reads back through GetGoods.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;


public class SoomlaFoo : MonoBehaviour {
	/// <summary>
	/// Order matters here: index 0 unlocks backgrounds, 1 unlocks toppings and 2 removes ads.
	/// OnMarketPurchase reads all three indices, so the array needs at least three entries.
	/// </summary>
	public string[] purchaseIDs;

	/// <summary>
	/// Collects a running log of store events. Messages are joined with no separator.
	/// </summary>
	private string s = "<nothing>";

	void Start(){
		Debug.Log("Initialize Soomla Foo Purchase Items No-" + purchaseIDs.Length);
		// The assets are built from purchaseIDs at this point, so the IDs must be set in the
		// inspector before Start runs.
		SoomlaStore.Initialize(new Soomla.SoomlaTest(purchaseIDs));

		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
		StoreEvents.OnItemPurchased += OnItemPurchased;
		StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;
		StoreEvents.OnRestoreTransactionsFinished += OnRestoreTransactionsFinished;
	}

	public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi){
		Debug.Log("OnMarketPurchaseStarted: " + pvi.ItemId);
		s = s + "OnMarketPurchaseStarted: " + pvi.ItemId;
	}

	public void OnItemPurchaseStarted(PurchasableVirtualItem pvi){
		Debug.Log("OnItemPurchaseStarted: " + pvi.ItemId);
		s = s + "OnItemPurchaseStarted: " + pvi.ItemId;
	}

	public void OnMarketPurchase(PurchasableVirtualItem pvi, string item, Dictionary<string, string> parameters){
		Debug.Log("OnMarketPurchase: " + pvi.ItemId);

		// The three checks are separate ifs, not else-ifs, so duplicate IDs in the array would
		// trigger more than one unlock for a single purchase.
		if(pvi.ItemId == purchaseIDs[0]){
			Debug.Log("First Purchase");
			GSSdk.Instance.LogScreen("Backgrounds Successful Purchased");
			Utils.unlockBackgrounds();
		}

		if(pvi.ItemId == purchaseIDs[1]){
			Debug.Log("First Purchase");
			GSSdk.Instance.LogScreen("Toppings Successful Purchased");
			Utils.unlockToppings();
		}

		if(pvi.ItemId == purchaseIDs[2]){
			Debug.Log("First Purchase");
			GSSdk.Instance.LogScreen("RemoveAds Successful Purchased");
			Utils.unlockRemoveAds();
		}

		s = s + "OnMarketPurchase: " + pvi.ItemId;
	}

	public void OnItemPurchased(PurchasableVirtualItem pvi, string item){
		Debug.Log("OnItemPurchased: " + pvi.ItemId);
		s = s + "OnItemPurchased: " + pvi.ItemId;
	}

	public void OnStoreControllerInitialized(){
		Debug.Log("OnStoreControllerInitialized");
		s += "OnStoreControllerInitialized";
	}

	public void OnUnexpectedErrorInStore(string err){
		Debug.Log("OnUnexpectedErrorInStore" + err);
		s = s + "OnUnexpectedErrorInStore" + err;
	}

	/// <summary>
	/// Restoring unlocks nothing in this handler. A successful restore only shows a message, and a
	/// failed one does nothing.
	/// </summary>
	public void OnRestoreTransactionsFinished(bool success){
		if(success){
			TestingSDK.showMessageDialog("Items restored successfully.");
		}
	}
}

namespace Soomla
{
	public class SoomlaTest : IStoreAssets{
		/// <summary>
		/// The array is static, so each new SoomlaTest replaces the goods that every instance
		/// returns.
		/// </summary>
		public static VirtualGood[] goods;

		public SoomlaTest( string[] purchases){

			goods = new VirtualGood[purchases.Length];

			for(int i =0; i < purchases.Length ;i++){

				// Every good gets the same name, description and price of 0.99. Only the ID
				// differs, and it serves as both the good's item ID and the market product ID.
				goods[i] = new LifetimeVG(
					"No Ads", 						// name
					"Test purchase of MANAGED item.",		    // description
					purchases[i],						// item id
					            		
					new PurchaseWithMarket (				// the way this virtual good is purchased
				new MarketItem(
								purchases[i],
								MarketItem.Consumable.NONCONSUMABLE,
								0.99))
					);

									Debug.Log("purchaseID:"+purchases[i]);
								}

			Debug.Log("Constructor Ends ..!");
			Debug.Log("Soomla Test Num of Purchase items in Goods Array- " + goods.Length);
		}
		
		/// <summary>
		/// Version 0, with no currencies, packs or categories: the store holds only the goods built
		/// above.
		/// </summary>
		public int GetVersion() {
			return 0;
		}
		
		public VirtualCurrency[] GetCurrencies() {
			return new VirtualCurrency[]{
			};
		}
		
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[]{
			};
		}
		public VirtualCategory[] GetCategories(){

			return new VirtualCategory[]{

			};
		}
		
		/// <summary>
		/// Returns the static array from the most recent constructor call.
		/// </summary>
		public VirtualGood[] GetGoods() {
				Debug.Log("Get Goods call !");

				return goods;
	}
	}
}
