// Stand-in for the phone platform (Android, iOS) that Xamarin.Forms runs on, and for its start of the app.
// It draws nothing: it shows pages by sending them Appearing and Disappearing, answers alerts, and can
// load the app's saved properties from a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Micro.Mu;
using Micro.Mu.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
	public static class Phone
	{
		/// <summary>
		/// The answer to each alert: true is its accept button.
		/// </summary>
		public static bool AlertAnswer { get; set; } = true;

		/// <summary>
		/// Each alert shown, as "title: message".
		/// </summary>
		public static List<string> Alerts { get; } = new List<string>();

		static Phone()
		{
			Device.PlatformServices = new PlatformServices();
			DependencyService.Register<ISystemResourcesProvider, SystemResources>();
			DependencyService.Register<IDeserializer, SavedProperties>();
			MessagingCenter.Subscribe<Page, AlertArguments>(Alerts, Page.AlertSignalName, (page, alert) =>
			{
				Alerts.Add(alert.Title + ": " + alert.Message);
				Console.WriteLine("[alert] " + Alerts.Last());
				alert.SetResult(AlertAnswer);
			});
		}

		/// <summary>
		/// The app's saved properties, which the phone keeps between starts.
		/// </summary>
		public static Dictionary<string, object> Saved { get; } = new Dictionary<string, object>();

		/// <summary>
		/// Usage: Phone [saved.json]. Starts the app with the properties saved in that file, waits until
		/// its file list has loaded and prints its rows.
		/// </summary>
		public static async Task Main(string[] args)
		{
			if (args.Length > 0)
				foreach (var property in JObject.Parse(File.ReadAllText(args[0])).Properties())
					Saved[property.Name] = Value(property.Value);

			var mainPage = (ContentPage)((NavigationPage)Start().MainPage).CurrentPage;
			var viewModel = (Micro.Mu.ViewModels.MainViewModel)mainPage.BindingContext;
			await WaitUntil(() => !viewModel.IsBusy);

			foreach (FileItemModel row in mainPage.FindByName<ListView>("lvFiles").ItemsSource)
				Console.WriteLine($"{row.FileName} | {row.ProgressStatus} | retry {(row.RetryEnabled ? "on" : "off")}");
		}

		// Values come back with the types that Settings stores: a FileList written as an array comes back
		// as its JSON text, a whole number as an int.
		static object Value(JToken token)
		{
			if (token.Type == JTokenType.Array)
				return token.ToString(Formatting.None);

			return token.Type == JTokenType.Integer ? token.ToObject<int>() : ((JValue)token).Value;
		}

		/// <summary>
		/// Starts the app as the phone's host does and shows its main page.
		/// </summary>
		public static App Start()
		{
			var app = new App();
			var navigation = (NavigationPage)app.MainPage;
			navigation.Pushed += (sender, e) =>
			{
				navigation.Navigation.NavigationStack[navigation.Navigation.NavigationStack.Count - 2].SendDisappearing();
				Show(e.Page);
			};
			navigation.Popped += (sender, e) =>
			{
				e.Page.SendDisappearing();
				Show(navigation.CurrentPage);
			};
			Show(navigation);
			return app;
		}

		/// <summary>
		/// Waits, ten seconds at most, until the condition holds, as a person waits for the screen.
		/// </summary>
		public static async Task WaitUntil(Func<bool> condition)
		{
			for (var i = 0; i < 1000 && !condition(); i++)
				await Task.Delay(10);
		}

		static void Show(Page page)
		{
			page.IsPlatformEnabled = true;
			if (page is NavigationPage navigation)
				navigation.CurrentPage.IsPlatformEnabled = true;

			page.SendAppearing();
		}
	}

	class PlatformServices : IPlatformServices
	{
		public bool IsInvokeRequired => false;
		public string RuntimePlatform => Device.Android;
		public OSAppTheme RequestedTheme => OSAppTheme.Light;
		public void BeginInvokeOnMainThread(Action action) => action();
		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
		public Color GetNamedColor(string name) => Color.Default;
		public Ticker CreateTicker() => throw new NotSupportedException();
		public string GetHash(string input) => throw new NotSupportedException();
		public string GetMD5Hash(string input) => throw new NotSupportedException();
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
		public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
		public void OpenUriAction(Uri uri) => throw new NotSupportedException();
		public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
		public void QuitApplication() => throw new NotSupportedException();
	}

	class SystemResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
	}

	/// <summary>
	/// Hands the app a copy of the phone's saved properties.
	/// </summary>
	class SavedProperties : IDeserializer
	{
		public Task<IDictionary<string, object>> DeserializePropertiesAsync()
		{
			return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>(Phone.Saved));
		}

		// Only a platform's sleep saves them, and the stand-in sends none.
		public Task SerializePropertiesAsync(IDictionary<string, object> properties) => Task.CompletedTask;
	}
}
