/*
 * Keeps a single store component, created from a prefab by InitStore, whose Init keeps it alive
 * across scene loads and marks both the store and content restoring as ready. Price queries ignore
 * the product ID and return the same localized "buy" text, or 0 for the numeric price.
 */
using UnityEngine;


public class NativeStoreIOS : BaseSDKManager {

	private static NativeStoreIOS instanceCache;
	
	private NativeStoreIOS() {}
	
	public static NativeStoreIOS Instance {
		get {
			return instanceCache;
		}
	}

	public static bool WasInit {
		get{
			// True only after InitStore has created the instance and Init has set the success
			// flag.
			if(Instance != null && Instance.InitWasSuccess)
				return true;
			else
				return false;
		}
	}

	public static void InitStore (NativeStoreIOS instancePref) {
		// Later calls are ignored, so the prefab is instantiated and initialised once.
		if (instanceCache == null) {

			instanceCache = GameObject.Instantiate(instancePref) as NativeStoreIOS;
			
			Instance.Init();
		}
	}
	
	
	void onApplicationActive(int activeState) {
		Debug.Log ("NativeStore onApplicationActive: " + activeState);
	}   
	
	public void Init () {
		// Without this the object would be destroyed on the next scene load, leaving the static
		// cache pointing at a destroyed object.
		GameObject.DontDestroyOnLoad(gameObject);
		InitWasSuccess = true;
		NativeStore.RestoreContentAvalible = true;
	}
	
	
	public void LoadStoreContent() {
		if( NativeStore.ShopPriceIsLoaded ) {
			return;
		}

	}	
	
	public void ResoreContent() {

	}
	
	public void MakeTransaction(string productID) {

	}
	
	public void ProvideContent( string productIdentifier, string transactionId, NativeStore.RCTransactionState rcTransactionState ) {

		
	}
	

	public string GetFormattedPriceByProductID( string productID ) {
		return TextPresets.Get(TextPresets.BUY);
	}
	
	public float GetFloatPriceByProductID( string productID ) {
		return 0f;
	}
	
	public string GetPriceByProductID( string productID ) {
		return TextPresets.Get(TextPresets.BUY);
	}
	
	public string GetCurrencyCodeByProductID( string productID ) {
		return TextPresets.Get(TextPresets.BUY);
	}

}
