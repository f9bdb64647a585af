// Stand-in for Plugin.InAppBilling, the app store's billing, which is not served and is not rebuilt.
// It answers unpaid: a product is bought only once a test's own call has marked it paid.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling.Abstractions
{
	public enum ItemType
	{
		InAppPurchase
	}

	public class InAppBillingProduct
	{
		public string ProductId { get; set; }
		public string LocalizedPrice { get; set; }
	}

	public class InAppBillingPurchase
	{
		public string ProductId { get; set; }
	}

	public interface IInAppBillingVerifyPurchase
	{
		Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null);
	}

	public interface IInAppBilling
	{
		Task<bool> ConnectAsync();
		Task DisconnectAsync();
		Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);
		Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);
		Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase);
		Task<InAppBillingPurchase> ConsumePurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase);
	}
}

namespace Plugin.InAppBilling
{
	public static class CrossInAppBilling
	{
		public static IInAppBilling Current { get; set; } = new InAppBillingStandIn();
	}

	public class InAppBillingStandIn : IInAppBilling
	{
		// Product id to the signed data and signature of its payment.
		readonly Dictionary<string, (string SignedData, string Signature)> paid = new Dictionary<string, (string, string)>();

		/// <summary>
		/// The products for sale with their prices, as a test or a run lists them.
		/// </summary>
		public List<InAppBillingProduct> Products { get; } = new List<InAppBillingProduct>();

		public bool Offline { get; set; }

		/// <summary>
		/// A test's own call: the product counts as paid, with this signed data and signature.
		/// </summary>
		public void MarkPaid(string productId, string signedData, string signature)
		{
			paid[productId] = (signedData, signature);
		}

		public Task<bool> ConnectAsync() => Task.FromResult(!Offline);

		public Task DisconnectAsync() => Task.CompletedTask;

		public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds)
		{
			return Task.FromResult(Products.Where(p => productIds.Contains(p.ProductId)).ToList().AsEnumerable());
		}

		public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
		{
			return Task.FromResult(paid.Keys.Select(id => new InAppBillingPurchase { ProductId = id }).ToList().AsEnumerable());
		}

		/// <summary>
		/// Null unless the product is paid and the verifier accepts its payment.
		/// </summary>
		public async Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase)
		{
			if (!paid.TryGetValue(productId, out var payment) || !await verifyPurchase.VerifyPurchase(payment.SignedData, payment.Signature, productId))
				return null;

			return new InAppBillingPurchase { ProductId = productId };
		}

		/// <summary>
		/// Gives back a paid product and forgets its payment; null for anything else.
		/// </summary>
		public Task<InAppBillingPurchase> ConsumePurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase)
		{
			return Task.FromResult(paid.Remove(productId) ? new InAppBillingPurchase { ProductId = productId } : null);
		}
	}
}
