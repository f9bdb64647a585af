// Stand-in for the MvvmHelpers package (not to be fetched here): BaseViewModel and
// ObservableRangeCollection<T>, with the members that Micro.Mu calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace MvvmHelpers
{
	public class BaseViewModel : INotifyPropertyChanged
	{
		bool isBusy;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A change is announced for IsBusy and for IsNotBusy.
		/// </summary>
		public bool IsBusy
		{
			get { return isBusy; }
			set
			{
				if (isBusy == value)
					return;

				isBusy = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsBusy)));
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNotBusy)));
			}
		}

		public bool IsNotBusy => !IsBusy;
	}

	public class ObservableRangeCollection<T> : ObservableCollection<T>
	{
		/// <summary>
		/// Replaces every item, with one Reset notice instead of one per item.
		/// </summary>
		public void ReplaceRange(IEnumerable<T> collection)
		{
			CheckReentrancy();
			Items.Clear();
			foreach (var item in collection)
				Items.Add(item);

			OnPropertyChanged(new PropertyChangedEventArgs("Count"));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}
}
