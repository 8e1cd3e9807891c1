/*
 * SelectionItem is a titled choice that raises a property change when its selection flips;
 * SelectionListItem holds a title and a selection flag as plain properties without notifications.
 */
using EvdeVik.Views;

namespace EvdeVik.Models.Checklist
{
	public class SelectionItem : BaseViewModel
	{
		private bool _isSelected;

		public SelectionItem(string title)
		{
			Title = title;
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				if (_isSelected == value)
					return;

				_isSelected = value;

				RaisePropertyChanged(nameof(IsSelected));
			}
		}
	}

	public class SelectionListItem
	{
		public string Title { get; set; }
		public bool IsSelected { get; set; }
	}
}
