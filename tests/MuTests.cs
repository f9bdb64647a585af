/*
 * Drives the app end to end on the phone host. Each test starts a fresh app with chosen saved
 * properties, taps toolbar items and list rows, and waits until the view model is idle. It then
 * checks the shown rows, saved settings, alerts and store state. Tests share static state: the
 * phone's saved properties and alerts, the current billing store, IAPHelper's cache and the popup
 * stack. For that reason parallel runs are turned off, and Start and OpenPurchasePage reset the
 * parts they use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Micro.Mu;
using Micro.Mu.Helpers;
using Micro.Mu.IAP;
using Micro.Mu.Models;
using Micro.Mu.Pages;
using Micro.Mu.ViewModels;
using Newtonsoft.Json;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using PhoneHost = Phone.Phone;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class MuTests
	{
		const string RemoveAdsId = "com.pelbetro.pdftoexcel.removeads";
		const string UnlimitedId = "com.pelbetro.pdftoexcel.unlimited";

		// Starts the app on the stand-in phone, with this list saved, and gives its main page.
		static MainPage Start(params FileItem[] files)
		{
			// Clears what an earlier test left behind: saved properties, recorded alerts, and an
			// alert answer a test may have set to false.
			PhoneHost.Saved.Clear();
			PhoneHost.Alerts.Clear();
			PhoneHost.AlertAnswer = true;
			// With no files, FileList stays unsaved and Settings.FileList falls back to "[]".
			if (files.Length > 0)
				PhoneHost.Saved["FileList"] = JsonConvert.SerializeObject(files);

			// The first load may still be running when this returns; Rows waits for it.
			return (MainPage)((NavigationPage)PhoneHost.Start().MainPage).CurrentPage;
		}

		/// <summary>
		/// Waits until the view model is not busy and no popup is open, then renders each row as
		/// "FileName ProgressStatus retry:RetryEnabled". WaitUntil gives up silently after about
		/// ten seconds, so a stuck load shows up as wrong rows, not as a timeout.
		/// </summary>
		static async Task<List<string>> Rows(MainPage page)
		{
			var viewModel = (MainViewModel)page.BindingContext;
			await PhoneHost.WaitUntil(() => viewModel.IsNotBusy && PopupNavigation.PopupStack.Count == 0);
			return page.FindByName<ListView>("lvFiles").ItemsSource.Cast<FileItemModel>()
				.Select(row => $"{row.FileName} {row.ProgressStatus} retry:{row.RetryEnabled}").ToList();
		}

		/// <summary>
		/// Activates the toolbar item with this text as a tap would; Single throws if no item, or
		/// more than one, has that text.
		/// </summary>
		static void Tap(Page page, string toolbarItem)
		{
			((IMenuItemController)page.ToolbarItems.Single(item => item.Text == toolbarItem)).Activate();
		}

		/// <summary>
		/// Taps a row of the named list by index, through that row's templated cell.
		/// </summary>
		static void Tap(Page page, string listView, int row)
		{
			var list = page.FindByName<ListView>(listView);
			list.NotifyRowTapped(row, list.TemplatedItems[row]);
		}

		[Fact]
		public async Task StartShowsTheSavedFileList()
		{
			// Row names drop the extension. The completed file shows its output name, "report
			// final". The failed file has no output, so it shows its input name, "scan". Only the
			// failed row has retry on.
			var page = Start(
				new FileItem { FileName = "report.pdf", OutputFileName = "report final.xlsx", Status = FileStatus.Completed },
				new FileItem { FileName = "scan.pdf", Status = FileStatus.Failed });

			Assert.Equal(new[] { "report final Completed retry:False", "scan Failed retry:True" }, await Rows(page));

			// Loaded from the main thread, the bound list changes there, not on a worker.
			var viewModel = (MainViewModel)page.BindingContext;
			// An exclusive scheduler plays the main thread, and the handler records whether each
			// change ran on it. Exactly one change notice is expected for the whole reload.
			var mainThread = new ConcurrentExclusiveSchedulerPair().ExclusiveScheduler;
			var changedOnMainThread = new List<bool>();
			viewModel.Items.CollectionChanged += (sender, e) => changedOnMainThread.Add(TaskScheduler.Current == mainThread);
			// Unwrap makes the await cover the load's own task, not just its start on the
			// scheduler.
			await Task.Factory.StartNew(() => viewModel.ExecuteLoadFileItemCommand(), CancellationToken.None, TaskCreationOptions.None, mainThread).Unwrap();
			Assert.Equal(new[] { true }, changedOnMainThread);

			// A saved list that can't be read fails the load and leaves it free to run again.
			Settings.FileList = "null";
			// The JSON text null reads back as no list. The load must throw ArgumentNullException
			// and still report that it can run again, so a failure does not leave it stuck.
			await Assert.ThrowsAsync<ArgumentNullException>(viewModel.ExecuteLoadFileItemCommand);
			Assert.True(viewModel.CanExcecuteLoadFileItemCommand());

			Assert.Empty(await Rows(Start()));
		}

		[Fact]
		public void FileItemRules()
		{
			// One item per status group: in progress with no output, completed with a Word output,
			// and failed with an upper-case Excel extension to exercise the lower-casing in
			// GetOutputIcon.
			var files = new[]
			{
				new FileItem { FileName = "a.pdf", Status = FileStatus.Converting },
				new FileItem { FileName = "b.pdf", OutputFileName = "b.docx", Status = FileStatus.Completed },
				new FileItem { FileName = "c.pdf", OutputFileName = "c.XLSX", Status = FileStatus.Failed }
			};

			Assert.Equal(new[] { "ic_file.png", "ic_word.png", "ic_excel.png" }, files.Select(f => f.GetOutputIcon()));
			// Only states ordered before Completed get the trailing dots, because
			// GetProgressStatus compares enum order.
			Assert.Equal(new[] { "Converting...", "Completed", "Failed" }, files.Select(f => f.GetProgressStatus()));
			Assert.Equal(new[] { Color.Gray, Color.Gray, Color.Red }, files.Select(f => f.GetProgressStatusColor()));
			Assert.Equal(new[] { "ic_sync.png", "ic_done.png", "ic_error.png" }, files.Select(f => f.GetStatusIcon()));
			Assert.Equal(new[] { Color.Orange, ColorEx.Primary, Color.Red }, files.Select(f => f.GetStatusColor()));
			Assert.Equal(new[] { false, false, true }, files.Select(f => f.GetRetryEnabled()));
		}

		[Fact]
		public async Task SortReordersTheSavedAndShownList()
		{
			var page = Start(
				new FileItem { FileName = "b.pdf", OutputFileName = "b.xlsx", CreatedDate = new DateTime(2026, 1, 1), Status = FileStatus.Completed },
				new FileItem { FileName = "c.pdf", OutputFileName = "c.xlsx", CreatedDate = new DateTime(2026, 3, 1), Status = FileStatus.Completed },
				new FileItem { FileName = "a.pdf", OutputFileName = "a.xlsx", CreatedDate = new DateTime(2026, 2, 1), Status = FileStatus.Completed });
			await Rows(page);

			// Opens the popup and notes which radio it opens with. It then checks one radio,
			// presses a button, and returns that radio, the saved OrderBy, and the first letters
			// of the saved list and of the shown rows.
			async Task<string> Sort(string check, string button)
			{
				Tap(page, "Sort");
				var popup = (SortFilePage)PopupNavigation.PopupStack.Single();
				var checkedBefore = popup.FindByName<RadioButton>("radDate").IsChecked ? "radDate" : "radName";
				popup.FindByName<RadioButton>(check).IsChecked = true;
				popup.FindByName<Button>(button).SendClicked();
				var names = string.Join(",", (await Rows(page)).Select(row => row[0]));
				var saved = string.Join(",", JsonConvert.DeserializeObject<List<FileItem>>(Settings.FileList).Select(f => f.FileName[0]));
				return $"{checkedBefore} {Settings.OrderBy} {saved} {names}";
			}

			// Confirming date while date is already chosen keeps the saved order b,c,a unchanged.
			Assert.Equal("radDate 0 b,c,a b,c,a", await Sort("radDate", "btnOK"));
			// Name order is ascending, and the saved and shown lists agree.
			Assert.Equal("radDate 1 a,b,c a,b,c", await Sort("radName", "btnOK"));
			// Date order puts the newest created first (c, a, b), and the popup opened on radName,
			// matching OrderBy 1.
			Assert.Equal("radName 0 c,a,b c,a,b", await Sort("radDate", "btnOK"));
			// Cancel leaves OrderBy and the order alone, even though radName was checked.
			Assert.Equal("radDate 0 c,a,b c,a,b", await Sort("radName", "btnCancel"));
		}

		// Opens the purchase page from the main page, with both products for sale in this store.
		static async Task<PurchasePage> OpenPurchasePage(InAppBillingStandIn store)
		{
			// Makes this store current and clears IAPHelper's cached purchases and products, so
			// EnsureDataLoaded fetches from this store, not from an earlier test's.
			store.Products.Add(new InAppBillingProduct { ProductId = RemoveAdsId, LocalizedPrice = "$1.99" });
			store.Products.Add(new InAppBillingProduct { ProductId = UnlimitedId, LocalizedPrice = "$4.99" });
			CrossInAppBilling.Current = store;
			IAPHelper.PurchasedProducts.Clear();
			IAPHelper.RemoveAds = null;
			IAPHelper.UnlimitedConversion = null;

			var main = Start();
			Tap(main, "Purchase");
			// The purchase page is pushed asynchronously, so the test waits until the navigation
			// stack holds two pages.
			await PhoneHost.WaitUntil(() => main.Navigation.NavigationStack.Count == 2);
			return (PurchasePage)main.Navigation.NavigationStack.Last();
		}

		// The bought and the offered products, as "Type Price Status", and which empty labels show.
		static string Lists(PurchasePage page)
		{
			var viewModel = (CartViewModel)page.BindingContext;
			// A visible empty-label counts as an empty list; otherwise each product is rendered as
			// "Type Price Status".
			string Show(IEnumerable<ConversionModel> products, string label) =>
				page.FindByName<Label>(label).IsVisible ? "empty" : string.Join(",", products.Select(p => $"{p.Type} {p.Price} {p.Status}"));
			return Show(viewModel.PurchasedProducts, "lblPurchasedEmtpy") + " | " + Show(viewModel.AvailableProducts, "lblProductEmpty");
		}

		[Fact]
		public async Task PurchasePageListsTheProductsForSale()
		{
			var page = await OpenPurchasePage(new InAppBillingStandIn());

			// With nothing paid, the purchased list is empty and both products are Locked at their
			// store prices, with RemoveAds first.
			Assert.Equal("empty | RemoveAds $1.99 Locked,Unlimited $4.99 Locked", Lists(page));
		}

		[Fact]
		public async Task BuyingAPaidProductMovesItAndUnlocksIt()
		{
			var store = new InAppBillingStandIn();
			var page = await OpenPurchasePage(store);

			// Paying first lets the tap succeed: PurchaseAsync finds the payment, and IAPVerify
			// accepts a non-empty signed data and signature.
			store.MarkPaid(RemoveAdsId, "signed data", "signature");
			Tap(page, "lvAvailableItems", 0);
			// The bought product moves to the purchased list without a price, shown by the double
			// space. The remaining product becomes row 0 for the next tap.
			Assert.Equal("RemoveAds  Unlocked | Unlimited $4.99 Locked", Lists(page));
			Assert.False(Settings.HasAds);

			store.MarkPaid(UnlimitedId, "signed data", "signature");
			Tap(page, "lvAvailableItems", 0);
			Assert.Equal("RemoveAds  Unlocked,Unlimited  Unlocked | empty", Lists(page));
			Assert.True(Settings.IsUnlimited);
		}

		[Fact]
		public async Task RestoringABoughtProductAsksThenConsumesIt()
		{
			var store = new InAppBillingStandIn();
			// The product is paid before the page opens, so it loads into the purchased list.
			store.MarkPaid(UnlimitedId, "signed data", "signature");
			var page = await OpenPurchasePage(store);
			// Set by hand so the test can see the restore clear it.
			Settings.IsUnlimited = true;

			// Declining the confirmation alert leaves the lists and the setting as they were.
			PhoneHost.AlertAnswer = false;
			Tap(page, "lvPurchasedItems", 0);
			Assert.Equal("Unlimited  Unlocked | RemoveAds $1.99 Locked", Lists(page));

			PhoneHost.AlertAnswer = true;
			// Accepting consumes the purchase, which forgets the payment, and the product returns
			// to sale at its price.
			Tap(page, "lvPurchasedItems", 0);
			Assert.Equal("empty | RemoveAds $1.99 Locked,Unlimited $4.99 Locked", Lists(page));
			Assert.False(Settings.IsUnlimited);
			// Distinct, because the same question was asked on both taps.
			Assert.Equal(new[] { "Restore Purchase: Are you sure you want to restore this purchase?" }, PhoneHost.Alerts.Distinct());
		}

		[Fact]
		public async Task BuyingFailsOfflineUnpaidOrUnverified()
		{
			var store = new InAppBillingStandIn();
			var page = await OpenPurchasePage(store);

			// Three failing taps: first unpaid, then paid with an empty signature that IAPVerify
			// refuses, then offline, where ConnectAsync returns false.
			Tap(page, "lvAvailableItems", 0);
			store.MarkPaid(RemoveAdsId, "signed data", "");
			Tap(page, "lvAvailableItems", 0);
			store.Offline = true;
			Tap(page, "lvAvailableItems", 0);

			// Only the offline case raises the connectivity alert; the other two get the same
			// generic error.
			Assert.Equal(new[] { "Error: Failed to make the purchase", "Error: Failed to make the purchase", "Connectivity Error: Unable to connect to the internet." }, PhoneHost.Alerts);
			Assert.Equal("empty | RemoveAds $1.99 Locked,Unlimited $4.99 Locked", Lists(page));
			Assert.True(Settings.HasAds);
		}

		[Fact]
		public async Task ConvertFileAsksTheConversionServer()
		{
			// Create adds a certificate to the user's trusted roots and removes it on stop, so
			// StopAsync in finally matters even when an assertion fails.
			var server = ConvertApi.Server.Create(0);
			await server.StartAsync();
			try
			{
				// Routes HttpClient requests through the local server, which accepts the proxy
				// CONNECT and then answers the HTTPS request itself.
				HttpClient.DefaultProxy = new WebProxy("127.0.0.1", new Uri(server.Urls.Single()).Port);
				var viewModel = (MainViewModel)Start().BindingContext;

				// The server swaps the extension: "my report.pdf" with "xlsx" comes back as "my
				// report.xlsx", with the space intact.
				Assert.Equal("my report.xlsx", await viewModel.ConvertFile("my report.pdf", "xlsx"));
				Assert.Equal("scan.docx", await viewModel.ConvertFile("scan.pdf", "docx"));
				// An empty file name gets a 400 from the server, which surfaces as an
				// HttpRequestException carrying that status.
				var error = await Assert.ThrowsAsync<HttpRequestException>(() => viewModel.ConvertFile("", "xlsx"));
				Assert.Equal(HttpStatusCode.BadRequest, error.StatusCode);
			}
			finally
			{
				await server.StopAsync();
			}
		}
	}
}
