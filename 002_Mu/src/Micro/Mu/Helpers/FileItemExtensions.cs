using System.IO;
using Micro.Mu.Models;
using Xamarin.Forms;

namespace Micro.Mu.Helpers
{
	/// <summary>
	/// How a saved file shows in the main page's list.
	/// </summary>
	public static class FileItemExtensions
	{
		/// <summary>
		/// The icon of the output file's type; a plain file icon while there is no output file.
		/// </summary>
		public static string GetOutputIcon(this FileItem item)
		{
			switch (Path.GetExtension(item.OutputFileName ?? "").ToLowerInvariant())
			{
				case ".xls":
				case ".xlsx":
					return "ic_excel.png";
				case ".doc":
				case ".docx":
					return "ic_word.png";
				case ".pdf":
					return "ic_pdf.png";
				default:
					return "ic_file.png";
			}
		}

		/// <summary>
		/// Uploading, converting and downloading are under way and end in "...".
		/// </summary>
		public static string GetProgressStatus(this FileItem item)
		{
			return item.Status < FileStatus.Completed ? item.Status + "..." : item.Status.ToString();
		}

		public static Color GetProgressStatusColor(this FileItem item)
		{
			return item.Status == FileStatus.Failed ? Color.Red : Color.Gray;
		}

		public static string GetStatusIcon(this FileItem item)
		{
			return item.Status == FileStatus.Failed ? "ic_error.png" : item.Status == FileStatus.Completed ? "ic_done.png" : "ic_sync.png";
		}

		public static Color GetStatusColor(this FileItem item)
		{
			return item.Status == FileStatus.Failed ? Color.Red : item.Status == FileStatus.Completed ? ColorEx.Primary : Color.Orange;
		}

		/// <summary>
		/// Only a failed conversion can be retried.
		/// </summary>
		public static bool GetRetryEnabled(this FileItem item)
		{
			return item.Status == FileStatus.Failed;
		}
	}
}
