using UnityEngine;

namespace Soomla.Store
{
	public class BuyItems : MonoBehaviour {

		[SerializeField]
		private string item_id;

		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		
		}

		/// <summary>
		/// Only UnityException is caught; its Data dictionary is what gets logged.
		/// </summary>
		void OnMouseDown()
		{
			try {
				    Soomla.Store.StoreInventory.BuyItem(item_id);
				}
				catch (UnityException e) {

					Debug.LogError(e.Data);
				}
		}
	}
}
