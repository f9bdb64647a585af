/*
 * Shows the file list bound to a MainViewModel and loads that list the first time the page
 * appears. Sorting opens as a popup that shares the same view model, and purchasing opens a pushed
 * page with its own CartViewModel.
 */
using System;
using Micro.Mu.ViewModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Micro.Mu.Pages
{
    public partial class MainPage : ContentPage
    {
        protected MainViewModel ViewModel => BindingContext as MainViewModel;

        public MainPage()
        {
            InitializeComponent();
            BindingContext = new MainViewModel();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // IsInitialized is set before the awaited load, so the page appearing again, such as
            // after a pushed page pops, does not reload.
            if (ViewModel.IsInitialized)
                return;

            ViewModel.IsInitialized = true;

            await ViewModel.ExecuteLoadFileItemCommand();
        }

        async void Sort_OnClicked(object sender, EventArgs e)
        {
            await PopupNavigation.PushAsync(new SortFilePage { BindingContext = ViewModel });
        }

        async void Purchase_OnClicked(object sender, EventArgs e)
        {
            await ViewModel.PushAsync(new PurchasePage { BindingContext = new CartViewModel() });
        }
    }
}
