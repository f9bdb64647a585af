using Xamarin.Forms;

namespace Micro.Mu.Helpers
{
	/// <summary>
	/// The app's settings, kept in the application's saved properties.
	/// </summary>
	public static class Settings
	{
		/// <summary>
		/// A JSON array of FileItem; "[]" when nothing is saved.
		/// </summary>
		public static string FileList
		{
			get { return Get(nameof(FileList), "[]"); }
			set { Application.Current.Properties[nameof(FileList)] = value; }
		}

		/// <summary>
		/// 0 orders the files by date, 1 by name.
		/// </summary>
		public static int OrderBy
		{
			get { return Get(nameof(OrderBy), 0); }
			set { Application.Current.Properties[nameof(OrderBy)] = value; }
		}

		public static bool HasAds
		{
			get { return Get(nameof(HasAds), true); }
			set { Application.Current.Properties[nameof(HasAds)] = value; }
		}

		public static bool IsUnlimited
		{
			get { return Get(nameof(IsUnlimited), false); }
			set { Application.Current.Properties[nameof(IsUnlimited)] = value; }
		}

		static T Get<T>(string key, T defaultValue)
		{
			return Application.Current.Properties.TryGetValue(key, out var value) ? (T)value : defaultValue;
		}
	}
}
