/*
 * Shows a search page with a filter panel that slides in on demand and can be dragged down to
 * dismiss. On first appearance the panel is hidden and given a touch effect whose events drive the
 * drag. During a drag the panel's bottom margin is clamped, and on release it animates out and its
 * margin is reset. Choosing a radio option or focusing the search bar also hides the panel. On
 * Android the root grid's top margin is set to the status bar height.
 */
namespace EvdeVik.Views;

using EvdeVik.Helpers.Effects.TouchEffect;
using EvdeVik.Models;
using EvdeVik.Services;

public partial class AdministrationsPage : BaseContentPage
{
    AdministrationsViewModel _viewModel;

    private Point _initialPosition;
    private bool _isDraggingInfoBox = false;

    private TouchRoutingEffect _touchEffect;

    public AdministrationsPage()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext is not null)
        {
            // The `as` cast leaves the field null if the binding context is some other type.
            _viewModel = BindingContext as AdministrationsViewModel;
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // The effect is created only once, so returning to the page does not attach duplicate
        // effects or handlers.
        if (_touchEffect == null)
        {
            InfoPanel.TranslationY = -InfoPanel.Height;
            InfoPanel.IsVisible = false;

            _touchEffect = new TouchRoutingEffect();
            _touchEffect.TouchAction += OnTouchEffectAction;
            InfoPanel.Effects.Add(_touchEffect);
        }
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        if (DeviceInfo.Current.Platform == DevicePlatform.Android)
        {
            // This runs on every size allocation and replaces only the top margin, keeping the
            // other three sides.
            var heightPx = ServiceLocator.Resolve<IPlatformSpecificsService>().GetStatusBarHeight();
            RootGridLayout.Margin = new Thickness(RootGridLayout.Margin.Left, heightPx, RootGridLayout.Margin.Right, RootGridLayout.Margin.Bottom);
        }
    }

    void OnTouchEffectAction(object sender, TouchActionEventArgs args)
    {
        var infoPanel = sender as Border;

        switch (args.Type)
        {
            case TouchActionType.Pressed:

                // Capture the initial position
                (infoPanel.Effects.FirstOrDefault(e => e is TouchRoutingEffect) as TouchRoutingEffect).Capture = true;
                _initialPosition = args.Location;
                _isDraggingInfoBox = true;
                break;

            case TouchActionType.Moved:

                if (_isDraggingInfoBox)
                {
                    // A positive value means the finger has moved down since the press, which
                    // makes the bottom margin more negative and lowers the panel.
                    var deltaY = args.Location.Y - _initialPosition.Y;

                    // The bottom margin is kept between -(Height - 15) and -15. For example, with
                    // Height 300 and a margin of -15, a move with deltaY 100 gives -115, which is
                    // in range, while an upward move gives more than -15 and snaps back to -15.
                    if (infoPanel.Margin.Bottom - deltaY > -15)
                    {
                        infoPanel.Margin = new(0, 0, 0, -15);
                    }
                    else if (infoPanel.Margin.Bottom - deltaY < -(infoPanel.Height - 15))
                    {
                        infoPanel.Margin = new(0, 0, 0, -(infoPanel.Height - 15));
                    }
                    else
                    {
                        infoPanel.Margin = new(0, 0, 0, infoPanel.Margin.Bottom - deltaY);
                    }
                }

                break;

            case TouchActionType.Released:

                // Any release with the margin below the -15 rest value dismisses the panel. The
                // completion callback hides it and resets the margin to 0, so the next open starts
                // from no offset.
                if (infoPanel.Margin.Bottom < -15)
                {
                    new Animation(
                        (v) => InfoPanel.TranslationY = v, 0, InfoPanel.Height)
                        .Commit(this, "SlideOut", 16, 300, Easing.CubicIn, (d, b) =>
                        {
                            InfoPanel.IsVisible = false;
                            infoPanel.Margin = new(0);
                        });
                }

                _isDraggingInfoBox = false;
                break;
        }
    }

    void SearchItemList_OnItemSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var selection = (e.CurrentSelection as IReadOnlyList<object>).FirstOrDefault() as Administration;
    }

    void OpenFilterOptions_Pressed(object sender, EventArgs e)
    {
        SearchBarEntry.Unfocus();

        InfoPanel.TranslationY = -InfoPanel.Height;
        InfoPanel.IsVisible = true;

        // The first frame sets TranslationY to Height, and the animation then moves it to 0 over
        // 500 ms.
        new Animation(
            (v) => InfoPanel.TranslationY = v, InfoPanel.Height, 0)
            .Commit(this, "SlideIn", 16, 500, Easing.CubicOut);
    }

    void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        // CheckedChanged also fires when the previous button is unchecked, so only the newly
        // checked button with the panel showing starts the slide-out.
        if (e.Value && InfoPanel.IsVisible)
        {
            InfoPanel.TranslationY = InfoPanel.Height;

            new Animation(
                (v) => InfoPanel.TranslationY = v, 0, InfoPanel.Height)
                .Commit(this, "SlideOut", 16, 800, Easing.CubicIn, (d, b) =>
                {
                    InfoPanel.IsVisible = false;
                });
        }
    }

    void SearchBar_OnFocused(object sender, FocusEventArgs e)
    {
        // The panel is hidden at once, without an animation.
        InfoPanel.IsVisible = false;
    }
}
