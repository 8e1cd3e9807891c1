using System.ComponentModel;
using CommunityToolkit.Maui.Views;
using EvdeVik.Models;

namespace EvdeVik.Views.Dialogs;

/// <summary>
/// Popup view of <see cref="SelectionListDialogViewModel"/> (shown through IDialogService.ShowPopupAsync).
/// Single select: choosing an item closes the popup with that <see cref="IListItem"/>.
/// Multi select: items are toggled, and OK closes it with an <see cref="IEnumerable{IListItem}"/> of the selected items.
/// Cancel or back closes it with null.
/// </summary>
public partial class SelectionListDialog : Popup
{
    private SelectionListDialogViewModel _viewModel;

    public SelectionListDialog(SelectionListDialogViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (_viewModel != null)
        {
            _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        _viewModel = BindingContext as SelectionListDialogViewModel;

        if (_viewModel != null)
        {
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }
    }

    private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SelectionListDialogViewModel.SelectedSearchItem)
            && !_viewModel.IsMultiSelect
            && _viewModel.SelectedSearchItem is IListItem selectedItem)
        {
            Close(selectedItem);
        }
    }

    /// <summary>
    /// The items chosen in multi select (all items, not only those the search shows).
    /// </summary>
    public List<IListItem> SelectedItems =>
        ((IEnumerable<IListItem>)_viewModel?.ListItems ?? _viewModel?.SearchItems ?? Enumerable.Empty<IListItem>())
            .Where(x => x.IsSelected)
            .ToList();

    /// <summary>
    /// OK: closes with the selected items (multi select) or the selected item (single select).
    /// </summary>
    public void Confirm()
    {
        if (_viewModel?.IsMultiSelect == true)
        {
            Close(SelectedItems);
        }
        else
        {
            Close(_viewModel?.SelectedSearchItem);
        }
    }

    private void OkButton_Clicked(object sender, EventArgs e) => Confirm();

    private void CancelButton_Clicked(object sender, EventArgs e) => Close(null);
}
