/*
 * Code-behind for a login page with a six-box one-time-code entry, focus that moves between the
 * boxes, highlight colours and feedback when a code is rejected. Setting the binding context hooks
 * the page to two LoginViewModel events, dialog visibility and code result, and to the back-press
 * events of boxes two to six. Typing moves focus forward, and clearing a box or pressing back
 * moves it backward. A six-character paste is split into the view model's six digit properties.
 * Colours that OnAppearing reads from application resources drive the border highlights and a tap
 * flash, and most UI changes are queued onto the main thread.
 */
using AsyncAwaitBestPractices;
using EvdeVik.Helpers.CustomControls;
using EvdeVik.Platforms.Helpers;
using EvdeVik.Services;
using EvdeVik.Resx;

namespace EvdeVik.Views;

public partial class LoginPage : BaseContentPage
{
    /// <summary>
    /// The three colours are filled in by OnAppearing and read by the focus and tap handlers.
    /// </summary>
    private Color _lightPrimaryColor;
    private Color _primaryActionColor;
    private Color _accentColor;
    /// <summary>
    /// Taken from BindingContext; the handlers read dialog state and write the digits through it.
    /// </summary>
    private LoginViewModel _viewModel;
    private IDialogService _dialogService;

    public LoginPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // The colours are read again each time the page appears, so resource changes made while
        // the page was hidden show up here.
        Application.Current.Resources.TryGetValue("LightPrimaryColor", out var loginBackgroundColor);
        _lightPrimaryColor = (Color)loginBackgroundColor;

        Application.Current.Resources.TryGetValue("PrimaryActionColor", out var loginButtonColor);
        _primaryActionColor = (Color)loginButtonColor;

        Application.Current.Resources.TryGetValue("AccentColor", out var flashColor);
        _accentColor = (Color)flashColor;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        _viewModel = BindingContext as LoginViewModel;
        // The two view-model events drive the focus and keyboard behaviour in the handlers below.
        _viewModel.LoginWithTotpTokenResult += LoginWithTotpTokenResult_Changed;
        _viewModel.TotpDialogIsShown += TotpDialogIsShown_Changed;

        // FirstEntry has no BackPressed handler because there is no box before it to step back
        // into.
        SecondEntry.BackPressed += EntryOnBackPressed;
        ThirdEntry.BackPressed += EntryOnBackPressed;
        FourthEntry.BackPressed += EntryOnBackPressed;
        FifthEntry.BackPressed += EntryOnBackPressed;
        SixthEntry.BackPressed += EntryOnBackPressed;
    }

    /// <summary>
    /// Clears the box before the sender and focuses it. For example, back in ThirdEntry empties
    /// SecondEntry and puts the caret there.
    /// </summary>
    void EntryOnBackPressed(object sender, EventArgs e)
    {
        if (sender == SecondEntry)
        {
            FirstEntry.Text = null;
            FirstEntry.Focus();
            return;
        }

        if (sender == ThirdEntry)
        {
            SecondEntry.Text = null;
            SecondEntry.Focus();
            return;
        }

        if (sender == FourthEntry)
        {
            ThirdEntry.Text = null;
            ThirdEntry.Focus();
            return;
        }

        if (sender == FifthEntry)
        {
            FourthEntry.Text = null;
            FourthEntry.Focus();
            return;
        }

        if (sender == SixthEntry)
        {
            FifthEntry.Text = null;
            FifthEntry.Focus();
        }
    }

    /// <summary>
    /// True focuses the first box so typing can start. False drops focus from all six boxes and
    /// hides the keyboard.
    /// </summary>
    void TotpDialogIsShown_Changed(object sender, bool IsTotpDialogVisible)
    {
        if (IsTotpDialogVisible)
        {
            FirstEntry.Focus();
            return;
        }

        UnfocusEntries();
        KeyboardHelper.HideKeyboard();
    }

    void LoginWithTotpTokenResult_Changed(object sender, bool isTotpValid)
    {
        if (!isTotpValid)
        {
            // On a rejected code, the snackbar is awaited before the shake and the refocus. The
            // dialog service is resolved each time a code fails.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                _dialogService = ServiceLocator.Resolve<IDialogService>();
                await _dialogService.ShowSnackbar(AppResources.TotpCodeInvalid, "", null, LockImage);
                ShakeEntries();
                FirstEntry.Focus();
            });
            
            return;
        }

        // On an accepted code, the boxes are unfocused and the keyboard is hidden.
        UnfocusEntries();
        KeyboardHelper.HideKeyboard();
    }

    void Username_EntryCompletedEvent(object sender, EventArgs e)
    {
        PasswordEntry.Focus();
    }

    void Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Nothing happens unless the code dialog is open. While ResettingEntries is set,
        // programmatic clearing causes no digit copies and no focus moves.
        if (_viewModel.IsOtpDialogVisible && !_viewModel.ResettingEntries)
        {
            // A six-character value, such as a pasted code, is spread one character per digit
            // property. For example, "482910" sets FirstDigit to "4" and SixthDigit to "0".
            if (e.NewTextValue?.Length == 6)
            {
                _viewModel.FirstDigit = e.NewTextValue[0].ToString();
                _viewModel.SecondDigit = e.NewTextValue[1].ToString();
                _viewModel.ThirdDigit = e.NewTextValue[2].ToString();
                _viewModel.FourthDigit = e.NewTextValue[3].ToString();
                _viewModel.FifthDigit = e.NewTextValue[4].ToString();
                _viewModel.SixthDigit = e.NewTextValue[5].ToString();
            }
            else if (e.NewTextValue == string.Empty && e.OldTextValue != string.Empty)
            {
                if (sender == SecondEntry)
                {
                    FirstEntry.Focus();
                }
                else if (sender == ThirdEntry)
                {
                    SecondEntry.Focus();
                }
                else if (sender == FourthEntry)
                {
                    ThirdEntry.Focus();
                }
                else if (sender == FifthEntry)
                {
                    FourthEntry.Focus();
                }
                else if (sender == SixthEntry)
                {
                    FifthEntry.Focus();
                }
            }

            // Any box still holding text passes focus to the next box. SixthEntry has no next box,
            // so focus stays there.
            if (sender is Entry entry)
            {
                if (entry.Text != string.Empty)
                {
                    if (sender == FirstEntry)
                    {
                        SecondEntry.Focus();
                    }
                    else if (sender == SecondEntry)
                    {
                        ThirdEntry.Focus();
                    }
                    else if (sender == ThirdEntry)
                    {
                        FourthEntry.Focus();
                    }
                    else if (sender == FourthEntry)
                    {
                        FifthEntry.Focus();
                    }
                    else if (sender == FifthEntry)
                    {
                        SixthEntry.Focus();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The unfocus calls are queued on the main thread because the view-model events that lead here
    /// may be raised off it.
    /// </summary>
    void UnfocusEntries()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            FirstEntry.Unfocus();
            SecondEntry.Unfocus();
            ThirdEntry.Unfocus();
            FourthEntry.Unfocus();
            FifthEntry.Unfocus();
            SixthEntry.Unfocus();
        });
    }

    /// <summary>
    /// Highlights the border paired with the focused box by its field name, while Entry_Unfocused
    /// finds the border through entry.Parent instead.
    /// </summary>
    void Entry_Focused(object sender, FocusEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (sender == FirstEntry)
            {
                FirstBorder.BackgroundColor = _primaryActionColor;
                return;
            }

            if (sender == SecondEntry)
            {
                SecondBorder.BackgroundColor = _primaryActionColor;
                return;
            }

            if (sender == ThirdEntry)
            {
                ThirdBorder.BackgroundColor = _primaryActionColor;
                return;
            }

            if (sender == FourthEntry)
            {
                FourthBorder.BackgroundColor = _primaryActionColor;
                return;
            }

            if (sender == FifthEntry)
            {
                FifthBorder.BackgroundColor = _primaryActionColor;
                return;
            }

            if (sender == SixthEntry)
            {
                SixthBorder.BackgroundColor = _primaryActionColor;
            }
        });
    }

    void Entry_Unfocused(object sender, FocusEventArgs e)
    {
        if (sender is Entry entry)
        {
            // Resetting the colour only works when each box sits directly inside its Border.
            if (entry.Parent is Border border)
            {
                border.BackgroundColor = _lightPrimaryColor;
            }
        }
    }

    /// <summary>
    /// The layout swings left and right with shrinking amplitude, 15, then 10, then 5 units, with
    /// each move taking 50 ms, about 300 ms in total. The last move ends at +5, so TranslationX is
    /// set back to 0 afterwards.
    /// </summary>
    void ShakeEntries()
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await EntriesLayout.TranslateTo(-15, 0, 50);
            await EntriesLayout.TranslateTo(15, 0, 50);
            await EntriesLayout.TranslateTo(-10, 0, 50);
            await EntriesLayout.TranslateTo(10, 0, 50);
            await EntriesLayout.TranslateTo(-5, 0, 50);
            await EntriesLayout.TranslateTo(5, 0, 50);
            EntriesLayout.TranslationX = 0;
        });
    }

    /// <summary>
    /// The tapped border flashes the accent colour for one second and then turns transparent, not
    /// back to its earlier colour.
    /// </summary>
    void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        if (sender is Border border)
        {
            // Flash
            border.BackgroundColor = _accentColor;

            // Remove flash
            Task.Run(async () =>
            {
                // The delay runs on a background task so the tap handler returns at once. The
                // colour change goes back through the main thread.
                await Task.Delay(1000);
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    border.BackgroundColor = Colors.Transparent;
                });
            }).SafeFireAndForget();
        }
    }

    private static void ResetBorderBackground(Microsoft.Maui.Controls.Border border)
    {
        System.Threading.Tasks.Task.Delay(1000).Wait();
        Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() => border.BackgroundColor = Colors.Transparent);
    }
}
