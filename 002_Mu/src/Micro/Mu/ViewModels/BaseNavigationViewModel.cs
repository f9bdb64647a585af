/*
 * Gives view models their own navigation API by forwarding each INavigation member to the
 * Navigation of the current application's main page. That target is looked up again on every call.
 * When there is no application or main page, the async and stack members return null or an already
 * completed task instead of throwing. Each instance also creates its own MicroService for
 * subclasses to call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using Xamarin.Forms;
using Micro.Mu.Data;

namespace Micro.Mu.ViewModels
{
	public abstract class BaseNavigationViewModel : BaseViewModel, INavigation
	{
		protected readonly IMicroService _microService;

		protected BaseNavigationViewModel()
		{
			_microService = new MicroService();
		}

		/// <summary>
		/// Because this is re-read on each access, it follows MainPage when the main page is
		/// replaced.
		/// </summary>
		private INavigation _navigation
        {
			get
			{
				return Application.Current?.MainPage?.Navigation;
			}
        }

		public void InsertPageBefore(Page page, Page before)
		{
			_navigation.InsertPageBefore(page, before);
		}

		public async Task<Page> PopAsync()
		{
			// With no navigation, the null-coalescing falls back to a completed task holding a
			// null page, so awaiting yields null instead of a NullReferenceException.
			return await (_navigation?.PopAsync() ?? Task.FromResult<Page>(null));
		}

		public async Task<Page> PopAsync(bool animated)
		{
			return await (_navigation?.PopAsync(animated) ?? Task.FromResult<Page>(null));
		}

		public async Task<Page> PopModalAsync()
		{
			return await (_navigation?.PopModalAsync() ?? Task.FromResult<Page>(null));
		}

		public async Task<Page> PopModalAsync(bool animated)
		{
			return await (_navigation?.PopModalAsync(animated) ?? Task.FromResult<Page>(null));
		}

		public async Task PopToRootAsync()
		{
			// Task.FromResult(0) serves as an already finished Task when there is nothing to
			// navigate.
			await (_navigation?.PopToRootAsync() ?? Task.FromResult(0));
		}

		public async Task PopToRootAsync(bool animated)
		{
			await (_navigation?.PopToRootAsync(animated) ?? Task.FromResult(0));
		}

		public async Task PushAsync(Page page)
		{
			await (_navigation?.PushAsync(page) ?? Task.FromResult(0));
		}

		public async Task PushAsync(Page page, bool animated)
		{
			await (_navigation?.PushAsync(page, animated) ?? Task.FromResult(0));
		}

		public async Task PushModalAsync(Page page)
		{
			await (_navigation?.PushModalAsync(page) ?? Task.FromResult(0));
		}

		public async Task PushModalAsync(Page page, bool animated)
		{
			await (_navigation?.PushModalAsync(page, animated) ?? Task.FromResult(0));
		}

		public void RemovePage(Page page)
		{
			_navigation?.RemovePage(page);
		}

		public IReadOnlyList<Page> ModalStack
		{
			get { return _navigation?.ModalStack; }
		}

		public IReadOnlyList<Page> NavigationStack
		{
			get { return _navigation?.NavigationStack; }
		}
		public bool IsInitialized { get; set; }
	}
}
