using AiForms.Settings;
using EvdeVik.Resx;
using EvdeVik.Helpers;
using EvdeVik.Models;
using System.Diagnostics;
using System.Reflection;

namespace EvdeVik.Views
{
    public partial class SettingsPage : BaseContentPage
    {
        Grid SettingsGrid;
        SettingsView SettingsTable;
        Section DebugSettingsSection;
        CustomCell ApiUrlCell;
        Picker ApiUrlPicker;
        Section GeneralSettingsSection;
        CustomCell SelectDarkMode;
        Picker AppearancePicker;
        CustomCell EquipmentViewCell;
        Picker EquipmentPicker;
        Section MapSettingsSection;

        public SettingsPage()
        {
            InitializeComponent();
            SetupControlSettings();
            SetupApiUrlsPicker();
        }

        void InitializeComponent()
        {
            var lightPrimaryColor = (Color)FindResource("LightPrimaryColor");

            this.SetAppThemeColor(VisualElement.BackgroundColorProperty, lightPrimaryColor, (Color)FindResource("DarkBackgroundColor"));

            SettingsGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(70)),
                    new RowDefinition(GridLength.Star)
                }
            };
            SettingsGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, lightPrimaryColor, (Color)FindResource("DarkControlBackgroundColor"));

            // Header
            var headerGrid = new Grid
            {
                Margin = new Thickness(0),
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(50)),
                    new ColumnDefinition(GridLength.Star)
                },
                Padding = PlatformValue(new Thickness(0, 0, 0, 8), new Thickness(0, 30, 0, 8))
            };
            Grid.SetRow(headerGrid, 0);
            headerGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, lightPrimaryColor, (Color)FindResource("DarkBackgroundColor"));

            var closeButton = new Button
            {
                WidthRequest = 40,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 0, 0),
                Text = "〈",
                FontFamily = (string)FindResource("FaLight"),
                FontSize = 28,
                TextColor = Colors.White,
                Padding = new Thickness(0)
            };
            Grid.SetColumn(closeButton, 0);
            closeButton.SetBinding(Button.CommandProperty, "CloseCommand");
            headerGrid.Children.Add(closeButton);

            var titleLabel = new Label
            {
                Text = AppResources.Settings,
                Margin = new Thickness(0, 0, 40, 0),
                FontFamily = "OSBold",
                FontSize = 18,
                TextColor = Colors.White,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Fill,
                AutomationId = "Label_TitleSettings"
            };
            Grid.SetColumn(titleLabel, 1);
            headerGrid.Children.Add(titleLabel);

            SettingsGrid.Children.Add(headerGrid);

            // Settings table
            var settingsScrollView = new ScrollView();
            Grid.SetRow(settingsScrollView, 1);

            SettingsTable = new SettingsView
            {
                HasUnevenRows = true,
                HeaderHeight = 36,
                HeaderPadding = new Thickness(14, 0, 0, 6),
                HeaderTextVerticalAlign = LayoutAlignment.End,
                FooterPadding = new Thickness(14, 4, 4, 6),
                ShowArrowIndicatorForAndroid = true
            };
            Grid.SetRow(SettingsTable, 1);

            // Debug settings
            DebugSettingsSection = new Section
            {
                IsVisible = false,
                Title = "Debug Settings",
                TextColor = lightPrimaryColor
            };

            ApiUrlCell = new CustomCell();
            ApiUrlCell.Tapped += ViewCell_Tapped;

            var apiUrlGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(new GridLength(30))
                },
                Padding = new Thickness(4, 2),
                BackgroundColor = Colors.Transparent,
                HorizontalOptions = LayoutOptions.Fill,
                ColumnSpacing = 7
            };

            var apiUrlLabel = new Label
            {
                Text = "API url",
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.NoWrap,
                FontSize = 14
            };
            Grid.SetColumn(apiUrlLabel, 0);
            apiUrlGrid.Children.Add(apiUrlLabel);

            ApiUrlPicker = new Picker
            {
                HorizontalOptions = LayoutOptions.End,
                MinimumWidthRequest = 10,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Picker)),
                Margin = new Thickness(0, 0, 10, 0),
                BackgroundColor = Colors.Transparent
            };
            Grid.SetColumn(ApiUrlPicker, 1);
            ApiUrlPicker.SetBinding(Picker.ItemsSourceProperty, "ApiItems");
            ApiUrlPicker.SetBinding(Picker.SelectedItemProperty, "SelectedApiItem", BindingMode.TwoWay);
            apiUrlGrid.Children.Add(ApiUrlPicker);

            var addApiUrlButton = new ImageButton
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Fill,
                Source = new FontImageSource
                {
                    FontFamily = (string)FindResource("FaSolid"),
                    Glyph = "\uF055",
                    Color = lightPrimaryColor,
                    Size = 25
                },
                BackgroundColor = Colors.Transparent
            };
            Grid.SetColumn(addApiUrlButton, 2);
            addApiUrlButton.SetBinding(ImageButton.CommandProperty, "AddApiUrlCommand");
            apiUrlGrid.Children.Add(addApiUrlButton);

            ApiUrlCell.Content = apiUrlGrid;
            DebugSettingsSection.Add(ApiUrlCell);

            var fcmTokenCell = new AiForms.Settings.EntryCell
            {
                IconSource = CreateIcon("FaLight", "\uF848"),
                IconSize = new Size(20, 20),
                IconRadius = 0,
                Title = "FCM token",
                Placeholder = "FCM token",
                PlaceholderColor = (Color)FindResource("Gray")
            };
            fcmTokenCell.Tapped += EntryCell_Tapped;
            fcmTokenCell.SetBinding(AiForms.Settings.EntryCell.ValueTextProperty, "FCMToken", BindingMode.OneWay);
            DebugSettingsSection.Add(fcmTokenCell);

            var authorizationTokenCell = new AiForms.Settings.EntryCell
            {
                IconSource = CreateIcon("FaLight", "\uF084"),
                IconSize = new Size(20, 20),
                IconRadius = 0,
                Title = "Set authentication token",
                Placeholder = "Enter bearer token",
                PlaceholderColor = (Color)FindResource("Gray")
            };
            authorizationTokenCell.SetBinding(AiForms.Settings.EntryCell.ValueTextProperty, "AuthorizationToken");
            DebugSettingsSection.Add(authorizationTokenCell);

            var logsCell = new CommandCell
            {
                Title = AppResources.Logs,
                IconSize = new Size(23, 23),
                IconRadius = 0,
                IconSource = CreateIcon("FaLight", "\uF188")
            };
            logsCell.SetBinding(CommandCell.CommandProperty, "ShowLogsCommand");
            DebugSettingsSection.Add(logsCell);

            SettingsTable.Root.Add(DebugSettingsSection);

            // General settings
            GeneralSettingsSection = new Section
            {
                Title = AppResources.General,
                TextColor = lightPrimaryColor
            };

            SelectDarkMode = new CustomCell();
            SelectDarkMode.Tapped += ViewCell_Tapped;

            var appearanceGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                    new ColumnDefinition(GridLength.Star)
                },
                Padding = new Thickness(0, 2, 6, 2),
                BackgroundColor = Colors.Transparent,
                HorizontalOptions = LayoutOptions.Fill,
                ColumnSpacing = 7
            };

            var appearanceLabel = new Label
            {
                Text = AppResources.SelectAppearance,
                FontSize = 14,
                BackgroundColor = Colors.Transparent,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.NoWrap,
                MinimumWidthRequest = PlatformValue(177d, 140d)
            };
            Grid.SetColumn(appearanceLabel, 0);
            appearanceGrid.Children.Add(appearanceLabel);

            AppearancePicker = new Picker
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Picker)),
                MinimumWidthRequest = 100,
                Title = AppResources.SelectAppearance,
                BackgroundColor = Colors.Transparent,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetColumn(AppearancePicker, 1);
            AppearancePicker.SetAppThemeColor(Picker.TextColorProperty, (Color)FindResource("LightTextColor"), (Color)FindResource("DarkTextColor"));
            AppearancePicker.SetBinding(Picker.ItemsSourceProperty, new Binding("Themes") { FallbackValue = null });
            AppearancePicker.SetBinding(Picker.SelectedItemProperty, "SelectedTheme");
            appearanceGrid.Children.Add(AppearancePicker);

            SelectDarkMode.Content = appearanceGrid;
            GeneralSettingsSection.Add(SelectDarkMode);

            EquipmentViewCell = new CustomCell();
            EquipmentViewCell.Tapped += ViewCell_Tapped;

            var equipmentGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                    new ColumnDefinition(GridLength.Star)
                },
                Padding = new Thickness(0, 2, 6, 2),
                BackgroundColor = Colors.Transparent,
                HorizontalOptions = LayoutOptions.Fill,
                ColumnSpacing = 7
            };

            var equipmentLabel = new Label
            {
                Text = AppResources.DefaultAdministration,
                FontSize = 14,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                MinimumWidthRequest = PlatformValue(177d, 140d)
            };
            Grid.SetColumn(equipmentLabel, 0);
            equipmentGrid.Children.Add(equipmentLabel);

            EquipmentPicker = new Picker
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Picker)),
                MinimumWidthRequest = 100,
                BackgroundColor = Colors.Transparent,
                HorizontalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Fill,
                Title = AppResources.SelectAdministration
            };
            Grid.SetColumn(EquipmentPicker, 1);
            EquipmentPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("EquipmentItems") { FallbackValue = null });
            EquipmentPicker.SetBinding(Picker.SelectedIndexProperty, "SelectedAdministrationIndex", BindingMode.TwoWay);
            equipmentGrid.Children.Add(EquipmentPicker);

            EquipmentViewCell.Content = equipmentGrid;
            GeneralSettingsSection.Add(EquipmentViewCell);

            SettingsTable.Root.Add(GeneralSettingsSection);

            // Map settings
            MapSettingsSection = new Section
            {
                Title = AppResources.Map,
                TextColor = lightPrimaryColor
            };

            MapSettingsSection.Add(CreateSwitchCell(AppResources.EnableClustering, "IsClusteringDisabled"));
            MapSettingsSection.Add(CreateSwitchCell(AppResources.EnableShowVehicleNumber, "IsVehicleNumberVisible"));
            MapSettingsSection.Add(CreateSwitchCell(AppResources.EnableAlwaysShowPinLabels, "ShowPinLabelsByDefault"));
            MapSettingsSection.Add(CreateSwitchCell(AppResources.EnableShowPinGroupColor, "ShowPinGroupColor"));
            MapSettingsSection.Add(CreateSwitchCell(AppResources.ShowAdministrationAsFirstScreen, "ShowAdministrationAsFirstScreen"));

            SettingsTable.Root.Add(MapSettingsSection);

            // Information and feedback
            var informationSection = new Section
            {
                Title = AppResources.InformationAndFeedback,
                TextColor = lightPrimaryColor
            };

            var feedbackCell = new CommandCell
            {
                Title = AppResources.FeedbackTitle,
                IconSize = new Size(23, 23),
                IconSource = CreateIcon("FaLight", "✉")
            };
            feedbackCell.SetBinding(CommandCell.CommandProperty, "FeedbackCommand");
            informationSection.Add(feedbackCell);

            var rateCell = new CommandCell
            {
                Title = AppResources.RateTitle,
                IconSize = new Size(23, 23),
                IconSource = CreateIcon("FaLight", "\uF087")
            };
            rateCell.SetBinding(CommandCell.CommandProperty, "RateCommand");
            informationSection.Add(rateCell);

            var versionCell = new CommandCell
            {
                IconSize = new Size(23, 23),
                IconSource = CreateIcon("FaLight", "\uF05A")
            };
            versionCell.SetBinding(CellBase.TitleProperty, "VersionString");
            versionCell.SetBinding(CommandCell.CommandProperty, "VersionCommand");
            informationSection.Add(versionCell);

            var logoutCell = new CommandCell
            {
                Title = AppResources.Logout,
                IconSize = new Size(23, 23),
                IconSource = CreateIcon("FaLight", "\uF08B"),
                AutomationId = "Button_Logout"
            };
            logoutCell.SetBinding(CommandCell.CommandProperty, "LogoutCommand");
            informationSection.Add(logoutCell);

            SettingsTable.Root.Add(informationSection);

            settingsScrollView.Content = SettingsTable;
            SettingsGrid.Children.Add(settingsScrollView);

            Content = SettingsGrid;
        }

        object FindResource(string key)
        {
            if (!Resources.TryGetValue(key, out var value))
                value = Application.Current.Resources[key];

            return value is OnPlatform<string> font ? (string)font : value;
        }

        FontImageSource CreateIcon(string fontKey, string glyph)
        {
            return new FontImageSource
            {
                FontFamily = (string)FindResource(fontKey),
                Glyph = glyph,
                Color = (Color)FindResource("LightPrimaryColor")
            };
        }

        void SetupApiUrlsPicker()
        {
            // Its items and selection are bound to the view model's ApiItems and SelectedApiItem.
            ApiUrlPicker.Title = "API url";
        }

        static AiForms.Settings.SwitchCell CreateSwitchCell(string title, string path)
        {
            var switchCell = new AiForms.Settings.SwitchCell
            {
                Title = title,
                Height = 50
            };
            switchCell.SetBinding(AiForms.Settings.SwitchCell.OnProperty, path);
            return switchCell;
        }

        static T PlatformValue<T>(T iOS, T android)
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS)
                return iOS;

            if (DeviceInfo.Platform == DevicePlatform.Android)
                return android;

            return default;
        }

        void SetupControlSettings()
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {

                if (SettingsGrid.RowDefinitions.Count != 1)
                    SettingsGrid.RowDefinitions.RemoveAt(0);

                if (SettingsTable.Margin.Top != 0)
                    SettingsTable.Margin = new Thickness(0, 0, 0, 0);

                SettingsTable.Margin = new Thickness(0);
            }

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                SettingsTable.Margin = new Thickness(0, 0, 0, 35);
                SettingsTable.SeparatorRadius = 15;
            }

            FormsHelpers.SetSectionCorners(DebugSettingsSection, 16);
            FormsHelpers.SetSectionCorners(GeneralSettingsSection, 16);
            FormsHelpers.SetSectionCorners(MapSettingsSection, 16);


#if DEBUG
            ApiUrlCell.Height = 50;
            DebugSettingsSection.IsVisible = true;
#endif
            if (PreferencesHelpers.GetPreviouslyChosenTheme() == TypeExtensions.GetNamedDescription(DarkThemeEnum.PoisonDark))
            {
                EquipmentPicker.MinimumWidthRequest = 90;
                AppearancePicker.HorizontalTextAlignment = TextAlignment.Center; 
            }
        }

        SettingsViewModel _viewModel;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (_viewModel != null)
            {
                _viewModel.ShowActionSheet -= ViewModel_ShowActionSheet;
                _viewModel.HideMapSettingsSection -= ViewModel_HideMapSettingsSection;
            }

            _viewModel = BindingContext as SettingsViewModel;

            if (_viewModel != null)
            {
                _viewModel.ShowActionSheet += ViewModel_ShowActionSheet;
                _viewModel.HideMapSettingsSection += ViewModel_HideMapSettingsSection;
            }
        }

        async void ViewModel_ShowActionSheet(object sender, Dictionary<string, int> options)
        {
            var choice = await DisplayActionSheet(AppResources.FeedbackTitle, AppResources.Cancel, null, options.Keys.ToArray());
            await _viewModel.ActionSheetResult(choice);
        }

        void ViewModel_HideMapSettingsSection(object sender, bool hide)
        {
            MainThread.BeginInvokeOnMainThread(() => MapSettingsSection.IsVisible = !hide);
        }

        private void ViewCell_Tapped(object sender, EventArgs e)
        {
            if (sender is CustomCell settingsSwitchCell)
            {
                CheckMarkTappedCell(settingsSwitchCell);
            }
        }

        private void EntryCell_Tapped(object sender, EventArgs e)
        {
            if (sender is AiForms.Settings.EntryCell settingsSwitchCell)
            {
                CheckMarkTappedCell(settingsSwitchCell);
            }
        }

        void CheckMarkTappedCell(Cell cell)
        {
            var ticks = DateTime.UtcNow.Ticks;

            if (ticks > InfoDebug.TicksSinceLastTapped)
            {
                //set ticks after three seconds to be ready for the next tap
                InfoDebug.TicksSinceLastTapped = ticks + TimeSpan.FromSeconds(3).Ticks;

                //set other cell color to normal
                if (InfoDebug.PrevCell != null && InfoDebug.PrevCell is ISettingsView PrevSettingsView)
                {
                    PrevSettingsView.BackgroundColor = Colors.Transparent;
                }
                else if (InfoDebug.PrevCell != null && InfoDebug.PrevCell is CellBase PrevCell)
                {
                    PrevCell.BackgroundColor = Colors.Transparent;
                }

                if (cell is ISettingsView settingsView)
                {
                    settingsView.BackgroundColor = FindResource("LightBackgroundColor") as Color;
                }

                InfoDebug.PrevCell = cell;

            }
        }
    }

    public class InfoDebug
    {
        public static long TicksSinceLastTapped = DateTime.UtcNow.Ticks;

        public static object PrevCell { get; set; }
    }
}
