namespace com.torvinex.wolf.liveconfig
{
    // types that relate to a particular asset, character or similar
    public struct BundleViewData
    {
    	/// <summary>
    	/// As a struct, this is copied on assignment. Its string and image fields default to null.
    	/// </summary>
    	public string bundleId; //the Id of the associated CurrencyBundle
		public string uiFactionOverride; // this maps to the key in Hashtable UIFACTIONS that holds a hastable containing a gui skin " style" : "ShopBundle" , "BUNDLENAME" or similar
		public string inAppPurchaseBundleId;
		
		// used in BundleDialog 
		public string name; // the name of the Bundle to be shown on Google Play stuff
		public string dialogTitle;
		public string description;
		public string infoDescription; // not in ametystdata
		public string hudText; // not in ametystdata
		public LiveImage bundleDialogImage; // used in the BundleDialog
		public LiveImage shopImage; // used in the Shop
    }
}
