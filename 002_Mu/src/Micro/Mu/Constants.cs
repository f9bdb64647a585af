/*
 * Gathers fixed values shared across the app: a delay setting, the conversion service endpoints as
 * URL templates, a message key and store links per platform.
 */
namespace Micro.Mu
{
	public class Constants
	{
		public const int DelayTime = 1;

		public class ServiceUrl
        {
			public const string ApiBaseUrl = "https://www.convert-api.example";
			/// <summary>
			/// Placeholders {0} through {5} take platform, device id, model, version, app name and
			/// app version, in that order.
			/// </summary>
			public const string UploadFileUrl = ApiBaseUrl + "/Micro/UploadFile?platform={0}&deviceId={1}&model={2}&version={3}&appName={4}&appVersion={5}";
			public const string ConvertFileUrl = ApiBaseUrl + "/Micro/ConvertFile?fileName={0}&outputType={1}";
			public const string DownloadFileUrl = ApiBaseUrl + "/Micro/DownloadFile?fileName={0}";
		}

		public class MessageKeys
        {
			public const string ConversionSelected = "ConversionSelected";
		}

		public class AppInfo
        {
			public const string AndroidUrl = "https://play.google.com/store/apps/details?id=com.pelbetro.pdftoexcel";
			public const string iOSUrl = "";
			public const string WindowUrl = "";
		}
	}
}
