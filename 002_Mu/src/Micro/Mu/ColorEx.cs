/*
 * Keeps the primary and dark primary colors as hex strings and parses each into a Xamarin.Forms
 * Color on every read.
 */
using Xamarin.Forms;

namespace Micro.Mu
{
	public class ColorEx
	{
		public static string PrimaryHex = "#009E00";
		public static string PrimaryDarkHex = "#006E00";

        public static Color Primary { get { return Color.FromHex(PrimaryHex); } }
		public static Color PrimaryDark { get { return Color.FromHex(PrimaryDarkHex); } }
    }
}
