// Stand-in for Rg.Plugins.Popup, which is not served here: a popup page and the stack of open popups.
// As the real one's platform part does, a popup gets Appearing when it shows and Disappearing when it goes.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Pages
{
	public class PopupPage : Xamarin.Forms.ContentPage
	{
	}
}

namespace Rg.Plugins.Popup.Services
{
	public static class PopupNavigation
	{
		static readonly List<PopupPage> popupStack = new List<PopupPage>();

		public static IReadOnlyList<PopupPage> PopupStack => popupStack;

		public static Task PushAsync(PopupPage page)
		{
			popupStack.Add(page);
			page.SendAppearing();
			return Task.CompletedTask;
		}

		/// <summary>
		/// Closes the top popup.
		/// </summary>
		public static Task PopAsync()
		{
			var page = popupStack[popupStack.Count - 1];
			popupStack.RemoveAt(popupStack.Count - 1);
			page.SendDisappearing();
			return Task.CompletedTask;
		}
	}
}
