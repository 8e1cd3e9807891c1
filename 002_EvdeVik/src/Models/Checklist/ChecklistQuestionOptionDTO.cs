/*
 * A selectable answer option for a checklist question that raises a property change whenever one
 * of its values changes. IsSelected is marked JsonIgnore, so Newtonsoft.Json skips it when
 * serializing and deserializing, and the selection is kept only in the in-memory object.
 */
using Newtonsoft.Json;
using EvdeVik.Views;
using System;

namespace EvdeVik.Models.Checklist
{
	public class ChecklistQuestionOptionDTO : BaseViewModel
	{
		private long _id;
		public long Id
		{
			get { return _id; }
			set
			{
				if (_id == value)
					return;

				_id = value;

				RaisePropertyChanged(nameof(Id));
			}
		}

		private string _option;
		public string Option
		{
			get { return _option; }
			set
			{
				if (string.Equals(_option, value, StringComparison.Ordinal))
					return;

				_option = value;

				RaisePropertyChanged(nameof(Option));
			}
		}

		private bool _isSelected;
		[JsonIgnore]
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
}
