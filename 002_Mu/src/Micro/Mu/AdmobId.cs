namespace Micro.Mu
{
	/// <summary>
	/// A static field rather than a const, so it can be reassigned at runtime.
	/// </summary>
	public class AdmobId
	{
		//For PDF to Excel
		public static string AdsInterstitial = "YOUR_ADMOB_INTERSTITIAL_ID";
	}
}
