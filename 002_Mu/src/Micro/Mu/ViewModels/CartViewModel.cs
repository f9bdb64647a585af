/*
 * Builds the cart's two lists from the in-app purchase helper. Products the user already owns are
 * shown as unlocked, and products still for sale are shown as locked with their localized prices.
 * LoadProducts waits for the purchase data to load before reading it, then replaces each list's
 * contents in one step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmHelpers;
using Micro.Mu.Models;
using Micro.Mu.IAP;

namespace Micro.Mu.ViewModels
{
	public class CartViewModel : BaseNavigationViewModel
	{
		public ObservableRangeCollection<ConversionModel> AvailableProducts { get; set; }
		public ObservableRangeCollection<ConversionModel> PurchasedProducts { get; set; }

		public CartViewModel()
		{
			AvailableProducts = new ObservableRangeCollection<ConversionModel>();
			PurchasedProducts = new ObservableRangeCollection<ConversionModel>();
		}

		public async Task LoadProducts()
		{
			IsBusy = true;
			await IAPHelper.EnsureDataLoaded();

			var purchasedKeys = IAPHelper.PurchasedProducts.Select(p => p.ProductId).ToList();

			// Only the unlimited and remove-ads ids become entries, and any other purchased id is
			// dropped. An id that is not the unlimited id can only be remove-ads here, so the
			// ternary maps it to RemoveAds.
			var purchasedProducts = IAPHelper.PurchasedProducts.Where(p => p.ProductId == "com.pelbetro.pdftoexcel.unlimited" || p.ProductId == "com.pelbetro.pdftoexcel.removeads").Select(p => new ConversionModel()
			{
				Type = p.ProductId == "com.pelbetro.pdftoexcel.unlimited" ? ConversionType.Unlimited : ConversionType.RemoveAds,
				Status = ConversionStatus.Unlocked
			}).ToList();
			PurchasedProducts.ReplaceRange(purchasedProducts);

			var availableProducts = new List<ConversionModel>();
			// A product is offered only if its id is absent from every purchase, so owning both
			// products leaves AvailableProducts empty.
			if (!purchasedKeys.Contains("com.pelbetro.pdftoexcel.removeads"))
			{
				var removeAds = new ConversionModel()
				{
					Type = ConversionType.RemoveAds,
					Price = IAPHelper.RemoveAds.LocalizedPrice,
					Status = ConversionStatus.Locked
				};
				availableProducts.Add(removeAds);
			}
			if (!purchasedKeys.Contains("com.pelbetro.pdftoexcel.unlimited"))
			{
				var unlimited = new ConversionModel()
				{
					Type = ConversionType.Unlimited,
					Price = IAPHelper.UnlimitedConversion.LocalizedPrice,
					Status = ConversionStatus.Locked
				};
				availableProducts.Add(unlimited);
			}
			AvailableProducts.ReplaceRange(availableProducts);

			IsBusy = false;
		}
	}
}
