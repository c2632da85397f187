// Stand-in for the billing service (IAP). It answers every purchase unpaid; only a test's own
// call to PayForTest makes it pay.
using System;
using System.Collections.Generic;

public class IAPProduct
{
	public string productId;
}

public static class IAP
{
	static bool pays;
	// host side: the products the game asked for
	public static List<IAPProduct> products = new List<IAPProduct>();

	public static void init (string androidPublicKey)
	{
	}

	public static void requestProductData (string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
	{
		products = new List<IAPProduct>();
		foreach (string sku in androidSkus)
			products.Add(new IAPProduct { productId = sku });
		completionHandler(products);
	}

	public static void purchaseConsumableProduct (string productId, Action<bool> completionHandler)
	{
		completionHandler(pays);
	}

	// host side, for a test only
	public static void PayForTest (bool paid)
	{
		pays = paid;
	}
}
