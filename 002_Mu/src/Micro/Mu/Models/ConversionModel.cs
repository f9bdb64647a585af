namespace Micro.Mu.Models
{
	public enum ConversionType
	{
		Unlimited,
		RemoveAds
	}

	public enum ConversionStatus
	{
		Locked,
		Unlocked
	}

	/// <summary>
	/// A product of the purchase page: bought (Unlocked), or for sale (Locked) at its Price.
	/// </summary>
	public class ConversionModel
	{
		public ConversionType Type { get; set; }
		public string Price { get; set; }
		public ConversionStatus Status { get; set; }

		/// <summary>
		/// The store's id of the product, which follows from Type.
		/// </summary>
		public string ProductId => Type == ConversionType.Unlimited ? "com.pelbetro.pdftoexcel.unlimited" : "com.pelbetro.pdftoexcel.removeads";
	}
}
