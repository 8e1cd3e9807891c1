/*
 * Image-only button that shows CheckedImage or UnCheckedImage depending on the nullable Checked
 * value and, when tapped, runs the bound Command with CommandParameter. The constructor wires a
 * tap gesture to the cached ToggleCommand, which can wrap the command call in a shrink-and-restore
 * animation. Nothing here ever writes Checked, so the image changes only when the bound Checked
 * value is updated from outside.
 */
using System.Windows.Input;
using EvdeVik.Helpers.Effects;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Helpers.Elements;

public class ToggleButton : ContentView
{
    public ToggleButton()
    {
        Initialize();
    }

    /// <summary>
    /// Backing field for ToggleCommand, created on first access so every read returns the same
    /// instance.
    /// </summary>
    private ICommand _toggleCommand;

    public static readonly BindableProperty CommandProperty = BindableProperty.Create(
        nameof(Command),
        typeof(ICommand),
        typeof(ToggleButton));

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
        nameof(CommandParameter),
        typeof(object),
        typeof(ToggleButton));

    public static readonly BindableProperty CheckedProperty = BindableProperty.Create(
        nameof(Checked),
        typeof(bool?),
        typeof(ToggleButton),
        null,
        BindingMode.OneWay,
        propertyChanged: CheckedChanged);

    public static readonly BindableProperty AnimateProperty = BindableProperty.Create(
        nameof(Animate),
        typeof(bool),
        typeof(ToggleButton),
        false);

    public static readonly BindableProperty InverseProperty = BindableProperty.Create(
        nameof(Inverse),
        typeof(bool),
        typeof(ToggleButton),
        false);

    public static readonly BindableProperty CheckedImageProperty = BindableProperty.Create(
        nameof(CheckedImage),
        typeof(ImageSource),
        typeof(ToggleButton),
        default(ImageSource));

    public static readonly BindableProperty UnCheckedImageProperty = BindableProperty.Create(
        "UnChecked",
        typeof(ImageSource),
        typeof(ToggleButton),
        default(ImageSource));

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set
        {
            if (Equals(Command, value))
                return;

            SetValue(CommandProperty, value);
            OnPropertyChanged();
        }
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set
        {
            if (Equals(CommandParameter, value))
                return;
            SetValue(CommandParameterProperty, value);
            OnPropertyChanged();
        }
    }

    public bool? Checked
    {
        get => (bool?)GetValue(CheckedProperty);
        set
        {
            if (Equals(Checked, value))
                return;

            SetValue(CheckedProperty, value);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Chooses the image from the new value: true shows CheckedImage and false shows
    /// UnCheckedImage, swapped when Inverse is set, while null shows UnCheckedImage. Inverse and
    /// both images are read only here, so they must already be set when Checked changes; for
    /// example, Checked=true with Inverse=true shows UnCheckedImage.
    /// </summary>
    private static void CheckedChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = bindable as ToggleButton;
        if (newValue is bool check)
        {
            var isChecked = check;
            if (control.Inverse)
                isChecked = !isChecked;
            control._toggleImage.Source = isChecked ? control.CheckedImage : control.UnCheckedImage;
        }
        else
        {
            control._toggleImage.Source = control.UnCheckedImage;
        }
    }

    public bool Inverse
    {
        get => (bool)GetValue(InverseProperty);
        set
        {
            if (Inverse == value)
                return;

            SetValue(InverseProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Animate
    {
        get => (bool)GetValue(AnimateProperty);
        set
        {
            if (Animate == value)
                return;

            SetValue(AnimateProperty, value);
            OnPropertyChanged();
        }
    }

    public ImageSource CheckedImage
    {
        get => (ImageSource)GetValue(CheckedImageProperty);
        set
        {
            if (Equals(CheckedImage, value))
                return;

            SetValue(CheckedImageProperty, value);
            OnPropertyChanged();
        }
    }

    public ImageSource UnCheckedImage
    {
        get => (ImageSource)GetValue(UnCheckedImageProperty);
        set
        {
            if (Equals(UnCheckedImage, value))
                return;

            SetValue(UnCheckedImageProperty, value);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// With Animate on, the control scales to 0.8 over 50 ms, runs Command while shrunk, holds for
    /// 100 ms, then scales back to 1 over 50 ms, about 200 ms per tap. With Animate off, Command
    /// runs at once; a null Command is skipped either way.
    /// </summary>
    public ICommand ToggleCommand =>
        _toggleCommand ??= new Command(async () =>
        {
            if (Animate)
            {
                await this.ScaleTo(0.8, 50, Easing.Linear);
                if (Command != null)
                    Command.Execute(CommandParameter);
                await Task.Delay(100);
                await this.ScaleTo(1, 50, Easing.Linear);
                return;
            }

            if (Command != null)
                Command.Execute(CommandParameter);
        });

    /// <summary>
    /// The image is created first because the later steps and CheckedChanged write to it. Animate
    /// is set to true here, overriding the false default of AnimateProperty, so every new button
    /// animates unless a setter or binding turns it off.
    /// </summary>
    void Initialize()
    {
        _toggleImage = new Image();
        Animate = true;
        var tap = new TapGestureRecognizer { Command = ToggleCommand };
        GestureRecognizers.Add(tap);
        _toggleImage.Source = UnCheckedImage;
        Content = _toggleImage;
    }

    Image _toggleImage;

    /// <summary>
    /// Each time the control gets a parent, it shows the image for the current Checked value again
    /// and sets the image back as its content.
    /// </summary>
    protected override void OnParentSet()
    {
        base.OnParentSet();
        CheckedChanged(this, null, Checked);
        Content = _toggleImage;
    }
}
