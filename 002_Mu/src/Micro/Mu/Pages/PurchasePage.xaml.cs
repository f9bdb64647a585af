/*
 * Shows the in-app product page. On first appearance it has the CartViewModel load products and
 * sizes the purchased and available lists. Tapping a row either buys that product or consumes it
 * through CrossInAppBilling. Each tap handler connects, makes one billing call, rebuilds the lists
 * through Reload and then sets the ads or unlimited flag in Settings. It disconnects in a finally
 * block whatever the outcome.
 */
using System;
using Micro.Mu.Helpers;
using Micro.Mu.IAP;
using Micro.Mu.Models;
using Micro.Mu.ViewModels;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Micro.Mu.Pages
{
    public partial class PurchasePage : ContentPage
    {
        /// <summary>
        /// Null when the binding context is not a CartViewModel, so every member below that reads
        /// it depends on the page being bound to one.
        /// </summary>
        protected CartViewModel ViewModel => BindingContext as CartViewModel;

        public PurchasePage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // IsInitialized lives on the view model, so products load once per view model rather
            // than on every return to the page.
            if (ViewModel.IsInitialized)
                return;

            ViewModel.IsInitialized = true;

            await BindData();
        }

        async void AvailableItems_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView) sender).SelectedItem = null;

            // Null when the tapped item is not a ConversionModel; a null product id is then passed
            // straight to PurchaseAsync.
            var model = e.Item as ConversionModel;

            try
            {
                var connected = await CrossInAppBilling.Current.ConnectAsync();

                if (!connected)
                {
                    await DisplayAlert("Connectivity Error", "Unable to connect to the internet.", "OK");
                    return;
                }

                // The plugin is given an IAPVerify instance as verifier; a null result is reported
                // as a failed purchase and skips Reload and the flag updates.
                var purchase = await CrossInAppBilling.Current.PurchaseAsync(model?.ProductId, ItemType.InAppPurchase, "payload", new IAPVerify());

                if (purchase == null)
                {
                    await DisplayAlert("Error", "Failed to make the purchase", "OK");
                    return;
                }

                await Reload();

                // Only these two product ids change Settings; any other bought id just refreshes
                // the lists.
                if (purchase.ProductId == "com.pelbetro.pdftoexcel.removeads")
                    Settings.HasAds = false;

                if (purchase.ProductId == "com.pelbetro.pdftoexcel.unlimited")
                    Settings.IsUnlimited = true;
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
            finally
            {
                try
                {
                    // Reached on success, error and early return alike; failures while
                    // disconnecting are swallowed so they cannot surface after the alert already
                    // shown.
                    await CrossInAppBilling.Current.DisconnectAsync();
                }
                catch
                {
                    // Do nothing with the closing error... Just let it close.
                }
            }
        }

        async void PurchasedItems_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;

            // Nothing is contacted unless the user answers Yes.
            var yes = await DisplayAlert("Restore Purchase", "Are you sure you want to restore this purchase?", "Yes", "No");

            if (yes)
            {
                var model = e.Item as ConversionModel;

                try
                {
                    var connected = await CrossInAppBilling.Current.ConnectAsync();

                    if (!connected)
                    {
                        await DisplayAlert("Connectivity Error", "Unable to connect to the internet.", "OK");
                        return;
                    }

                    // This handler consumes the product rather than buying it, and on success it
                    // reverses the matching flag: ads are switched back on and unlimited is
                    // switched off.
                    var purchase = await CrossInAppBilling.Current.ConsumePurchaseAsync(model?.ProductId, ItemType.InAppPurchase, "payload", new IAPVerify());

                    if (purchase == null)
                    {
                        await DisplayAlert("Error", "Failed to restore the purchase", "OK");
                        return;
                    }

                    await Reload();

                    if (purchase.ProductId == "com.pelbetro.pdftoexcel.removeads")
                        Settings.HasAds = true;

                    if (purchase.ProductId == "com.pelbetro.pdftoexcel.unlimited")
                        Settings.IsUnlimited = false;
                }
                catch (Exception ex)
                {
                    await DisplayAlert("Error", ex.Message, "OK");
                }
                finally
                {
                    try
                    {
                        await CrossInAppBilling.Current.DisconnectAsync();
                    }
                    catch
                    {
                        // Do nothing with the closing error... Just let it close.
                    }
                }
            }
        }

        async System.Threading.Tasks.Task BindData()
        {
            await ViewModel.LoadProducts();

            // Each row gets a height of 61, so three purchased products make the list 183 high. An
            // empty collection hides the list and shows its empty label instead.
            if (ViewModel.PurchasedProducts.Count > 0)
            {
                lblPurchasedEmtpy.IsVisible = false;
                lvPurchasedItems.IsVisible = true;
                lvPurchasedItems.HeightRequest = ViewModel.PurchasedProducts.Count * 61;
            }
            else
            {
                lblPurchasedEmtpy.IsVisible = true;
                lvPurchasedItems.IsVisible = false;
            }

            // Same sizing rule for the products still on offer.
            if (ViewModel.AvailableProducts.Count > 0)
            {
                lblProductEmpty.IsVisible = false;
                lvAvailableItems.IsVisible = true;
                lvAvailableItems.HeightRequest = ViewModel.AvailableProducts.Count * 61;
            }
            else
            {
                lblProductEmpty.IsVisible = true;
                lvAvailableItems.IsVisible = false;
            }
        }

        async System.Threading.Tasks.Task Reload()
        {
            // Clear the cache
            IAPHelper.PurchasedProducts.Clear();

            // Clear the setting
            IAPHelper.UnlimitedConversion = null;
            // The cached purchases and both IAPHelper flags are emptied before BindData reloads
            // products through the view model.
            IAPHelper.RemoveAds = null;

            await BindData();
        }
    }
}
