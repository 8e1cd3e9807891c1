/*
 * Defines a content view that shows a ring progress indicator with an icon and minimum and maximum
 * labels. Each public property wraps a static BindableProperty, and its changed callback pushes
 * the new value into a named XAML child: ProgressCircle, FontIconImage, MinLabel or MaxLabel.
 * Setters skip equal values before storing. Progress changes are animated by the ring itself, and
 * color changes go straight to the ring. Both icon properties write the same image source, so the
 * most recent change wins. The range values only feed the labels' text.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Helpers.Elements
{
  public partial class ProgressSemiCircleElement : ContentView
  {
    /// <summary>
    /// InitializeComponent creates the named children that every changed callback dereferences, so
    /// it must run before any property is assigned.
    /// </summary>
    public ProgressSemiCircleElement() => this.InitializeComponent();

    public FontImageSource FontIcon
    {
      get => (FontImageSource) this.GetValue(ProgressSemiCircleElement.FontIconProperty);
      set
      {
        // object.Equals treats two nulls as equal, so assigning null to an icon that is already
        // null does nothing.
        if (Equals(this.FontIcon, value))
          return;
        this.SetValue(ProgressSemiCircleElement.FontIconProperty, value);
        this.OnPropertyChanged(nameof (FontIcon));
      }
    }

    public ImageSource Icon
    {
      get => (ImageSource) this.GetValue(ProgressSemiCircleElement.IconProperty);
      set
      {
        if (Equals(this.Icon, value))
          return;
        this.SetValue(ProgressSemiCircleElement.IconProperty, value);
        this.OnPropertyChanged(nameof (Icon));
      }
    }

    public double Progress
    {
      get => (double) this.GetValue(ProgressSemiCircleElement.ProgressProperty);
      set
      {
        // The comparison is an exact double equality, so a value that differs only by rounding
        // counts as a change and restarts the ring animation.
        if (this.Progress == value)
          return;
        this.SetValue(ProgressSemiCircleElement.ProgressProperty, value);
        this.OnPropertyChanged(nameof (Progress));
      }
    }

    public bool IsFullCircle
    {
      get => (bool) this.GetValue(ProgressSemiCircleElement.IsFullCircleProperty);
      set
      {
        if (this.IsFullCircle == value)
          return;
        this.SetValue(ProgressSemiCircleElement.IsFullCircleProperty, value);
        this.OnPropertyChanged(nameof (IsFullCircle));
      }
    }

    public double MinValue
    {
      get => (double) this.GetValue(ProgressSemiCircleElement.MinValueProperty);
      set
      {
        if (this.MinValue == value)
          return;
        this.SetValue(ProgressSemiCircleElement.MinValueProperty, value);
        this.OnPropertyChanged(nameof (MinValue));
      }
    }

    public double MaxValue
    {
      get => (double) this.GetValue(ProgressSemiCircleElement.MaxValueProperty);
      set
      {
        if (this.MaxValue == value)
          return;
        this.SetValue(ProgressSemiCircleElement.MaxValueProperty, value);
        this.OnPropertyChanged(nameof (MaxValue));
      }
    }

    public Color ProgressColor
    {
      get => (Color) this.GetValue(ProgressSemiCircleElement.ProgressColorProperty);
      set
      {
        if (Equals(this.ProgressColor, value))
          return;
        this.SetValue(ProgressSemiCircleElement.ProgressColorProperty, value);
        this.OnPropertyChanged(nameof (ProgressColor));
      }
    }

    /// <summary>
    /// The default FontImageSource is created once by the static initializer and is shared as the
    /// default by every instance of this view.
    /// </summary>
    public static readonly BindableProperty FontIconProperty = BindableProperty.Create("FontIcon", typeof (FontImageSource), typeof (FontImageSource), new FontImageSource()
    {
      Color = Colors.Purple,
      Glyph = "\uF7FC"
    }, propertyChanged: new BindableProperty.BindingPropertyChangedDelegate(ProgressSemiCircleElement.HandleFontIconChangedDelegate));

    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof (Icon), typeof (ImageSource), typeof (ImageSource), propertyChanged: new BindableProperty.BindingPropertyChangedDelegate(ProgressSemiCircleElement.HandleIconChangedDelegate));

    public static readonly BindableProperty ProgressProperty = BindableProperty.Create("Progress", typeof (double), typeof (double), 0.0, propertyChanged: new BindableProperty.BindingPropertyChangedDelegate(ProgressSemiCircleElement.HandleProgressChangedDelegate));

    public static readonly BindableProperty IsFullCircleProperty = BindableProperty.Create(nameof (IsFullCircle), typeof (bool), typeof (bool), false, propertyChanged: new BindableProperty.BindingPropertyChangedDelegate(ProgressSemiCircleElement.HandleIsFullCircleChangedDelegate));

    /// <summary>
    /// Defaults are -1 for MinValue and 0 for MaxValue. The changed callback runs only when the
    /// value actually changes, so the labels keep their XAML text until a different value is
    /// assigned.
    /// </summary>
    public static readonly BindableProperty MinValueProperty = BindableProperty.Create(nameof (MinValue), typeof (double), typeof (double), -1.0, propertyChanged: new BindableProperty.BindingPropertyChangedDelegate(ProgressSemiCircleElement.HandleMinValueChangedDelegate));

    public static readonly BindableProperty MaxValueProperty = BindableProperty.Create(nameof (MaxValue), typeof (double), typeof (double), 0.0, propertyChanged: new BindableProperty.BindingPropertyChangedDelegate(ProgressSemiCircleElement.HandleMaxValueChangedDelegate));

    public static readonly BindableProperty ProgressColorProperty = BindableProperty.Create("ProgressColor", typeof (Color), typeof (Color), Colors.Pink, propertyChanged: new BindableProperty.BindingPropertyChangedDelegate(ProgressSemiCircleElement.HandleProgressColorChangedDelegate));

    private static void HandleFontIconChangedDelegate(
      BindableObject bindable,
      object oldValue,
      object newValue)
    {
      ProgressSemiCircleElement semiCircleElement = bindable as ProgressSemiCircleElement;
      FontImageSource fontImageSource = (FontImageSource) newValue;
      // Without a font family there is nothing to resolve, and the method returns before touching
      // the image. A font icon with no FontFamily therefore never reaches FontIconImage.
      if (fontImageSource == null || fontImageSource.FontFamily == null)
        return;
      object obj;
      // The family name is used as a key into this view's own Resources. A hit is cast to
      // OnPlatform<string>, whose implicit string conversion yields the value for the running
      // platform, and that value replaces the family name.
      semiCircleElement.Resources.TryGetValue(fontImageSource.FontFamily, out obj);
      if (obj != null)
        fontImageSource.FontFamily = (string) (obj as OnPlatform<string>);
      fontImageSource.FontFamily = fontImageSource.FontFamily;
      semiCircleElement.FontIconImage.Source = fontImageSource;
    }

    private static void HandleIconChangedDelegate(
      BindableObject bindable,
      object oldValue,
      object newValue)
    {
      ProgressSemiCircleElement semiCircleElement = bindable as ProgressSemiCircleElement;
      // Only FontImageSource values reach the image. Other ImageSource kinds are ignored, and this
      // path does no resource lookup for the font family, unlike FontIcon.
      if (!((ImageSource) newValue is FontImageSource fontImageSource))
        return;
      semiCircleElement.FontIconImage.Source = fontImageSource;
    }

    private static void HandleProgressChangedDelegate(
      BindableObject bindable,
      object oldValue,
      object newValue)
    {
      ProgressSemiCircleElement semiCircleElement = bindable as ProgressSemiCircleElement;
      double num = (double) newValue;
      // The raw Progress value goes to the ring without scaling by MinValue or MaxValue, so 0.75
      // is animated to 0.75 whatever the labels show. Duration and easing come from the ring's own
      // properties.
      semiCircleElement.ProgressCircle.ProgressTo(num, semiCircleElement.ProgressCircle.AnimationLength, semiCircleElement.ProgressCircle.AnimationEasing);
    }

    /// <summary>
    /// The color is applied to the ring immediately, with no animation.
    /// </summary>
    private static void HandleProgressColorChangedDelegate(
      BindableObject bindable,
      object oldValue,
      object newValue)
    {
      (bindable as ProgressSemiCircleElement).ProgressCircle.RingProgressColor = (Color) newValue;
    }

    private static void HandleIsFullCircleChangedDelegate(
      BindableObject bindable,
      object oldValue,
      object newValue)
    {
    }

    /// <summary>
    /// double.ToString uses the current culture, so 1.5 appears as "1,5" under a culture that uses
    /// a comma for decimals. The value is not checked against MaxValue.
    /// </summary>
    private static void HandleMinValueChangedDelegate(
      BindableObject bindable,
      object oldValue,
      object newValue)
    {
      (bindable as ProgressSemiCircleElement).MinLabel.Text = ((double) newValue).ToString();
    }

    /// <summary>
    /// Only the label text changes here; nothing keeps MaxValue at or above MinValue.
    /// </summary>
    private static void HandleMaxValueChangedDelegate(
      BindableObject bindable,
      object oldValue,
      object newValue)
    {
      (bindable as ProgressSemiCircleElement).MaxLabel.Text = ((double) newValue).ToString();
    }
  }
}
