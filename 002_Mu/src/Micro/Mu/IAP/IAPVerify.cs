using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;

namespace Micro.Mu.IAP
{
	/// <summary>
	/// Checks a purchase before the store hands it back: one without signed data or a signature is refused.
	/// </summary>
	public class IAPVerify : IInAppBillingVerifyPurchase
	{
		public Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null)
		{
			return Task.FromResult(!string.IsNullOrEmpty(signedData) && !string.IsNullOrEmpty(signature));
		}
	}
}
