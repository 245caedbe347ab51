// Stand-in for the Soomla store and the market's billing (not rebuilt): the store keeps the assets' goods;
// the market answers unpaid, so a purchase only starts, unless a test's own call sets marketPays.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public class MarketItem
	{
		public enum Consumable { NONCONSUMABLE, CONSUMABLE, SUBSCRIPTION }
		public string ProductId;
		/// <summary>
		/// Only the product id is kept; consumable and price are dropped, whereas Soomla's
		/// MarketItem keeps both.
		/// </summary>
		public MarketItem(string productId, Consumable consumable, double price) { ProductId = productId; }
	}

	public class PurchaseWithMarket
	{
		public MarketItem MarketItem;
		public PurchaseWithMarket(MarketItem marketItem) { MarketItem = marketItem; }
	}

	public class PurchasableVirtualItem
	{
		public string ItemId;
	}

	public class VirtualGood : PurchasableVirtualItem { }

	public class LifetimeVG : VirtualGood
	{
		/// <summary>
		/// Only the item id is kept; Soomla's LifetimeVG also keeps the name, description and
		/// purchase type.
		/// </summary>
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) { ItemId = itemId; }
	}

	public class VirtualCurrency { }
	public class VirtualCurrencyPack { }
	public class VirtualCategory { }

	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<string> OnUnexpectedErrorInStore;
		public static Action<bool> OnRestoreTransactionsFinished;

		internal static void Clear()
		{
			OnMarketPurchaseStarted = OnItemPurchaseStarted = null;
			OnMarketPurchase = null;
			OnItemPurchased = null;
			OnUnexpectedErrorInStore = null;
			OnRestoreTransactionsFinished = null;
			SoomlaStore.goods = new VirtualGood[0];
			StoreInventory.marketPays = false;
		}
	}

	public static class SoomlaStore
	{
		internal static VirtualGood[] goods = new VirtualGood[0];

		public static void Initialize(IStoreAssets assets)
		{
			goods = assets.GetGoods();
			Debug.Log("[store] Initialize " + goods.Length + " goods");
		}

		public static void RestoreTransactions()
		{
			Debug.Log("[store] RestoreTransactions");
			if (StoreEvents.OnRestoreTransactionsFinished != null) StoreEvents.OnRestoreTransactionsFinished(true);
		}
	}

	public static class StoreInventory
	{
		/// <summary>Only a test sets this: the market then answers that the purchase is paid.</summary>
		internal static bool marketPays;

		public static void BuyItem(string itemId)
		{
			PurchasableVirtualItem item = SoomlaStore.goods.FirstOrDefault(g => g.ItemId == itemId);
			Debug.Log("[store] BuyItem " + itemId + (marketPays ? " paid" : " unpaid"));
			// An unknown item id only logs and returns here, where Soomla throws
			// VirtualItemNotFoundException.
			if (item == null) return;
			if (StoreEvents.OnMarketPurchaseStarted != null) StoreEvents.OnMarketPurchaseStarted(item);
			if (!marketPays) return;
			if (StoreEvents.OnMarketPurchase != null) StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
			if (StoreEvents.OnItemPurchased != null) StoreEvents.OnItemPurchased(item, "");
		}
	}
}
