/*
 * Popup for choosing how the stored file list is ordered. The radio buttons reflect
 * Settings.OrderBy: 0 means newest first by CreatedDate, and 1 means by OutputFileName and then
 * FileName. Confirming a changed choice re-sorts the JSON list in Settings.FileList, saves it and
 * asks the MainViewModel to reload. Both buttons close the popup.
 */
using System;
using System.Linq;
using Micro.Mu.Helpers;
using Micro.Mu.Models;
using Micro.Mu.ViewModels;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

namespace Micro.Mu.Pages
{
    public partial class SortFilePage : PopupPage
    {
        protected MainViewModel ViewModel => BindingContext as MainViewModel;

        public SortFilePage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Any stored value other than 0 checks the name option.
            if (Settings.OrderBy == 0)
            {
                radDate.IsChecked = true;
                return;
            }

            radName.IsChecked = true;
        }

        async void OK_OnClicked(object sender, EventArgs e)
        {
            var required = radDate.IsChecked ? 0 : 1;

            // Confirming the current order again skips the sort and reload and only closes the
            // popup.
            if (Settings.OrderBy != required)
            {
                Settings.OrderBy = required;

                var list = JsonConvert.DeserializeObject<System.Collections.Generic.List<FileItem>>(Settings.FileList);

                if (Settings.OrderBy == 0)
                {
                    list = list.OrderByDescending(p => p.CreatedDate).ToList();
                }
                else if (Settings.OrderBy == 1)
                {
                    list = list.OrderBy(p => p.OutputFileName).ThenBy(p => p.FileName).ToList();
                }

                Settings.FileList = JsonConvert.SerializeObject(list);

                // The sorted list is saved either way; the view model reload runs only when its
                // guard allows it.
                if (ViewModel.CanExcecuteLoadFileItemCommand())
                {
                    await ViewModel.ExecuteLoadFileItemCommand();
                }
            }

            await PopupNavigation.PopAsync();
        }

        async void Cancel_OnClicked(object sender, EventArgs e)
        {
            await PopupNavigation.PopAsync();
        }
    }
}
