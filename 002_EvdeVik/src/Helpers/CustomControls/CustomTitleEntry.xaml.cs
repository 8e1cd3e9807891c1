/*
 * Implements a titled, bordered input field whose XAML binds the inner NoBorderEntry, title label,
 * border and auxiliary icon label to the bindable properties declared here. Text is two-way, so
 * typing flows back to whatever is bound to the control. The Icon and SecondaryIcon change
 * callbacks and the auxiliary tap handler share one private toggle flag, which decides which glyph
 * the icon label shows and, for password fields, whether the entry masks its text. Focus and
 * completion from the inner entry are re-raised as EntryFocusedEvent and EntryCompletedEvent. When
 * IsKeyboardDisabled is true, focus is moved off the entry onto the icon label.
 */
using System;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Helpers.CustomControls;

public partial class CustomTitleEntry : StackLayout
{
    /// <summary>
    /// Starts false, so Icon is shown first; only AuxiliaryLabel_Tapped flips it, and both icon
    /// change callbacks read it to decide whether a new glyph may replace the one on screen.
    /// </summary>
    private bool _isAuxiliaryLableToggled = false;
    public CustomTitleEntry()
    {
        // Creates the named elements AuxiliaryLabel and CustomNoBorderEntry, which the callbacks
        // and handlers below write to directly.
        InitializeComponent();
    }

    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string),
    typeof(CustomTitleEntry), default(string), BindingMode.OneWay);

    /// <summary>
    /// Fallback colour used only until TitleColor is set; the XAML trigger switches the title to
    /// gray while IsEnabled is false.
    /// </summary>
    public static readonly BindableProperty TitleColorProperty = BindableProperty.Create(nameof(TitleColor), typeof(Color),
    typeof(CustomTitleEntry), Color.FromArgb("#36bcc8"), BindingMode.OneWay);

    /// <summary>
    /// Text Property
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string),
    typeof(CustomTitleEntry), string.Empty, BindingMode.TwoWay);

    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string),
    typeof(CustomTitleEntry), default(string), BindingMode.OneWay);

    /// <summary>
    /// default(Color) is null because Color is a class, so the border has no stroke colour from
    /// this property until one is set.
    /// </summary>
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color),
    typeof(CustomTitleEntry), default(Color), BindingMode.OneWay);


    public static readonly BindableProperty KeyboardTypeProperty = BindableProperty.Create(nameof(KeyboardType),
    typeof(Keyboard), typeof(CustomTitleEntry), Keyboard.Plain, BindingMode.OneWay);

    /// <summary>
    /// The XAML binds this to the entry's IsKeyboardDisabled, IsReadOnly and InputTransparent, so
    /// taps pass through the entry to the Grid's tap recognizer, which runs FocusedCommand and
    /// Entry_Tapped.
    /// </summary>
    public static readonly BindableProperty IsKeyboardDisabledProperty = BindableProperty.Create(nameof(IsKeyboardDisabled),
    typeof(bool), typeof(CustomTitleEntry), false, BindingMode.OneWay);

    /// <summary>
    /// Executed with no parameter from the Grid tap, from the entry's Focused event through
    /// EventToCommandBehavior, and from an icon tap when AuxiliaryCommand is null.
    /// </summary>
    public static readonly BindableProperty FocusedCommandProperty = BindableProperty.Create(nameof(FocusedCommand), typeof(ICommand),
    typeof(CustomTitleEntry), default(ICommand), BindingMode.OneWay);

    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string),
    typeof(CustomTitleEntry), string.Empty, BindingMode.OneWay, null, OnIconChanged);

    /// <summary>
    /// Skips controls of other types, then shows the new glyph unless the secondary glyph is
    /// currently on display.
    /// </summary>
    private static void OnIconChanged(BindableObject view, object oldValue, object newValue)
    {
        if (view as CustomTitleEntry is { } customTitleEntry)
        {
            // Example: SecondaryIcon is empty, so the new Icon is always shown; if SecondaryIcon
            // is set and the flag is true, the secondary glyph stays until the next tap.
            if (string.IsNullOrEmpty(customTitleEntry.SecondaryIcon) || !customTitleEntry._isAuxiliaryLableToggled)
            {
                customTitleEntry.AuxiliaryLabel.Text = newValue as string;
            }
        }
    }
    public static readonly BindableProperty SecondaryIconProperty = BindableProperty.Create(nameof(SecondaryIcon), typeof(string),
    typeof(CustomTitleEntry), string.Empty, BindingMode.OneWay, null, OnSecondaryIconChanged);
    /// <summary>
    /// Mirror of OnIconChanged: a new secondary glyph is shown only while toggled, otherwise it
    /// waits for the next tap.
    /// </summary>
    private static void OnSecondaryIconChanged(BindableObject view, object oldValue, object newValue)
    {
        if (view as CustomTitleEntry is { } customTitleEntry)
        {
            if (customTitleEntry._isAuxiliaryLableToggled)
            {
                customTitleEntry.AuxiliaryLabel.Text = newValue as string;
            }
        }
    }

    public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(nameof(IconFontFamily), typeof(string),
    typeof(CustomTitleEntry), "OSRegular", BindingMode.OneWay);

    /// <summary>
    /// The field is named IconFontsizeProperty, but it is registered under nameof(IconFontSize),
    /// which is the name the XAML binding path uses.
    /// </summary>
    public static readonly BindableProperty IconFontsizeProperty = BindableProperty.Create(nameof(IconFontSize), typeof(int),
    typeof(CustomTitleEntry), 20, BindingMode.OneWay);

    public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(nameof(IsPassword), typeof(bool),
    typeof(CustomTitleEntry), default(bool), BindingMode.OneWay);

    /// <summary>
    /// Passed to the entry as its keyboard return key; pressing it raises Completed, which becomes
    /// EntryCompletedEvent.
    /// </summary>
    public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create(nameof(ReturnType), typeof(Microsoft.Maui.ReturnType),
    typeof(CustomTitleEntry), Microsoft.Maui.ReturnType.Done, BindingMode.OneWay);

    /// <summary>
    /// When set, an icon tap runs only this command, instead of raising the focus event and
    /// FocusedCommand.
    /// </summary>
    public static readonly BindableProperty AuxiliaryCommandProperty = BindableProperty.Create(nameof(AuxiliaryCommand), typeof(ICommand),
    typeof(CustomTitleEntry), default(ICommand), BindingMode.OneWay);

    public static readonly BindableProperty TitleBackgroundColorProperty = BindableProperty.Create(nameof(TitleBackgroundColor), typeof(Color),
    typeof(CustomTitleEntry), Colors.White, BindingMode.OneWay);

    /// <summary>
    /// int.MaxValue as default leaves the entry without a practical length limit.
    /// </summary>
    public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int),
    typeof(CustomTitleEntry), int.MaxValue, BindingMode.OneWay);


    /// <summary>
    /// Every wrapper below follows this pattern: return early on an equal value, then store through
    /// SetValue. XAML bindings set the BindableProperty directly, so they never pass through these
    /// setters.
    /// </summary>
    public int MaxLength
    {
        get => (int)GetValue(MaxLengthProperty);
        set
        {
            if (MaxLength == value)
            {
                return;
            }

            SetValue(MaxLengthProperty, value);
            OnPropertyChanged(nameof(MaxLength));
        }
    }
    public Color TitleBackgroundColor
    {
        get => (Color)GetValue(TitleBackgroundColorProperty);
        set
        {
            if (Equals(TitleBackgroundColor, value))
            {
                return;
            }

            SetValue(TitleBackgroundColorProperty, value);
            OnPropertyChanged(nameof(TitleBackgroundColor));
        }
    }
    public int IconFontSize
    {
        get => (int)GetValue(IconFontsizeProperty);
        set
        {
            if (IconFontSize == value)
            {
                return;
            }

            SetValue(IconFontsizeProperty, value);
            OnPropertyChanged(nameof(IconFontSize));
        }
    }
    public string IconFontFamily
    {
        get => (string)GetValue(IconFontFamilyProperty);
        set
        {
            if (string.Equals(IconFontFamily, value, StringComparison.Ordinal))
            {
                return;
            }

            SetValue(IconFontFamilyProperty, value);
            OnPropertyChanged(nameof(IconFontFamily));
        }
    }
    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set
        {
            // Ordinal comparison treats null and an empty string as different, so switching
            // between them still reaches SetValue and OnIconChanged.
            if (string.Equals(Icon, value, StringComparison.Ordinal))
            {
                return;
            }

            SetValue(IconProperty, value);
            OnPropertyChanged(nameof(Icon));
        }
    }
    public string SecondaryIcon
    {
        get => (string)GetValue(SecondaryIconProperty);
        set
        {
            if (string.Equals(SecondaryIcon, value, StringComparison.Ordinal))
            {
                return;
            }

            SetValue(SecondaryIconProperty, value);
            OnPropertyChanged(nameof(SecondaryIcon));
        }
    }
    public bool IsKeyboardDisabled
    {
        get => (bool)GetValue(IsKeyboardDisabledProperty);
        set
        {
            if (IsKeyboardDisabled == value)
            {
                return;
            }

            SetValue(IsKeyboardDisabledProperty, value);
            OnPropertyChanged(nameof(IsKeyboardDisabled));
        }
    }
    public ICommand FocusedCommand
    {
        get => (ICommand)GetValue(FocusedCommandProperty);
        set
        {
            // Equals on commands compares references unless the command type overrides it, so a
            // new instance with the same behaviour is still stored.
            if (Equals(FocusedCommand, value))
            {
                return;
            }

            SetValue(FocusedCommandProperty, value);
            OnPropertyChanged(nameof(FocusedCommand));
        }
    }

    public ICommand AuxiliaryCommand
    {
        get => (ICommand)GetValue(AuxiliaryCommandProperty);
        set
        {
            if (Equals(AuxiliaryCommand, value))
            {
                return;
            }

            SetValue(AuxiliaryCommandProperty, value);
            OnPropertyChanged(nameof(AuxiliaryCommand));
        }
    }
    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set
        {
            if (string.Equals(Title, value, StringComparison.Ordinal))
            {
                return;
            }

            SetValue(TitleProperty, value);
            OnPropertyChanged(nameof(Title));
        }
    }

    public Color TitleColor
    {
        get => (Color)GetValue(TitleColorProperty);
        set
        {
            if (Equals(TitleColor, value))
            {
                return;
            }

            SetValue(TitleColorProperty, value);
            OnPropertyChanged(nameof(TitleColor));
        }
    }
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set
        {
            if (string.Equals(Text, value, StringComparison.Ordinal))
            {
                return;
            }

            SetValue(TextProperty, value);
            OnPropertyChanged(nameof(Text));
        }
    }
    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set
        {
            if (string.Equals(Placeholder, value, StringComparison.Ordinal))
            {
                return;
            }

            SetValue(PlaceholderProperty, value);
            OnPropertyChanged(nameof(Placeholder));
        }
    }
    public Color BorderColor
    {
        get => (Color)GetValue(BorderColorProperty);
        set
        {
            if (Equals(BorderColor, value))
            {
                return;
            }

            SetValue(BorderColorProperty, value);
            OnPropertyChanged(nameof(BorderColor));
        }
    }
    public Keyboard KeyboardType
    {
        get => (Keyboard)GetValue(KeyboardTypeProperty);
        set
        {
            if (Equals(KeyboardType, value))
            {
                return;
            }

            SetValue(KeyboardTypeProperty, value);
            OnPropertyChanged(nameof(KeyboardType));
        }
    }
    public bool IsPassword
    {
        get => (bool)GetValue(IsPasswordProperty);
        set
        {
            if (IsPassword == value)
            {
                return;
            }

            SetValue(IsPasswordProperty, value);
            OnPropertyChanged(nameof(IsPassword));
        }
    }
    public Microsoft.Maui.ReturnType ReturnType
    {
        get => (Microsoft.Maui.ReturnType)GetValue(ReturnTypeProperty);
        set
        {
            if (ReturnType == value)
            {
                return;
            }

            SetValue(ReturnTypeProperty, value);
            OnPropertyChanged(nameof(ReturnType));
        }
    }

    /// <summary>
    /// Raised from the entry's Focused handler, from Grid taps, and from icon taps when no
    /// AuxiliaryCommand is set, always with this control as sender.
    /// </summary>
    public event EventHandler<EventArgs> EntryFocusedEvent;
    /// <summary>
    /// Raises the event before redirecting focus, so listeners run even when IsKeyboardDisabled
    /// then moves focus to the icon label.
    /// </summary>
    private void CustomNoBorderEntry_Focused(object sender, FocusEventArgs e)
    {
        EntryFocusedEvent?.Invoke(this, new EventArgs());
        if (IsKeyboardDisabled)
        {
            AuxiliaryLabel.Focus();
        }
    }
    public event EventHandler<EventArgs> EntryCompletedEvent;
    /// <summary>
    /// Forwards the entry's return-key completion with this control as sender instead of the inner
    /// entry.
    /// </summary>
    private void CustomNoBorderEntry_Completed(object sender, EventArgs e)
    {
        EntryCompletedEvent?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Example with IsPassword true: first tap sets the flag to true, unmasks the entry and shows
    /// SecondaryIcon; second tap sets it back to false, masks again and shows Icon.
    /// </summary>
    private void AuxiliaryLabel_Tapped(object sender, EventArgs e)
    {
        _isAuxiliaryLableToggled = !_isAuxiliaryLableToggled;

        if (IsPassword)
        {
            // Writes to the inner entry, not to this control's IsPassword, so the check above
            // stays true and keeps alternating masking on every tap.
            CustomNoBorderEntry.IsPassword = !_isAuxiliaryLableToggled;
        }

        // With an empty SecondaryIcon the label keeps Icon, yet the flag still flips, so masking
        // still alternates.
        if (_isAuxiliaryLableToggled && !string.IsNullOrEmpty(SecondaryIcon))
        {
            AuxiliaryLabel.Text = SecondaryIcon;
        }
        else
        {
            AuxiliaryLabel.Text = Icon;
        }

        // AuxiliaryCommand and the focus fallback are exclusive: a set command suppresses both
        // EntryFocusedEvent and FocusedCommand for this tap.
        if (AuxiliaryCommand is not null)
        {
            AuxiliaryCommand.Execute(null);
        }
        else
        {
            EntryFocusedEvent?.Invoke(this, new EventArgs());
            FocusedCommand?.Execute(null);
        }
    }
    /// <summary>
    /// The same Grid tap already runs FocusedCommand through the XAML command binding, so this
    /// handler only raises the event and, with the keyboard disabled, moves focus to the icon
    /// label.
    /// </summary>
    private void Entry_Tapped(object sender, EventArgs e)
    {
        EntryFocusedEvent?.Invoke(this, new EventArgs());
        if (IsKeyboardDisabled)
        {
            AuxiliaryLabel.Focus();
        }
    }
}
