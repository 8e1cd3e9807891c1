// Stand-in for AiForms.Settings on net10.0: the settings view as a plain MAUI view that keeps its sections and cells and
// passes its binding context on to them. Not the package's code.
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace AiForms.Settings;

public class SettingsView : View
{
    public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(SettingsView), false);
    public static readonly BindableProperty HeaderHeightProperty = BindableProperty.Create(nameof(HeaderHeight), typeof(double), typeof(SettingsView), -1d);
    public static readonly BindableProperty HeaderPaddingProperty = BindableProperty.Create(nameof(HeaderPadding), typeof(Thickness), typeof(SettingsView), default(Thickness));
    public static readonly BindableProperty HeaderTextVerticalAlignProperty = BindableProperty.Create(nameof(HeaderTextVerticalAlign), typeof(LayoutAlignment), typeof(SettingsView), LayoutAlignment.End);
    public static readonly BindableProperty FooterPaddingProperty = BindableProperty.Create(nameof(FooterPadding), typeof(Thickness), typeof(SettingsView), default(Thickness));
    public static readonly BindableProperty ShowArrowIndicatorForAndroidProperty = BindableProperty.Create(nameof(ShowArrowIndicatorForAndroid), typeof(bool), typeof(SettingsView), false);
    public static readonly BindableProperty SeparatorRadiusProperty = BindableProperty.Create(nameof(SeparatorRadius), typeof(double), typeof(SettingsView), 0d);

    public SettingsView()
    {
        Root = new SettingsRoot();
        Root.CollectionChanged += OnSectionsChanged;
    }

    public SettingsRoot Root { get; }

    public bool HasUnevenRows
    {
        get => (bool)GetValue(HasUnevenRowsProperty);
        set => SetValue(HasUnevenRowsProperty, value);
    }

    public double HeaderHeight
    {
        get => (double)GetValue(HeaderHeightProperty);
        set => SetValue(HeaderHeightProperty, value);
    }

    public Thickness HeaderPadding
    {
        get => (Thickness)GetValue(HeaderPaddingProperty);
        set => SetValue(HeaderPaddingProperty, value);
    }

    public LayoutAlignment HeaderTextVerticalAlign
    {
        get => (LayoutAlignment)GetValue(HeaderTextVerticalAlignProperty);
        set => SetValue(HeaderTextVerticalAlignProperty, value);
    }

    public Thickness FooterPadding
    {
        get => (Thickness)GetValue(FooterPaddingProperty);
        set => SetValue(FooterPaddingProperty, value);
    }

    public bool ShowArrowIndicatorForAndroid
    {
        get => (bool)GetValue(ShowArrowIndicatorForAndroidProperty);
        set => SetValue(ShowArrowIndicatorForAndroidProperty, value);
    }

    public double SeparatorRadius
    {
        get => (double)GetValue(SeparatorRadiusProperty);
        set => SetValue(SeparatorRadiusProperty, value);
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        foreach (var section in Root)
            Attach(section);
    }

    void OnSectionsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
            foreach (Section section in e.OldItems)
                section.Owner = null;
        if (e.NewItems is not null)
            foreach (Section section in e.NewItems)
                Attach(section);
    }

    void Attach(Section section)
    {
        section.Owner = this;
        SetInheritedBindingContext(section, BindingContext);
        foreach (var cell in section)
            AttachCell(cell);
    }

    internal void AttachCell(Cell cell)
    {
        cell.Parent = this;
        SetInheritedBindingContext(cell, BindingContext);
    }
}

public class SettingsRoot : ObservableCollection<Section>
{
}
