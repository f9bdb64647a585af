/*
 * Starts the app on the main page, wrapped in a navigation stack.
 */
using Micro.Mu.Pages;
using Xamarin.Forms;

namespace Micro.Mu
{
	public class App : Application
	{
		public App()
		{
			MainPage = new NavigationPage(new MainPage());
		}
	}
}
