/*
 * Initializes the Soomla store with MyAssetStore and adds ten charges to the power-up whose ID
 * matches each market purchase. Unknown IDs are ignored.
 */
using UnityEngine;
using Soomla;
using System.Collections.Generic;
namespace Soomla.Store
{
	public class StoreManager : MonoBehaviour {

		
		// Use this for initialization

		void Start () {

			// The handler is attached only together with initialization, so later StoreManagers do
			// not subscribe again.
			if(!SoomlaStore.Initialized)
			{
				StoreEvents.OnMarketPurchase += OnMarketPurchase;
				SoomlaStore.Initialize(new MyAssetStore());
			}

		}
		
		// Update is called once per frame
		void Update () {
		
		}
		void OnMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {
			if (pvi.ID == "speedshoot")
			{
				SP_ShootGun.CountUse += 10;
			}
			else if (pvi.ID == "rainarrow")
			{
				SP_RainArrow.CountUse += 10;
			}
			else if (pvi.ID == "bombarrow")
			{
				SP_BoomArrow.CountUse += 10;
			}
		}
	}
}
