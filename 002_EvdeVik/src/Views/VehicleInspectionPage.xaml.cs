/*
 * Code-behind for a vehicle inspection page that steps through a checklist in a carousel and shows
 * a signature pad on the sign-and-send step. Once a view model is bound, its ScrollTo,
 * ScrollToListItem and PropertyChanged events drive the page. ScrollTo moves the carousel,
 * ScrollToListItem scrolls the current step's list through collection views recorded as they load,
 * and IsOnSignSendPage fades the pad in or out. The pad is built in code when the page appears and
 * is bound to the view model's signature lines and commands. Entry events pass keyboard focus
 * between fields and finally run the start button's command.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using EvdeVik.Models.VehicleInspection;
using EvdeVik.Resx;
using EvdeVik.Services;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;

namespace EvdeVik.Views;

public partial class VehicleInspectionPage : BaseContentPage
{
    #region Private fields
    /// <summary>
    /// Set from the binding context; the event handlers and OnAppearing read it, so they expect a
    /// VehicleInspectionViewModel to have been bound.
    /// </summary>
    private VehicleInspectionViewModel _viewModel;
    private readonly ILogger<VehicleInspectionPage> _loggingService;
    /// <summary>
    /// Maps a 1-based load-order key to each subitem collection view. SubitemsCollection_Loaded
    /// fills it, ViewModel_ScrollToListItem reads it by carousel position, and it is emptied when
    /// the carousel scrolls to index 0.
    /// </summary>
    private Dictionary<int, CollectionView> _collectionViews = [];
    #endregion
    public VehicleInspectionPage(ILogger<VehicleInspectionPage> loggingService)
    {
        // The resource lookup below needs the XAML resources, so it must follow
        // InitializeComponent; it gives the selector the sign-and-send template from
        // CreateSignSendItemTemplate.
        InitializeComponent();
        _loggingService = loggingService;
        ((VehicleInspectionTemplateSelector)Resources["ChecklistTemplateSelector"]).SignSendTemplate = CreateSignSendItemTemplate();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // A null context leaves _viewModel and its subscriptions unchanged.
        if (BindingContext is not null)
        {
            _viewModel = BindingContext as VehicleInspectionViewModel;
            _viewModel.ScrollTo += ViewModel_ScrollTo;
            _viewModel.ScrollToListItem += ViewModel_ScrollToListItem;
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            // Looks for a signature pad left by an earlier appearance, recognised by its ClassId.
            var signatureView = CarouselProgressView
                .Children
                .SingleOrDefault(x => x is Border { ClassId: "SignatureView" });

            // && binds tighter than ||, so on Android the pad is rebuilt on every appearance and
            // replaces the old one. On iOS it is built only when none exists yet, and other
            // platforms never get one.
            if (signatureView is null && DeviceInfo.Current.Platform == DevicePlatform.iOS || DeviceInfo.Current.Platform == DevicePlatform.Android)
            {
                CarouselProgressView.Remove(signatureView); // clear old signature view

                Border SignatureContainer = new()
                {
                    IsVisible = DeviceInfo.Current.Platform != DevicePlatform.iOS, // iOS can't access the Page to show on appearing,
                                                                                   // because the CarolaseView is not loaded yet!
                    ClassId = "SignatureView",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    StrokeShape = new RoundRectangle { CornerRadius = 8 },
                    WidthRequest = 350,
                    HeightRequest = 340,
                    Padding = 5,
                    Style = (Style)Application.Current.Resources["NoShadowBorder"]
                };

                // Spans two grid columns once it is placed in CarouselProgressView.
                Grid.SetColumnSpan(SignatureContainer, 2);

                SignatureContainer.SetAppThemeColor(
                    Border.BackgroundColorProperty,
                    (Color)Application.Current.Resources["LightBackgroundColor"], (Color)Application.Current.Resources["DarkBackgroundColor"]);

                var DrawingView = new DrawingView
                {
                    LineWidth = 2f,
                    IsMultiLineModeEnabled = true,
                    ShouldClearOnFinish = false,
                };

                DrawingView.SetAppThemeColor(
                    DrawingView.LineColorProperty,
                    (Color)Application.Current.Resources["LightTextColor"], (Color)Application.Current.Resources["DarkTextColor"]);

                DrawingView.SetAppThemeColor(
                    DrawingView.BackgroundColorProperty,
                    (Color)Application.Current.Resources["LightBackgroundColor"], (Color)Application.Current.Resources["DarkBackgroundColor"]);

                // Binds by path to the inherited binding context, so the view model supplies
                // SignatureLines and receives SignatureCompletedCommand after each finished
                // stroke.
                DrawingView.SetBinding(DrawingView.LinesProperty, "SignatureLines");
                DrawingView.SetBinding(DrawingView.DrawingLineCompletedCommandProperty, "SignatureCompletedCommand");

                Label TextCaption = new() { Text = AppResources.SignatureCaption };
                TextCaption.HorizontalOptions = LayoutOptions.Center;
                TextCaption.VerticalOptions = LayoutOptions.End;
                TextCaption.Margin = new Thickness { Bottom = 10 };

                // fontFamily stays null if the key is missing, and the as-cast below also yields
                // null if it is not an OnPlatform<string>; the button then keeps its default font.
                Application.Current.Resources.TryGetValue("FaSolid", out var fontFamily);

                Button ClearButton = new();
                ClearButton.HorizontalOptions = LayoutOptions.End;
                ClearButton.VerticalOptions = LayoutOptions.Start;
                ClearButton.WidthRequest = 36;
                ClearButton.HeightRequest = 36;
                ClearButton.CornerRadius = 18;
                ClearButton.Margin = new Thickness { Top = 5, Right = 5 };
                ClearButton.Text = "×";
                ClearButton.FontSize = 22;
                ClearButton.FontFamily = fontFamily as OnPlatform<string>;
                ClearButton.TextColor = Colors.White;
                ClearButton.Padding = new Thickness { Top = 0 };
                ClearButton.BackgroundColor = (Color)Application.Current.Resources["LightPrimaryColor"];

                ClearButton.SetBinding(Button.CommandProperty, "ClearSignatureCommand");

                // set the clear button backgroundcolor to disabled, when the signature is blank
                ClearButton.Triggers.Add(new DataTrigger(typeof(Button))
                {
                    Binding = new Binding { Path = "IsSignatureBlank" },
                    Value = true,
                    Setters = {
                    new Setter
                    {
                        // Overrides the primary color set above only while IsSignatureBlank is
                        // true, and the color reverts once the value changes.
                        Property = BackgroundColorProperty,
                        Value = Application.Current.Resources["Gray"]
                    }
                }
                });

                // The collection expression puts all three views in one cell, so the caption and
                // clear button overlay the drawing area at their own alignments.
                Grid grid = [DrawingView, TextCaption, ClearButton];

                SignatureContainer.Content = grid;

                CarouselProgressView.Add(SignatureContainer);

                if (DeviceInfo.Current.Platform == DevicePlatform.Android)
                {
                    await Task.Delay(50); // otherwise Flickering is seen on entrypage
                }

                // Visibility is set last, after the pad is in the tree, from the view model's
                // current step; on iOS this can show a pad that was created hidden.
                SignatureContainer.IsVisible = _viewModel.IsOnSignSendPage ? true : false;
            }
        });
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only IsOnSignSendPage changes matter here, so the pad follows the carousel step.
        if (e.PropertyName == "IsOnSignSendPage")
        {
            var signatureView = CarouselProgressView
                .Children
                .SingleOrDefault(x => x is Border { ClassId: "SignatureView" });

            if (signatureView is Border border)
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // Showing: the pad becomes visible at opacity 0, waits 400 ms, then fades to 1
                    // over 200 ms without awaiting it, so it is fully shown after about 600 ms.
                    // Hiding: the 60 ms fade is awaited before IsVisible is cleared, so the fade
                    // can still be seen.
                    if (_viewModel.IsOnSignSendPage)
                    {
                        border.IsVisible = true;
                        border.Opacity = 0;
                        await Task.Delay(400);
                        border.FadeTo(1, 200);
                    }
                    else
                    {
                        border.Opacity = 1;
                        await border.FadeTo(0, 60);
                        border.IsVisible = false;
                    }
                });
            }
        }
    }

    private void ViewModel_ScrollToListItem(object sender, VehicleInspectionCommentItem inspectionItem)
    {
        Dispatcher.Dispatch(() =>
        {
            // Keys start at 1 in load order, so carousel position 1 finds the first loaded list
            // and position 2 the second; position 0 finds nothing and no scroll happens.
            _collectionViews.TryGetValue(InspectionCarousel.Position, out var subitemsCollection);

            if (subitemsCollection is not null)
            {
                try
                {
                    // MakeVisible scrolls only as far as needed to bring the item into view; a
                    // failure is logged rather than thrown out of the dispatched callback.
                    subitemsCollection.ScrollTo(item: inspectionItem, position: ScrollToPosition.MakeVisible, animate: true);
                }
                catch (Exception ex)
                {
                    _loggingService.LogError(ex, $"Inspection carousel did not scroll to item with validation error!");
                }
            }
        });
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // Replaces only the top margin with the platform status bar height and keeps left, right
        // and bottom, on every size change.
        int statusBarHeight = ServiceLocator.Resolve<IPlatformSpecificsService>().GetStatusBarHeight();
        RootLayoutGrid.Margin = new Thickness(RootLayoutGrid.Margin.Left, top: statusBarHeight, RootLayoutGrid.Margin.Right, RootLayoutGrid.Margin.Bottom);
    }

    public event EventHandler<bool> IsBackButtonVisible;

    private void ViewModel_ScrollTo(object sender, long index)
    {
        // The long index is narrowed to int for the carousel API.
        InspectionCarousel.ScrollTo(index: (int)index, position: ScrollToPosition.MakeVisible, animate: true);

        // Workaround -> in order to always scroll to first list item when the ViewPager2 fragment is recreated!
        if (index == 0)
        {
            // Once cleared, the next list to load gets key 1 again.
            _collectionViews.Clear();
        }
    }

    private void CustomTitleEntry_EntryFocusedEvent(object sender, EventArgs e)
    {
        // Passes focus from the entry to the Picker in the same parent Grid; nothing happens if
        // there is none.
        var entryView = sender as Helpers.CustomControls.CustomTitleEntry;
        var parentGrid = entryView?.Parent as Grid;
        var dropDownPicker = parentGrid?.Children.SingleOrDefault(x => x is Picker) as Picker;

        dropDownPicker?.Unfocus(); // remove potential focus from picker

        if (dropDownPicker is null) return;

        dropDownPicker.Focus();
    }

    private void SubitemsCollection_Loaded(object sender, EventArgs e)
    {
        // The key is Count+1, so lists get 1, 2, 3 … as they load; each Loaded raise adds a new
        // entry, because Count+1 is not yet present.
        if(sender is CollectionView && !_collectionViews.ContainsKey(_collectionViews.Count + 1))
        {
            _collectionViews.TryAdd(_collectionViews.Count + 1, sender as CollectionView);
        }
    }

    private void CustomTitleEntry_EntryCompletedEvent(object sender, EventArgs e)
    {
        var entryView = sender as Helpers.CustomControls.CustomTitleEntry;
        var parentGrid = entryView?.Parent as Grid;

        // Focus runs Mileage → CustomField → EngineRunningHours → start. For example, completing
        // Mileage while CustomField is hidden skips the engine-hours check, which matches only the
        // CustomField entry, and goes straight to the start button.
        if(parentGrid is not null)
        {
            // Entry Mileage completed
            if (entryView.AutomationId == "Entry_Mileage")
            {
                // Focus moves to the next field only if it is visible and enabled; otherwise
                // control falls through to the start button.
                var nextEntryView = parentGrid.Children.FirstOrDefault(x => (x as View)?.AutomationId == "Entry_CustomField");

                if (nextEntryView.Visibility == Visibility.Visible && nextEntryView.IsEnabled)
                {
                    nextEntryView.Focus();
                    return;
                }
            }

            // Entry CustomField completed
            if (entryView.AutomationId == "Entry_CustomField")
            {
                // Same rule for the engine running hours field.
                var nextEntryView = parentGrid.Children.FirstOrDefault(x => (x as View)?.AutomationId == "Entry_EngineRunningHoursField");

                if (nextEntryView.Visibility == Visibility.Visible && nextEntryView.IsEnabled)
                {
                    nextEntryView.Focus();
                    return;
                }
            }

            // Start inspection button
            var startButton = parentGrid.Children.FirstOrDefault(x => (x as View)?.AutomationId == "Button_Start") as Button;
            // Runs the start command directly with the button's binding context as its parameter.
            // If there is no button, the command is skipped but the keyboard is still hidden.
            startButton?.Command.Execute(parameter: startButton.BindingContext);

            Platforms.Helpers.KeyboardHelper.HideKeyboard();
        }
    }
}
