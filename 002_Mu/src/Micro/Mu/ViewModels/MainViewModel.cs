/*
 * Drives the main file list. The load command reads the saved file list from settings as JSON and
 * maps each entry to a display model with its name, path, icons, status colors and retry flag. It
 * then replaces Items with the result. Conversion requests pass straight through to the micro
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Windows.Input;
using MvvmHelpers;
using Newtonsoft.Json;
using Xamarin.Forms;
using Micro.Mu.Models;
using Micro.Mu.Helpers;

namespace Micro.Mu.ViewModels
{
	public class MainViewModel : BaseNavigationViewModel
	{
		public ObservableRangeCollection<FileItemModel> Items { get; } = new ObservableRangeCollection<FileItemModel>();

		private ICommand _loadFileItemCommand;
		/// <summary>
		/// The command is built once, on first access, and its CanExecute reports IsNotBusy.
		/// </summary>
		public ICommand LoadFileItemCommand => _loadFileItemCommand ?? (_loadFileItemCommand = new Command(async () => await ExecuteLoadFileItemCommand(), CanExcecuteLoadFileItemCommand));

		public bool CanExcecuteLoadFileItemCommand()
		{
			return IsNotBusy;
		}

		public async Task ExecuteLoadFileItemCommand()
		{
			IsBusy = true;
			try
			{
				// Deserialization and mapping run off the calling thread; Items, which the list view
				// is bound to, changes back on it.
				var items = await Task.Run(() =>
				{
					var fileList = JsonConvert.DeserializeObject<List<FileItem>>(Settings.FileList);

					return fileList.Select(p => new FileItemModel
					{
						Id = p.Id,
						FileName = Path.GetFileNameWithoutExtension(p.OutputFileName ?? p.FileName),
						FilePath = p.OutputFilePath,
						Icon = p.GetOutputIcon(),
						ProgressStatus = p.GetProgressStatus(),
						ProgressStatusColor = p.GetProgressStatusColor(),
						StatusIcon = p.GetStatusIcon(),
						StatusColor = p.GetStatusColor(),
						RetryEnabled = p.GetRetryEnabled()
					}).ToList();
				});
				Items.ReplaceRange(items);
			}
			finally
			{
				// Running in finally resets the busy state even when deserialization or mapping
				// throws.
				IsBusy = false;
			}
		}

		public async Task<string> ConvertFile(string fileName, string outputType)
        {
			return await _microService.ConvertFile(fileName, outputType);
        }
	}
}
