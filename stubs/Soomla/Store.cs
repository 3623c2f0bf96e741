// Stand-in for the Soomla store library (a billing service): SoomlaStore, StoreEvents,
// StoreInventory and the virtual goods. The market answers unpaid unless a test's own call sets
// PurchaseWithMarket.MarketPays; nothing in the game or the player sets it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		VirtualGood[] GetGoods ();
	}

	public class PurchaseWithMarket
	{
		public static bool MarketPays;
		public readonly string ProductId;
		public readonly double Price;
		public PurchaseWithMarket (string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}
	}

	public class PurchasableVirtualItem
	{
		public readonly string ID;
		public readonly PurchaseWithMarket PurchaseType;
		public PurchasableVirtualItem (string id, PurchaseWithMarket purchaseType)
		{
			ID = id;
			PurchaseType = purchaseType;
		}
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood (string id, PurchaseWithMarket purchaseType) : base (id, purchaseType) { }
	}

	public class VirtualItemNotFoundException : UnityException
	{
		public VirtualItemNotFoundException (string itemId) : base ("No virtual item with id " + itemId)
		{
			Data ["itemId"] = itemId;
		}
	}

	public static class SoomlaStore
	{
		internal static IStoreAssets Assets;
		public static bool Initialized { get { return Assets != null; } }
		public static void Initialize (IStoreAssets storeAssets) { Assets = storeAssets; }
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
	}

	public static class StoreInventory
	{
		/// <summary>Asks the market for the good; only a paid purchase raises OnMarketPurchase.</summary>
		public static void BuyItem (string itemId)
		{
			VirtualGood good = SoomlaStore.Initialized ? SoomlaStore.Assets.GetGoods ().FirstOrDefault (g => g.ID == itemId) : null;
			if (good == null)
				throw new VirtualItemNotFoundException (itemId);
			if (!PurchaseWithMarket.MarketPays) {
				Engine.Print ("market: " + good.PurchaseType.ProductId + " not paid");
				return;
			}
			Engine.Print ("market: " + good.PurchaseType.ProductId + " paid");
			StoreEvents.OnMarketPurchase (good, "", new Dictionary<string, string> ());
		}
	}
}
