/// <summary>
/// The store's shared state. It is a billing service: nothing here buys or records a purchase.
/// </summary>
public static class NativeStore
{
	public static bool RestoreContentAvalible;
	public static bool ShopPriceIsLoaded;

	public enum RCTransactionState
	{
		Purchased,
		Failed,
		Restored
	}
}
