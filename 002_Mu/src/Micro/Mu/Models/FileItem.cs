using System;

namespace Micro.Mu.Models
{
	public enum FileStatus
	{
		Uploading,
		Converting,
		Downloading,
		Completed,
		Failed
	}

	/// <summary>
	/// A file sent for conversion, as saved in Settings.FileList.
	/// </summary>
	public class FileItem
	{
		public string Id { get; set; }
		public string FileName { get; set; }
		public string OutputFileName { get; set; }
		public string OutputFilePath { get; set; }
		public DateTime CreatedDate { get; set; }
		public FileStatus Status { get; set; }
	}
}
