/*
 * Builds the correction-trip form in code and binds each control by path to the binding context.
 * It adds round cancel and save buttons, an administration field backed by an invisible picker,
 * read-only end mileage, tap-to-focus date and time pickers, and mileage and comment entries.
 */
using EvdeVik.Helpers.Converters;
using EvdeVik.Helpers.CustomControls;
using EvdeVik.Helpers.Elements;
using EvdeVik.Models;
using EvdeVik.Resx;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using iOSPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;

namespace EvdeVik.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CorrectionTripPage : BaseContentPage
    {
        private Grid RootLayout;
        private Button BackButton;
        private Picker AdministrationPicker;
        private BorderlessDatePicker CorrectionDatePicker;
        private BorderlessTimePicker CorrectionTimePicker;

        public void DatePicker_Tapped(object sender, TappedEventArgs e)
        {
            CorrectionDatePicker.Focus();
        }

        public void TimePicker_Tapped(object sender, TappedEventArgs e)
        {
            CorrectionTimePicker.Focus();
        }

        /// <summary>
        /// Returns the application resource for the key if it has the requested type. When there is
        /// no application, no such key or a different type, it returns default (null for reference
        /// types) instead of throwing.
        /// </summary>
        private static T Resource<T>(string key)
        {
            if (Application.Current != null
                && Application.Current.Resources.TryGetValue(key, out var value)
                && value is T typed)
            {
                return typed;
            }
            return default!;
        }

        private void InitializeComponent()
        {
            Background = Brush.Black;
            SetValue(iOSPage.UseSafeAreaProperty, false);

            RootLayout = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                IgnoreSafeArea = true
            };
            RootLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                Resource<Color>("LightBackgroundColor"), Resource<Color>("DarkBackgroundColor"));

            var contentGrid = new Grid
            {
                Padding = new Thickness(10, 5, 10, 5),
                RowSpacing = 8,
                VerticalOptions = LayoutOptions.Fill
            };
            contentGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                Resource<Color>("LightBackgroundColor"), Resource<Color>("DarkBackgroundColor"));
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            BackButton = new Button
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 44,
                HeightRequest = 44,
                CornerRadius = 22,
                Style = Resource<Style>("RoundShadowButtonStyle"),
                Text = "←",
                FontFamily = Resource<string>("FaSolid"),
                TextColor = Resource<Color>("LightPrimaryColor"),
                FontSize = 22,
                Margin = new Thickness(8, 8, 0, 0),
                BackgroundColor = Colors.White,
                Padding = new Thickness(0)
            };
            Grid.SetRow(BackButton, 0);
            Grid.SetRowSpan(BackButton, 2);
            BackButton.SetBinding(Button.CommandProperty, new Binding("CancelCommand"));
            contentGrid.Children.Add(BackButton);

            var saveButton = new Button
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 44,
                WidthRequest = 44,
                CornerRadius = 22,
                Style = Resource<Style>("RoundShadowButtonStyle"),
                Text = "✓",
                FontFamily = Resource<string>("FaSolid"),
                FontSize = 22,
                Margin = new Thickness(0, 8, 8, 0)
            };
            Grid.SetRow(saveButton, 0);
            Grid.SetRowSpan(saveButton, 2);
            saveButton.SetBinding(Button.CommandProperty, new Binding("SaveCommand"));
            contentGrid.Children.Add(saveButton);

            var formFrame = new Frame
            {
                CornerRadius = 10,
                Margin = new Thickness(0, 10, 0, 0)
            };
            Grid.SetRow(formFrame, 1);

            var formStack = new StackLayout
            {
                Spacing = 15,
                VerticalOptions = LayoutOptions.Start
            };

            formStack.Children.Add(new Label
            {
                Text = AppResources.CorrectionTrip,
                FontSize = 16,
                FontFamily = "OSBold"
            });

            var administrationEntry = new CustomTitleEntry
            {
                HeightRequest = 45
            };
            administrationEntry.SetBinding(CustomTitleEntry.TextProperty,
                new Binding("SelectedAdministration", BindingMode.TwoWay));
            administrationEntry.EntryFocusedEvent += AdministrationEntry_FocusedEvent;
            administrationEntry.SetValue(CustomTitleEntry.IsKeyboardDisabledProperty, true);
            administrationEntry.SetValue(CustomTitleEntry.TitleProperty, AppResources.Administration);
            administrationEntry.SetValue(CustomTitleEntry.PlaceholderProperty, AppResources.SelectAdministration);
            administrationEntry.TitleColor = Resource<Color>("LightPrimaryColor");
            administrationEntry.BorderColor = Resource<Color>("Gray");
            formStack.Children.Add(administrationEntry);

            AdministrationPicker = new Picker
            {
                Title = AppResources.SelectAdministration,
                Opacity = 0,
                TextColor = Resource<Color>("Gray")
            };
            AdministrationPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("Administrations"));
            AdministrationPicker.SetBinding(Picker.SelectedItemProperty, new Binding("SelectedAdministration"));
            formStack.Children.Add(AdministrationPicker);

            var endMileageEntry = new CustomTitleEntry
            {
                HeightRequest = 45,
                IsEnabled = false
            };
            endMileageEntry.SetBinding(CustomTitleEntry.TextProperty,
                new Binding("CurrentEndMileage", BindingMode.TwoWay, stringFormat: "{0:N0}"));
            endMileageEntry.SetValue(CustomTitleEntry.TitleProperty, AppResources.EndMileageBeforeCorrection);
            endMileageEntry.TitleColor = Resource<Color>("LightPrimaryColor");
            endMileageEntry.BorderColor = Resource<Color>("Gray");
            endMileageEntry.SetValue(CustomTitleEntry.IconProperty, AppResources.km);
            endMileageEntry.IconFontSize = 14;
            var endMileageImperialTrigger = new DataTrigger(typeof(CustomTitleEntry))
            {
                Binding = new Binding("IsImperialSystem"),
                Value = "true"
            };
            endMileageImperialTrigger.Setters.Add(new Setter { Property = CustomTitleEntry.IconProperty, Value = AppResources.Mi });
            endMileageEntry.Triggers.Add(endMileageImperialTrigger);
            formStack.Children.Add(endMileageEntry);

            var dateGrid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0)
            };
            var dateFrame = new Frame
            {
                BorderColor = Resource<Color>("Gray"),
                HasShadow = false,
                CornerRadius = 5,
                BackgroundColor = Colors.Transparent,
                Padding = new Thickness(2, 5, 2, 5),
                Margin = new Thickness(0, 5, 0, 0)
            };
            var dateStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                HeightRequest = 40
            };
            var dateStackTap = new TapGestureRecognizer();
            dateStackTap.Tapped += DatePicker_Tapped;
            dateStack.GestureRecognizers.Add(dateStackTap);

            CorrectionDatePicker = new BorderlessDatePicker
            {
                MaximumDate = DateTime.Now,
                Format = "dd-MM-yyyy",
                VerticalOptions = LayoutOptions.Center,
                FontFamily = "OSRegular",
                FontSize = 15,
                Margin = new Thickness(8, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            CorrectionDatePicker.SetBinding(DatePicker.DateProperty, new Binding("CorrectionDate"));
            CorrectionDatePicker.SetAppThemeColor(DatePicker.TextColorProperty,
                Resource<Color>("LightTextColor"), Resource<Color>("DarkTextColor"));
            dateStack.Children.Add(CorrectionDatePicker);

            dateStack.Children.Add(new Label
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 6, 0),
                FontFamily = Resource<string>("FaLight"),
                Text = "\uF133",
                FontSize = 20,
                TextColor = Resource<Color>("Gray")
            });
            dateFrame.Content = dateStack;
            dateGrid.Children.Add(dateFrame);

            var dateTitleLabel = new Label
            {
                Text = AppResources.Date,
                Margin = new Thickness(11, -4, 0, 0),
                Padding = new Thickness(4, 0, 4, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                FontSize = 14,
                TextColor = Resource<Color>("LightPrimaryColor")
            };
            dateTitleLabel.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                Resource<Color>("LightControlBackgroundColor"), Resource<Color>("DarkControlBackgroundColor"));
            var dateTitleTap = new TapGestureRecognizer();
            dateTitleTap.Tapped += DatePicker_Tapped;
            dateTitleLabel.GestureRecognizers.Add(dateTitleTap);
            dateGrid.Children.Add(dateTitleLabel);
            formStack.Children.Add(dateGrid);

            var timeGrid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0)
            };
            var timeFrame = new Frame
            {
                BorderColor = Resource<Color>("Gray"),
                HasShadow = false,
                CornerRadius = 5,
                BackgroundColor = Colors.Transparent,
                Padding = new Thickness(2, 5, 2, 5),
                Margin = new Thickness(0, 5, 0, 0)
            };
            var timeStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                HeightRequest = 40
            };
            var timeStackTap = new TapGestureRecognizer();
            timeStackTap.Tapped += TimePicker_Tapped;
            timeStack.GestureRecognizers.Add(timeStackTap);

            CorrectionTimePicker = new BorderlessTimePicker
            {
                VerticalOptions = LayoutOptions.Center,
                FontFamily = "OSRegular",
                FontSize = 15,
                Margin = new Thickness(8, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            CorrectionTimePicker.SetBinding(TimePicker.TimeProperty, new Binding("CorrectionTime"));
            CorrectionTimePicker.SetAppThemeColor(TimePicker.TextColorProperty,
                Resource<Color>("LightTextColor"), Resource<Color>("DarkTextColor"));
            timeStack.Children.Add(CorrectionTimePicker);

            timeStack.Children.Add(new Label
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 6, 0),
                FontFamily = Resource<string>("FaLight"),
                Text = "\uF017",
                TextColor = Resource<Color>("Gray"),
                FontSize = 20
            });
            timeFrame.Content = timeStack;
            timeGrid.Children.Add(timeFrame);

            var timeTitleLabel = new Label
            {
                Text = AppResources.Time,
                Margin = new Thickness(11, -4, 0, 0),
                Padding = new Thickness(4, 0, 4, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                FontSize = 14,
                TextColor = Resource<Color>("LightPrimaryColor")
            };
            timeTitleLabel.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                Resource<Color>("LightControlBackgroundColor"), Resource<Color>("DarkControlBackgroundColor"));
            var timeTitleTap = new TapGestureRecognizer();
            timeTitleTap.Tapped += TimePicker_Tapped;
            timeTitleLabel.GestureRecognizers.Add(timeTitleTap);
            timeGrid.Children.Add(timeTitleLabel);
            formStack.Children.Add(timeGrid);

            var mileageEntry = new CustomTitleEntry
            {
                HeightRequest = 45
            };
            mileageEntry.SetBinding(CustomTitleEntry.TextProperty,
                new Binding("CorrectionMileage", BindingMode.TwoWay, new SaveEmptyValueAsNull(), stringFormat: "{0:f0}"));
            mileageEntry.SetValue(CustomTitleEntry.TitleProperty, AppResources.Mileage);
            mileageEntry.SetValue(CustomTitleEntry.PlaceholderProperty, AppResources.Mileage);
            mileageEntry.SetValue(CustomTitleEntry.KeyboardTypeProperty, Keyboard.Numeric);
            mileageEntry.TitleColor = Resource<Color>("LightPrimaryColor");
            mileageEntry.BorderColor = Resource<Color>("Gray");
            mileageEntry.SetValue(CustomTitleEntry.IconProperty, AppResources.km);
            mileageEntry.IconFontSize = 14;
            var mileageImperialTrigger = new DataTrigger(typeof(CustomTitleEntry))
            {
                Binding = new Binding("IsImperialSystem"),
                Value = "true"
            };
            mileageImperialTrigger.Setters.Add(new Setter { Property = CustomTitleEntry.IconProperty, Value = AppResources.Mi });
            mileageEntry.Triggers.Add(mileageImperialTrigger);
            formStack.Children.Add(mileageEntry);

            var commentEntry = new CustomTitleEntry
            {
                HeightRequest = 45
            };
            commentEntry.SetBinding(CustomTitleEntry.TextProperty,
                new Binding("CorrectionComment", BindingMode.TwoWay));
            commentEntry.SetValue(CustomTitleEntry.TitleProperty, AppResources.Comment);
            commentEntry.SetValue(CustomTitleEntry.PlaceholderProperty, AppResources.Comment);
            commentEntry.TitleColor = Resource<Color>("LightPrimaryColor");
            commentEntry.SetAppThemeColor(CustomTitleEntry.TitleBackgroundColorProperty,
                Resource<Color>("LightControlBackgroundColor"), Resource<Color>("DarkControlBackgroundColor"));
            commentEntry.BorderColor = Resource<Color>("Gray");
            formStack.Children.Add(commentEntry);

            formFrame.Content = formStack;
            contentGrid.Children.Add(formFrame);
            RootLayout.Children.Add(contentGrid);
            Content = RootLayout;
        }
    }
}
