using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;

namespace Micro.Mu.IAP
{
	/// <summary>
	/// Keeps the store's purchases and the two products for sale; what is cleared loads again.
	/// </summary>
	public static class IAPHelper
	{
		const string RemoveAdsId = "com.pelbetro.pdftoexcel.removeads";
		const string UnlimitedId = "com.pelbetro.pdftoexcel.unlimited";

		public static List<InAppBillingPurchase> PurchasedProducts { get; } = new List<InAppBillingPurchase>();
		public static InAppBillingProduct RemoveAds { get; set; }
		public static InAppBillingProduct UnlimitedConversion { get; set; }

		/// <summary>
		/// Loads the purchases when the list is empty and the products when either is null.
		/// </summary>
		public static async Task EnsureDataLoaded()
		{
			var billing = CrossInAppBilling.Current;
			try
			{
				if (!await billing.ConnectAsync())
					return;

				if (PurchasedProducts.Count == 0)
					PurchasedProducts.AddRange(await billing.GetPurchasesAsync(ItemType.InAppPurchase));

				if (RemoveAds == null || UnlimitedConversion == null)
				{
					var products = (await billing.GetProductInfoAsync(ItemType.InAppPurchase, RemoveAdsId, UnlimitedId)).ToList();
					RemoveAds = products.FirstOrDefault(p => p.ProductId == RemoveAdsId);
					UnlimitedConversion = products.FirstOrDefault(p => p.ProductId == UnlimitedId);
				}
			}
			finally
			{
				await billing.DisconnectAsync();
			}
		}
	}
}
