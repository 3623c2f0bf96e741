namespace Soomla.Store
{
	/// <summary>
	/// The goods the store sells: one pack of each power, bought through the market.
	/// </summary>
	public class MyAssetStore : IStoreAssets
	{
		public VirtualGood[] GetGoods ()
		{
			return new VirtualGood[] {
				new VirtualGood ("speedshoot", new PurchaseWithMarket ("speedshoot_pack", 0.99)),
				new VirtualGood ("rainarrow", new PurchaseWithMarket ("rainarrow_pack", 0.99)),
				new VirtualGood ("bombarrow", new PurchaseWithMarket ("bombarrow_pack", 0.99))
			};
		}
	}
}
