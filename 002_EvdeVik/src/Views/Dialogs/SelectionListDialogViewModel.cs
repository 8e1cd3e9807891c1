using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using Microsoft.Maui.ApplicationModel;

namespace EvdeVik.Views.Dialogs;

/// <summary>
/// Selection-list dialog view model.
/// </summary>
public partial class SelectionListDialogViewModel : BaseViewModel
{
    private List<ListItem> _listItems;
    private ObservableRangeCollection<IListItem> _searchItems = new();
    private IListItem _selectedSearchItem;
    private string _searchQuery;
    private bool _isSearchEnabled = true;
    private bool _isMultiSelect;

    /// <summary>
    /// Set list items.
    /// </summary>
    /// <param name="listItems">List items.</param>
    public void SetListItems(List<IListItem> listItems)
    {
        ListItems = listItems.Select(x => new ListItem(x)).ToList();
        SearchItems = new ObservableRangeCollection<IListItem>(ListItems);
    }

    /// <summary>
    /// Replace search items.
    /// </summary>
    /// <param name="listItems">List items.</param>
    public void ReplaceSearchItems(List<IListItem> listItems)
    {
        MainThread.BeginInvokeOnMainThread(() => SearchItems.ReplaceRange(listItems));
    }

    /// <summary>
    /// Gets or sets the list items.
    /// </summary>
    public List<ListItem> ListItems
    {
        get => _listItems;
        set
        {
            if (Equals(_listItems, value)) return;
            _listItems = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the search items.
    /// </summary>
    public ObservableRangeCollection<IListItem> SearchItems
    {
        get => _searchItems;
        set
        {
            if (Equals(_searchItems, value)) return;
            _searchItems = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets selected search list item.
    /// </summary>
    public IListItem SelectedSearchItem
    {
        get => _selectedSearchItem;
        set
        {
            if (Equals(_selectedSearchItem, value)) return;
            _selectedSearchItem = value;
            OnSelectedSearchItemChanged();
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// On <see cref="SelectedSearchItem"/> changed.
    /// </summary>
    public void OnSelectedSearchItemChanged()
    {
        var selectedItem = SearchItems.FirstOrDefault(x => x.Id == SelectedSearchItem?.Id);

        if (selectedItem == null) return;

        if (!IsMultiSelect)
        {
            foreach (var listItem in SearchItems)
            {
                listItem.IsSelected = listItem == selectedItem;
            }
        }
        else
        {
            Task.Run(async () =>
            {
                await Task.Delay(200);
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    //change the IsSelected state instead of the selected item state, to not trigger more SelectionChanged events
                    selectedItem.IsSelected = !selectedItem.IsSelected;
                    //reset selected item, to allow for the next event to be triggered and to deselect the single selected item (if any)
                    SelectedSearchItem = null;
                });
            }).SafeFireAndForget();
        }
    }

    /// <summary>
    /// Gets or sets search query.
    /// </summary>
    public string SearchQuery
    {
        get => _searchQuery;
        set
        {
            if (string.Equals(_searchQuery, value, StringComparison.Ordinal)) return;
            _searchQuery = value;
            OnSearchQueryChanged();
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// On <see cref="SearchQuery"/> changed.
    /// </summary>
    public void OnSearchQueryChanged()
    {
        if (ListItems != null)
        {
            SearchItems.ReplaceRange(ListItems.Where(x => x.Title.Contains(SearchQuery, StringComparison.OrdinalIgnoreCase)));
        }

        SearchQueryChanged?.Invoke(this, SearchQuery);
    }

    /// <summary>
    /// Event is raised when <see cref="SearchQuery"/> changes.
    /// </summary>
    public event EventHandler<string> SearchQueryChanged;

    /// <summary>
    /// Clear search query command.
    /// </summary>
    [RelayCommand]
    public void ClearSearchQuery()
    {
        SearchQuery = string.Empty;
    }

    /// <summary>
    /// Gets or sets a value indicating whether to enable search.
    /// </summary>
    public bool IsSearchEnabled
    {
        get => _isSearchEnabled;
        set
        {
            if (_isSearchEnabled == value) return;
            _isSearchEnabled = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets if should support multiple selected items.
    /// </summary>
    public bool IsMultiSelect
    {
        get => _isMultiSelect;
        set
        {
            if (_isMultiSelect == value) return;
            _isMultiSelect = value;
            RaisePropertyChanged();
        }
    }
}
