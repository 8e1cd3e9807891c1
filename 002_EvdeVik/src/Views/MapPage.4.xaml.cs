/*
 * Builds the fleet map page. The constructor makes a VehicleState the binding context, creates the
 * layout state machine, wires the notification, alarm sound, incoming message and coordinate
 * controls, then puts a map control in the content area and triggers a refresh. LoadDataPage
 * switches between map and data list: loadData records which one is showing, and initHeight stores
 * the data panel height so it can be restored. The list row template is built in code from
 * CreateGlyphSource, AddRunningConditions and FindStaticResource, so the icon and title change
 * colour only when both running conditions hold. LoadUserControls casts mapPageModel to
 * VehicleState, so mapPageModel must be assigned before it runs.
 */
using EvdeVik.ApiService.Dto;

namespace EvdeVik.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MapPage : BaseContentPage
{
	/// <summary>
	/// True while the data list is showing. Each tap that LoadDataPage acts on flips it.
	/// </summary>
	private bool loadData;
	/// <summary>
	/// The height of dataPage before LoadDataPage resizes it. It is put back only when returning
	/// from MapState.
	/// </summary>
	private double initHeight;
	private NotificationsUserControl notificationsUserControl;

    public IVehicleState mapPageModel { get; set; }

    public MapPage(AlneZoUtility alneZoUtility) : base(alneZoUtility)
	{
		InitializeComponent();
        mapPageModel = new VehicleState(alneZoUtility);
        BindingContext = mapPageModel;
        NavigationPage.SetHasNavigationBar(this, false);
        toolBarItemsLv.ItemsSource = toolBarListButton;

        // The state machine has to exist before InitializeActiveLayout runs and before
        // LoadDataPage passes it to the data page model.
        CreateLayoutStateMachine();
        layoutStateMachine.InitializeActiveLayout();
        MainDevWeb.IsVisible = false;
        
        LoadUserControls();
        LoadMap();
        Segment = FirebaseNotificationsConstants.Map;
    }

    private void CreateLayoutStateMachine()
    {
        layoutStateMachine = LayoutStateMachineMap.CreateLayoutStateMachine(this);
    }

    void LoadMap()
	{
		var map = new GoogleMapsControl(alneZoUtility, mapPageModel);

        // Clears the footer, and the new map replaces whatever content held.
        StackLayoutFooter.Children.Clear();
		content.Content = map;

		// Raised here with no argument. LoadDataPage raises the same event with TOGGLE_LIST_MAP.
		refreshMap.RaiseAppButtonPressed();
	}

    void LoadDataPage(object sender, EventArgs e)
    {
        if (!loadData)
        {
            // While Lock is set, the tap does nothing and loadData stays false, so the next tap
            // tries to open the list again.
            if(!alneZoUtility.Lock)
            {
                var dataPageModelView = new DataPageMapPageModelView(alneZoUtility, this.layoutStateMachine);
                dataPage.BindingContext = dataPageModelView;
                loadData = true;
                label.Text = TranslationsRes.ShowMap;
                // Read before HeightRequest changes, so it holds the earlier height.
                initHeight = dataPage.Height;
                // content.Height is 0 before the first layout pass, so the page height is used
                // instead. With a page height of 800 and a content height of 0, the request is 800
                // times TABLE_PERCENTAJE_OCCUPATION.
                dataPage.HeightRequest = content.Height == 0
                                        ? this.Height * DataAlaramPopUpConst.TABLE_PERCENTAJE_OCCUPATION
                                        : content.Height * DataAlaramPopUpConst.TABLE_PERCENTAJE_OCCUPATION;
                TopView.IsVisible = false;
                FirstGridPath.IsVisible = false;
                MainDevWeb.IsVisible = false;
                this.layoutStateMachine.ChangeState(LayoutState.ListMap);
            }
        }
        else
        {
            loadData = false;
            label.Text = TranslationsRes.ShowData;
            FirstGridPath.IsVisible = true;
            // Only ListState and MapState raise the toggle. Any other layout only gets the flag
            // and label reset. Only MapState restores initHeight first.
            switch (layoutStateMachine.ActiveLayout)
            {
                case ListState:
                    refreshMap.RaiseAppButtonPressed(AppConstants.TOGGLE_LIST_MAP);
                    break;
                case MapState:
                    dataPage.HeightRequest = initHeight;
                    refreshMap.RaiseAppButtonPressed(AppConstants.TOGGLE_LIST_MAP);
                    break;
            }
        }
    }

    void LoadUserControls()
    {
        //Initialize Notification popup control from xaml
        NotificationsPopup.IsLaunchedFromMapPage = true;
        notificationsUserControl = new(alneZoUtility, FirebaseNotificationsConstants.Map);
        NotificationsPopup.BindingContext = notificationsUserControl;
        AlarmSound.BindingContext = notificationsUserControl.KeepAlarmsModalView;
        IncomingMessagesUserControl incomingMessagesUserControl = new(alneZoUtility);
        IncomingMessages.BindingContext = incomingMessagesUserControl;
        ActualCoor.BindingContext = new ActualCoorUserControl(alneZoUtility, this);

        ((VehicleState)mapPageModel).GetIsKnown += ((LoginState)alneZoUtility.StateMachine.States["Login"]).AlarmsViewmodel.CheckKnownIt;
        ((VehicleState)mapPageModel).CallGetReadedNotificationChanged += ((LoginState)alneZoUtility.StateMachine.States["Login"]).AlarmsViewmodel.OnReadedChanged;

        //Clean ListViewGroups for sorting
        var cleanGroups = new CleanNotificationListViewGroups();
        // The groups are emptied first, so the sort below starts from an empty collection.
        cleanGroups.CleanListViewGroups((ExpandableObservableCollection<NotificationListViewGroup>)mapPageModel.ListViewGroups);

        //Sort all the notifications the first time the map page is launched
        var chronologicallySortNotifications = new ChronologicallySortNotifications();
        chronologicallySortNotifications.ChronologicallySortNewNotifications(alneZoUtility.AlarmsViewmodel.MQTTNotifications, true, (ExpandableObservableCollection<NotificationListViewGroup>)mapPageModel.ListViewGroups);

        FileSortingMethodData filedSortingMethod = new();
        // Loads the saved sorting settings before IsSelectAllEnabled is read from them.
        filedSortingMethod.ReadDataFile();

        notificationsUserControl.isSelectedAll = filedSortingMethod.IsSelectAllEnabled;
        notificationsUserControl.chornologicallySortNotifications = chronologicallySortNotifications;
        // isSelectedAll and the sorter are assigned above, so these tap handlers, called in turn
        // with empty TappedEventArgs, see those values.
        notificationsUserControl.btnMostRecentFirstTapped(this,new TappedEventArgs(null));
        notificationsUserControl.btnVehicleTapped(this, new TappedEventArgs(null));
        notificationsUserControl.btnVehicleSpeedTapped(this, new TappedEventArgs(null));
        notificationsUserControl.btnSelectAllTapped(this, new TappedEventArgs(null));
        notificationsUserControl.btnOldestFirstTapped(this, new TappedEventArgs(null));
    }

    public bool CheckClicked(Frame button, bool isClicked = true)
    {
        // A key that is missing, or that is not a Style, leaves Style null because of the as cast.
        button.Style = isClicked ? Resources["FrameClicked"] as Style : Resources["FrameNoClicked"] as Style;
        return isClicked;
    }

    private void FooterLayout_SizeChanged(object sender, EventArgs e)
    {
        // IXVIVAN allows a single swap between Visible and MediumHigh; other footer styles stay
        // as they are. Clearing it afterwards makes later size changes do nothing until it is set
        // again.
        if (!IXVIVAN)
            return;

        switch (alneZoUtility.LayoutStyleModel.FooterStyle)
        {
            case EnumFooterStyle.Visible:
                alneZoUtility.LayoutStyleModel.FooterStyle = EnumFooterStyle.MediumHigh;
                break;
            case EnumFooterStyle.MediumHigh:
                alneZoUtility.LayoutStyleModel.FooterStyle = EnumFooterStyle.Visible;
                break;
        }

        IXVIVAN = false;
    }

    /// <summary>
    /// Each row has a fixed 18-unit icon column, and title and driver share the rest 5:4. A
    /// 334-wide grid minus 18 padding minus 18 leaves 298, which gives about 165.6 for the title
    /// and 132.4 for the driver.
    /// </summary>
    private Grid CreateEquipmentItemTemplate()
    {
        var grid = new Grid
        {
            HeightRequest = 33,
            Padding = new Thickness(10, 3, 8, 0),
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(18)),
                new ColumnDefinition(new GridLength(5, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(4, GridUnitType.Star))
            },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto)
            }
        };

        var icon = new Image
        {
            WidthRequest = 13,
            HeightRequest = 13,
            Source = CreateGlyphSource(12, "Gray")
        };
        Grid.SetColumn(icon, 0);
        // The icon becomes a size-14 LightPrimaryColor glyph only while both conditions hold.
        // Otherwise it stays the gray size-12 glyph.
        var iconTrigger = new MultiTrigger(typeof(Image));
        AddRunningConditions(iconTrigger);
        iconTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = CreateGlyphSource(14, "LightPrimaryColor") });
        icon.Triggers.Add(iconTrigger);
        grid.Children.Add(icon);

        var titleLabel = new Label
        {
            Padding = new Thickness(0),
            Margin = new Thickness(0),
            FontSize = 14,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        Grid.SetColumn(titleLabel, 1);
        titleLabel.SetBinding(Label.TextProperty, nameof(EquipmentDTO.Title));
        var titleTrigger = new MultiTrigger(typeof(Label));
        AddRunningConditions(titleTrigger);
        titleTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("LightPrimaryColor") });
        titleLabel.Triggers.Add(titleTrigger);
        // Binds to SearchList's context rather than the row, so one page-level flag switches every
        // row to TitleWithVehicleNumber.
        var vehicleNumberTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("BindingContext.IsVehicleNumberVisible", source: SearchList),
            Value = "True"
        };
        vehicleNumberTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = new Binding("TitleWithVehicleNumber") });
        titleLabel.Triggers.Add(vehicleNumberTrigger);
        grid.Children.Add(titleLabel);

        var driverLabel = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            FontSize = 14,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        Grid.SetColumn(driverLabel, 2);
        driverLabel.SetBinding(Label.TextProperty, nameof(EquipmentDTO.DriverName));
        // The driver colour follows the app theme: LighterGray in light mode, DarkTextColor in
        // dark mode.
        driverLabel.SetAppThemeColor(Label.TextColorProperty, FindStaticResource("LighterGray") as Color, FindStaticResource("DarkTextColor") as Color);
        grid.Children.Add(driverLabel);

        return grid;
    }

    private FontImageSource CreateGlyphSource(double size, string colorKey)
    {
        var source = new FontImageSource
        {
            FontFamily = FindStaticResource("FaSolid") as string,
            Size = size,
            Color = FindStaticResource(colorKey) as Color
        };
        // Both the gray and the highlighted source bind Glyph to the row's EquipmentDTO, so the
        // trigger changes only size and colour.
        source.SetBinding(FontImageSource.GlyphProperty, nameof(EquipmentDTO.Glyph));
        return source;
    }

    private void AddRunningConditions(MultiTrigger trigger)
    {
        // A MultiTrigger fires only when every condition matches: EngineRunning must be "True" and
        // the converted Latency must be "False".
        trigger.Conditions.Add(new BindingCondition
        {
            Binding = new Binding("EngineRunning"),
            Value = "True"
        });
        trigger.Conditions.Add(new BindingCondition
        {
            Binding = new Binding("Latency", converter: FindStaticResource("HighLatencyConverter") as IValueConverter),
            Value = "False"
        });
    }

    private object FindStaticResource(string key)
    {
        // Looks in the page resources first, then the application resources. Returns null if
        // neither has the key or Application.Current is null.
        if (Resources.TryGetValue(key, out var value))
            return value;

        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
}
