/*
 * Builds the whole administrations page in code and binds every control by property name to
 * AdministrationsViewModel, which the constructor takes from the Ioc container. The filter and
 * menu buttons only run view-model commands. Visibility flags on the view model decide which list,
 * menu or dialog shows. Everything sits in one four-row grid, and children added later to the same
 * cell are drawn above earlier ones, so the order of the Add calls sets the stacking.
 */
using EvdeVik.Models;
using EvdeVik.ViewModels;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.DependencyInjection;

namespace EvdeVik.Views;

public partial class AdministrationsPage : BaseContentPage
{
    public AdministrationsPage()
    {
        InitializeComponent();
        BuildLayout();
        // GetRequiredService throws if Ioc.Default was not configured with
        // AdministrationsViewModel. The bindings made in BuildLayout resolve once this context is
        // set.
        BindingContext = Ioc.Default.GetRequiredService<AdministrationsViewModel>();
    }

    private void BuildLayout()
    {
        this.SetBinding(TitleProperty, nameof(AdministrationsViewModel.Title));

        // One converter instance serves both inverted bindings, the administrations list and the
        // sorting label.
        var invertedBool = new InvertedBoolConverter();

        var refreshView = new RefreshView();
        // RefreshView.IsRefreshing binds two-way, so a pull sets IsRefreshing to true and runs
        // RefreshCommand. The spinner stays until the view model sets IsRefreshing back to false.
        refreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(AdministrationsViewModel.IsRefreshing));
        refreshView.SetBinding(RefreshView.CommandProperty, nameof(AdministrationsViewModel.RefreshCommand));

        var administrationsList = new CollectionView { SelectionMode = SelectionMode.Single };
        administrationsList.SetBinding(ItemsView.ItemsSourceProperty, nameof(AdministrationsViewModel.AdministrationsList));
        // The two lists share one cell, and IsShowAssetsSelected picks one. When it is false, only
        // the administrations list shows. When it is true, only AssetsList shows.
        administrationsList.SetBinding(IsVisibleProperty, new Binding(nameof(AdministrationsViewModel.IsShowAssetsSelected), converter: invertedBool));
        // SelectedItem binds two-way, so a tap writes the chosen row into SelectedAdministration,
        // and AssetsList does the same into SelectedAsset.
        administrationsList.SetBinding(SelectableItemsView.SelectedItemProperty, nameof(AdministrationsViewModel.SelectedAdministration));

        // Unlike the other controls, which stay local, AssetsList is kept on the page.
        AssetsList = new CollectionView { SelectionMode = SelectionMode.Single };
        AssetsList.SetBinding(ItemsView.ItemsSourceProperty, nameof(AdministrationsViewModel.AssetsList));
        AssetsList.SetBinding(IsVisibleProperty, nameof(AdministrationsViewModel.IsShowAssetsSelected));
        AssetsList.SetBinding(SelectableItemsView.SelectedItemProperty, nameof(AdministrationsViewModel.SelectedAsset));

        var listsGrid = new Grid();
        listsGrid.Add(administrationsList);
        listsGrid.Add(AssetsList);
        refreshView.Content = listsGrid;

        var busyIndicator = new ActivityIndicator();
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(AdministrationsViewModel.IsBusy));
        busyIndicator.SetBinding(IsVisibleProperty, nameof(AdministrationsViewModel.IsBusy));

        var showAllButton = new Button { Text = "All" };
        showAllButton.SetBinding(Button.CommandProperty, nameof(AdministrationsViewModel.ShowAllCommand));
        var showActiveButton = new Button { Text = "Active" };
        showActiveButton.SetBinding(Button.CommandProperty, nameof(AdministrationsViewModel.ShowActiveCommand));
        var showInactiveButton = new Button { Text = "Inactive" };
        showInactiveButton.SetBinding(Button.CommandProperty, nameof(AdministrationsViewModel.ShowInactiveCommand));
        var showAssetsButton = new Button { Text = "Assets" };
        showAssetsButton.SetBinding(Button.CommandProperty, nameof(AdministrationsViewModel.ShowAssetsCommand));

        var filterBar = new HorizontalStackLayout { Spacing = 4 };
        filterBar.Add(showAllButton);
        filterBar.Add(showActiveButton);
        filterBar.Add(showInactiveButton);
        filterBar.Add(showAssetsButton);

        var sortingLabel = new Label();
        sortingLabel.SetBinding(Label.TextProperty, nameof(AdministrationsViewModel.SelectedSortingType));
        // The sorting text is hidden while the group dialog is open, because the dialog header
        // shows the same SelectedSortingType.
        sortingLabel.SetBinding(IsVisibleProperty, new Binding(nameof(AdministrationsViewModel.IsGroupDialogVisible), converter: invertedBool));

        var groupDialogHeader = new Label();
        groupDialogHeader.SetBinding(Label.TextProperty, nameof(AdministrationsViewModel.SelectedSortingType));

        var groupList = new CollectionView
        {
            // A tap on a group toggles it, and its check mark shows whether it is chosen.
            ItemTemplate = new DataTemplate(() =>
            {
                var groupName = new Label();
                groupName.SetBinding(Label.TextProperty, nameof(GroupDTO.Name));
                var groupCheck = new Label { Text = "✓" };
                groupCheck.SetBinding(IsVisibleProperty, nameof(GroupDTO.IsSelected));
                var groupTap = new TapGestureRecognizer();
                // Inside the template the BindingContext is a GroupDTO, so the command is found on
                // the nearest ancestor whose BindingContext is an AdministrationsViewModel.
                groupTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(AdministrationsViewModel.SelectGroupCommand),
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(AdministrationsViewModel))));
                // The path "." passes the tapped GroupDTO itself to SelectGroupCommand.
                groupTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                var groupRow = new HorizontalStackLayout { Spacing = 8, Padding = 8 };
                groupRow.Add(groupName);
                groupRow.Add(groupCheck);
                groupRow.GestureRecognizers.Add(groupTap);
                return groupRow;
            })
        };
        groupList.SetBinding(ItemsView.ItemsSourceProperty, nameof(AdministrationsViewModel.GroupCollection));

        var closeGroupDialogButton = new Button { Text = "Close" };
        // The button writes the flag straight to the view model. The dialog hides through its
        // IsVisible binding when the view model reports the change.
        closeGroupDialogButton.Clicked += (_, _) => ((AdministrationsViewModel)BindingContext).IsGroupDialogVisible = false;

        var groupDialog = new VerticalStackLayout { BackgroundColor = Colors.White, Padding = 12 };
        groupDialog.SetBinding(IsVisibleProperty, nameof(AdministrationsViewModel.IsGroupDialogVisible));
        groupDialog.Add(groupDialogHeader);
        groupDialog.Add(groupList);
        groupDialog.Add(closeGroupDialogButton);

        // The dimming overlay shows with the menu. A tap on it runs the same toggle as the ☰
        // button, so tapping outside the menu closes it.
        var menuOverlay = new BoxView { Color = Colors.Black, Opacity = 0.3 };
        menuOverlay.SetBinding(IsVisibleProperty, nameof(AdministrationsViewModel.IsMenuVisible));
        var overlayTap = new TapGestureRecognizer();
        overlayTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(AdministrationsViewModel.ToggleMenuCommand));
        menuOverlay.GestureRecognizers.Add(overlayTap);

        var sortingButton = new Button { Text = "Sort" };
        sortingButton.SetBinding(Button.CommandProperty, nameof(AdministrationsViewModel.OpenSortingCommand));
        var groupButton = new Button { Text = "Group" };
        groupButton.SetBinding(Button.CommandProperty, nameof(AdministrationsViewModel.OpenGroupSelectionCommand));

        var menuPanel = new VerticalStackLayout
        {
            BackgroundColor = Colors.White,
            Padding = 12,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Start
        };
        menuPanel.SetBinding(IsVisibleProperty, nameof(AdministrationsViewModel.IsMenuVisible));
        menuPanel.Add(sortingButton);
        menuPanel.Add(groupButton);

        var searchBar = new SearchBar();
        // SearchBar.Text binds two-way, so each keystroke updates SearchQuery.
        searchBar.SetBinding(SearchBar.TextProperty, nameof(AdministrationsViewModel.SearchQuery));

        var cancelSearchButton = new Button { Text = "Cancel" };
        cancelSearchButton.SetBinding(Button.CommandProperty, nameof(AdministrationsViewModel.CancelSearchCommand));

        var menuButton = new Button { Text = "☰" };
        menuButton.SetBinding(Button.CommandProperty, nameof(AdministrationsViewModel.ToggleMenuCommand));

        var header = new Grid();
        // The search bar takes the remaining width, and the Cancel and ☰ buttons take only what
        // they need.
        header.AddColumnDefinition(new ColumnDefinition(GridLength.Star));
        header.AddColumnDefinition(new ColumnDefinition(GridLength.Auto));
        header.AddColumnDefinition(new ColumnDefinition(GridLength.Auto));
        header.Add(searchBar, 0, 0);
        header.Add(cancelSearchButton, 1, 0);
        header.Add(menuButton, 2, 0);

        var root = new Grid();
        root.AddRowDefinition(new RowDefinition(GridLength.Auto));
        root.AddRowDefinition(new RowDefinition(GridLength.Auto));
        root.AddRowDefinition(new RowDefinition(GridLength.Auto));
        // The header, filter bar and sorting label size to their content, and the list area gets
        // the rest of the height.
        root.AddRowDefinition(new RowDefinition(GridLength.Star));
        root.Add(header, 0, 0);
        root.Add(filterBar, 0, 1);
        root.Add(sortingLabel, 0, 2);
        root.Add(refreshView, 0, 3);

        // The indicator shares row 3 with the lists and is added after them, so it is drawn on top
        // while IsBusy is true.
        root.Add(busyIndicator, 0, 3);

        root.Add(menuOverlay, 0, 0);
        // With a span of four rows from row 0, the overlay and menu panel cover the whole page
        // above the content added before them.
        Grid.SetRowSpan(menuOverlay, 4);
        root.Add(menuPanel, 0, 0);
        Grid.SetRowSpan(menuPanel, 4);

        // The group dialog is added last, so it lies above the menu panel and overlay when both
        // are visible.
        root.Add(groupDialog, 0, 0);
        Grid.SetRowSpan(groupDialog, 4);

        Content = root;
    }
}
